/*
 * Builds the client-side presentation of skill casts: animation triggers, attack and hit effects,
 * sounds and bullets, all arranged into trees of timed events. Each static ST* entry reads the
 * caster's effect quality levels and walks the skill's stage list. It appends TimerEvent waits and
 * OneTimeEvent actions to a SequenceEvent, then starts the root event, updates it once with zero
 * elapsed time and returns it. Bullet stages become events through AddNormalBulletEvent or
 * AddBulletFromExtEfxDescEvent, which defer bullet creation to GetBulletShootEvent or fall back to
 * GetPlayEfxOnShootPointEvent. Two static lists hold state between calls, and STMeleeAttack builds
 * a ParallelEvent in OnBegin and leaves it in its inherited skillEvent field.
 */
using System.Collections.Generic;
using UnityEngine;
using WELRODEX;

public class SkillTemplate
{
	/// <summary>
	/// Indices of extended effect variants already handed out by GetExtEfxIdx. The list is shared
	/// by every skill and is cleared once it holds ext_efxs_count entries, so a full round of
	/// variants is used before any index repeats.
	/// </summary>
	static List<int> usedIdx = new List<int>();
	/// <summary>
	/// Non-null anchor names copied from the current skill's strings array. STGuideShootAttack and
	/// STMultShootAttack refill it before adding stages, and AddNormalBulletEvent picks one by
	/// stage index modulo the count.
	/// </summary>
	static List<string> bulletAnchors = new List<string>();

	/// <summary>
	/// Triggers the attack animation and attack sound at once, with no null checks on the inputs.
	/// Then, for each SHOOT_POINT stage, it waits for the accumulated prepare time and fires
	/// hit_count bullet or hit-effect actions back to back, followed by the hit sound. Start and
	/// target positions are taken when the event is built, not when it fires.
	/// </summary>
	public static AsyncEventBase STRealShootAttack(SimpSkillStartParam param)
	{
		SequenceEvent skillEvent = new SequenceEvent();

		int casterObjID = param.casterObj.GetInstanceID();
		int targetObjID = param.targetObj.GetInstanceID();
		BGCUCompCache casterCompcache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(casterObjID);
		BGCUCompCache targetCompcache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(targetObjID);
		Vector3 startPos = casterCompcache.CDataController.GetVisiualPosition();
		// Aims from the middle of the body rather than the feet; the target point gets the same
		// half-height lift.
		startPos.y += casterCompcache.CDataController.visualHeight/2;
		Vector3 targetPos = targetCompcache.CDataController.GetVisiualPosition();
		targetPos.y += targetCompcache.CDataController.visualHeight/2;
		int atkEfxQuality = casterCompcache.CDataController.attackEffectLevel;
		int hitEfxQuality = casterCompcache.CDataController.hitEffectLevel;
		int bulletEfxQuality = casterCompcache.CDataController.bulletEffectLevel;

		// A positive flag replaces the caster's own levels with level 1 for the attack, hit and
		// bullet effects.
		if (param.skillCDesc.is_influence_by_effect_quality > 0)
		{
			atkEfxQuality = 1;
			hitEfxQuality = 1;
			bulletEfxQuality = 1;
		}

		// prepare_time is in milliseconds. It is summed across stages and reset after each shoot
		// stage, so stages of 200 ms and 300 ms before a shoot stage give a single 0.5 s timer.
		float durationAll = 0;
		List<CSCSkillStageDesc> incStageDescList = U1Helper.GetAllSkillStages(param.skillID);
		if (param.skillCDesc.atkAnim1 != string.Empty)
		{
			LuaObjectUtil.AnimStateCtrlTriggerASTAttack(casterObjID, param.skillCDesc.atkAnim1);
		}

		SkillTemplateUtil.PlayAtkSound(param.casterObj, param.skillCDesc);

		for(int stageIdx = 0; stageIdx < incStageDescList.Count; stageIdx ++)
		{
			if (incStageDescList[stageIdx].prepare_time > 0)
			{
				durationAll += (float)incStageDescList[stageIdx].prepare_time / 1000.0f;
			}

			if(incStageDescList[stageIdx].stage_type == (int)SkillStageType.SHOOT_POINT)
			{
				CSCSkillStageDesc shootStage = incStageDescList[stageIdx];
				skillEvent.AddEvent(new TimerEvent(durationAll));
				durationAll = 0;
				int hitCount = shootStage.hit_count;
				// A zero or negative hit_count still fires one hit.
				if(hitCount <= 0)
				{
					hitCount = 1;
				}

				for (int i = 0; i < hitCount; i++)
				{
					// Each hit of a stage gets its own id: for stage id 7 with three hits the
					// values are 1007, 2007 and 3007.
					int uniqID = shootStage.id + (i + 1) * 1000;
					// shootStage is declared inside the loop, so each closure keeps its own stage.
					// The closure shoots a bullet when bulletEfx is set and the bullet quality is
					// below 4. Otherwise it plays hitEfx1 at the shoot point, and if both are
					// empty it does nothing.
					skillEvent.AddEvent(new OneTimeEvent(delegate
					{
						if(param.skillCDesc.bulletEfx != string.Empty && bulletEfxQuality < 4)
						{
							string anchor = param.skillCDesc.strings[0];
							bool moveOnGround = (param.skillCDesc.ints[1] == 1);
							string hitEfx = param.skillCDesc.hitEfx1;
							string bulletEfx = param.skillCDesc.bulletEfx;
							SkillTemplateUtil.DoBulletShootEvent(ref param, startPos, anchor, moveOnGround, false, hitEfx, bulletEfx, shootStage, targetPos, bulletEfxQuality, hitEfxQuality, uniqID); 
						}
						else if(param.skillCDesc.hitEfx1 != string.Empty)
						{
							SkillTemplateUtil.DoPlayEfxOnShootPointEvent(ref param, param.skillCDesc.hitEfx1, hitEfxQuality);
						}
					}));
				}

				// Queued after all hits of the stage, so the hit sound plays once per shoot stage,
				// not once per hit.
				skillEvent.AddEvent(new OneTimeEvent(delegate
				{
					SkillTemplateUtil.PlayAtkHitSound(param.casterObj, param.skillCDesc);
				}));
			}
		}

		// The event is started and updated once with zero elapsed time before it is returned; the
		// caller keeps updating it.
		skillEvent.Begin();
		skillEvent.OnUpdate(0);
		return skillEvent;
	}

	/// <summary>
	/// Returns null when the caster, target or descriptor is missing. One pass adds an
	/// AddNormalBulletEvent for every stage, whatever its type, all aimed at targetNetID. The hit
	/// sound and a pause follow, and the pass is wrapped in a RepeatEvent with a count of 9999.
	/// </summary>
	public static AsyncEventBase STGuideShootAttack(SimpSkillStartParam param)
	{
		if(param.casterObj == null || param.targetObj == null || param.skillCDesc == null)
		{
			return null;
		}
		int casterObjID = param.casterObj.GetInstanceID();
		int targetObjID = param.targetObj.GetInstanceID();
		BGCUCompCache casterCompcache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(casterObjID);
		BGCUCompCache targetCompcache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(targetObjID);
		int atkEfxQuality = casterCompcache.CDataController.attackEffectLevel;
		int hitEfxQuality = casterCompcache.CDataController.hitEffectLevel;
		int bulletEfxQuality = casterCompcache.CDataController.bulletEffectLevel;

		if (param.skillCDesc.is_influence_by_effect_quality > 0)
		{
			atkEfxQuality = 1;
			hitEfxQuality = 1;
			bulletEfxQuality = 1;
		}

		// Hands the target to the caster's data controller only when the skill is not cast on the
		// caster itself.
		if (param.casterNetID != param.targetNetID)
		{
			casterCompcache.CDataController.OnUnitSetSkillTarget(param.targetNetID);
		}

		if (param.skillCDesc.atkAnim1 != string.Empty)
		{
			LuaObjectUtil.AnimStateCtrlTriggerASTAttack(casterObjID, param.skillCDesc.atkAnim1);
		}

		if (param.skillCDesc.atkEfx1 != string.Empty)
		{
			string anchor = param.skillCDesc.strings[0];
			if (anchor == null || anchor.Length == 0)
			{
				anchor = "root";
			}
			int anchorID = 0;
			DeathDisplayUtil.unitAnchors.TryGetValue(anchor, out anchorID);
			bool followAnchor = (param.skillCDesc.atk_efx1_follow_anchor > 0);
			bool inheritRot = true;
			bool lookAtTarget = (param.skillCDesc.atk_efx1_lookat_target > 0);
			bool autoDestory = true;
			int efxAnchorAttr = DeathDisplayUtil.PackEfxAnchorAttr(followAnchor, inheritRot, autoDestory, true, lookAtTarget);
			double duration = param.skillCDesc.atk_efx1_duration;
			if(duration == 0)
			{
				duration = 1;
			}
		}
		PlayAtkSound(param.casterObj, param.skillCDesc);

		// Rebuilt on every call because the list is static and still holds the anchors of the
		// previous skill.
		bulletAnchors.Clear();
		for(int i = 0; i < param.skillCDesc.strings.Length; i++)
		{
			if(param.skillCDesc.strings[i] != null)
			{
				bulletAnchors.Add(param.skillCDesc.strings[i]);
			}
		}
		bool moveOnGround = (param.skillCDesc.ints[1] == 1);

		int[] multTargets = null;
		if(moveOnGround)
		{
			multTargets = BattleLogicUtil.GetMultTargets(param.casterNetID);
		}

		AsyncEventBase bulletShootSkillEvent = new SequenceEvent();
		// This is the same object as bulletShootSkillEvent, typed as SequenceEvent so events can
		// be appended; the helper methods cast it back the same way.
		SequenceEvent skillEvent = bulletShootSkillEvent as SequenceEvent;
		CSCSkillCExtEfxDesc skillCExtEfxDesc = CSCGameDB.GetInstance().GetSkillCExtEfxDesc(param.skillCDesc.id);
		List<CSCSkillStageDesc> incStageDescList = U1Helper.GetAllSkillStages(param.skillID);
		for(int stageIdx = 0; stageIdx < incStageDescList.Count; stageIdx++)
		{
			int targetID = param.targetNetID;
			// stageIdx is passed as idx, so it also chooses which entry of bulletAnchors the
			// stage's bullet starts from.
			AddNormalBulletEvent(bulletShootSkillEvent, param, stageIdx, incStageDescList[stageIdx], bulletEfxQuality, hitEfxQuality, targetID);
		}

		skillEvent.AddEvent(new OneTimeEvent(delegate
		{
			PlayAtkHitSound(param.casterObj, param.skillCDesc);
		}));


		// An empty floats array or a zero first value keeps the 2 s default; floats {0.5} gives
		// half a second between passes.
		bool hasFloats = param.skillCDesc.floats.Length > 0;
		float prepare_time_interval = 2f;
		if(hasFloats && param.skillCDesc.floats[0] != 0)
		{
			prepare_time_interval = param.skillCDesc.floats[0];
		}
		skillEvent.AddEvent(new TimerEvent(prepare_time_interval));
		// The pause sits at the end of the sequence, so it separates each repeat of the whole
		// pass.
		AsyncEventBase repeatEvent = new RepeatEvent(9999, bulletShootSkillEvent);

		repeatEvent.Begin();
		repeatEvent.OnUpdate(0);
		return repeatEvent;
	}

	//群体子弹飞行技能
	public static AsyncEventBase STMultShootAttack(SimpSkillStartParam param)
	{
		if (param.casterObj == null || param.targetObj == null || param.skillCDesc == null)
		{
			return null;
		}

		int casterObjID = param.casterObj.GetInstanceID();
		int targetObjID = param.targetObj.GetInstanceID();

		BGCUCompCache casterCompcache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(casterObjID);
		BGCUCompCache targetCompcache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(targetObjID);

		int atkEfxQuality = casterCompcache.CDataController.attackEffectLevel;
		int hitEfxQuality = casterCompcache.CDataController.hitEffectLevel;
		int bulletEfxQuality = casterCompcache.CDataController.bulletEffectLevel;

		if (param.skillCDesc.is_influence_by_effect_quality > 0)
		{
			atkEfxQuality = 1;
			hitEfxQuality = 1;
			bulletEfxQuality = 1;
		}

		if (param.casterNetID != param.targetNetID)
		{
			casterCompcache.CDataController.OnUnitSetSkillTarget(param.targetNetID);
		}

		if (param.skillCDesc.atkAnim1 != string.Empty)
		{
			LuaObjectUtil.AnimStateCtrlTriggerASTAttack(casterObjID, param.skillCDesc.atkAnim1);
		}

		if (param.skillCDesc.atkEfx1 != string.Empty)
		{
			// strings[0] names the attack effect anchor, with "root" when it is empty. An unknown
			// name leaves anchorID at 0, because TryGetValue writes the default on a miss.
			string anchor = param.skillCDesc.strings[0];
			if(anchor == null || anchor.Length == 0)
			{
				anchor = "root";
			}
			int anchorID = 0;
			DeathDisplayUtil.unitAnchors.TryGetValue(anchor, out anchorID);
			bool followAnchor = (param.skillCDesc.atk_efx1_follow_anchor > 0);
			bool inheritRot = true;
			bool lookAtTarget = (param.skillCDesc.atk_efx1_lookat_target > 0);
			bool autoDestory = true;
			int efxAnchorAttr = DeathDisplayUtil.PackEfxAnchorAttr(followAnchor, inheritRot, autoDestory, true, lookAtTarget);
			// The effect plays on the caster for at least 1 second and is pointed at the target
			// object through targetObjID.
			LuaObjectUtil.GObjEfxPlay(casterObjID, param.skillCDesc.atkEfx1, anchorID, atkEfxQuality, 0, 0, 0, System.Math.Max(param.skillCDesc.atk_efx1_duration, 1), efxAnchorAttr, targetObjID, false);
		}

		PlayAtkSound(param.casterObj, param.skillCDesc);

		bulletAnchors.Clear();
		for (int i = 0; i < param.skillCDesc.strings.Length; i++)
		{
			if (param.skillCDesc.strings[i] != null)
			{
				bulletAnchors.Add(param.skillCDesc.strings[i]);
			}
		}

		//moveOnGround 0.不走地面 1.走地面
		//缓存moveOnGround
		bool moveOnGround = (param.skillCDesc.ints[1] == 1);
		int[] multTargets = null;
		if (moveOnGround)
		{
			multTargets = BattleLogicUtil.GetMultTargets(param.casterNetID);
		}

		AsyncEventBase bulletShootSkillEvent = new SequenceEvent();
		SequenceEvent skillEvent = bulletShootSkillEvent as SequenceEvent;
		CSCSkillCExtEfxDesc skillCExtEfxDesc = CSCGameDB.GetInstance().GetSkillCExtEfxDesc(param.skillCDesc.id);

		float totalPrepareTime = 0;
		List<CSCSkillStageDesc> incStageDescList = U1Helper.GetAllSkillStages(param.skillID);
		int multIdx = 0;

		for (int stageIdx = 0; stageIdx < incStageDescList.Count; stageIdx++)
		{
			// Prepare time is added before the stage-type check, so the wait of skipped stages
			// carries into the next bullet stage's timer.
			totalPrepareTime += (float)incStageDescList[stageIdx].prepare_time / 1000.0f;
			if (incStageDescList[stageIdx].stage_type != (int)SkillStageType.STRAIGHT_BULLET_POINT && incStageDescList[stageIdx].stage_type != (int)SkillStageType.CURVE_BULLET_POINT)
			{
				continue;
			}
			int targetID = param.targetNetID;
			// Example: with three targets and four bullet stages, the first three stages go to
			// targets 0, 1 and 2, and the loop breaks at the fourth stage, so it emits no bullet.
			if(moveOnGround && multTargets != null && multTargets.Length > 0)
			{
				if (multIdx >= multTargets.Length)
				{
					break;
				}
				targetID = multTargets[multIdx % multTargets.Length];
			}

			skillEvent.AddEvent(new TimerEvent(totalPrepareTime));

			// Skills with an extended effect descriptor take a variant per bullet stage; the
			// others use the descriptor's own bullet and hit effects. stageIdx counts every stage,
			// not only bullet stages, so the anchor choice follows the full stage index.
			if (skillCExtEfxDesc != null)
			{
				AddBulletFromExtEfxDescEvent(bulletShootSkillEvent, param, incStageDescList[stageIdx], atkEfxQuality, bulletEfxQuality, hitEfxQuality, targetID);
			}
			else
			{
				AddNormalBulletEvent(bulletShootSkillEvent, param, stageIdx, incStageDescList[stageIdx], bulletEfxQuality, hitEfxQuality, targetID);
			}
			multIdx++;
			totalPrepareTime = 0;
		}

		skillEvent.AddEvent(new OneTimeEvent(delegate
		{
			PlayAtkHitSound(param.casterObj, param.skillCDesc);
		}));

		// No RepeatEvent here: the sequence plays one time.
		bulletShootSkillEvent.Begin();
		bulletShootSkillEvent.OnUpdate(0);
		return bulletShootSkillEvent;
	}

	public static void PlayAtkSound(GameObject gobj, CSCSkillCDesc skillCDesc)
	{
		SkillTemplateUtil.PlayAtkSound(gobj, skillCDesc);
	}

	public static void PlayAtkHitSound(GameObject gobj, CSCSkillCDesc skillCDesc)
	{
		SkillTemplateUtil.PlayAtkHitSound(gobj, skillCDesc);
	}

	/// <summary>
	/// Returns -1 for a null descriptor. random_type 0 hands out 0, 1, 2 and so on in order.
	/// random_type 1 starts at a random index and moves forward cyclically to the first unused one.
	/// Any other random_type returns 0 without recording it. Example: with count 4, used {1,2} and
	/// a random start of 1, it checks 1, 2 and then 3, and returns 3.
	/// </summary>
	static int GetExtEfxIdx(CSCSkillCExtEfxDesc skillCExtEfxDesc)
	{
		if (skillCExtEfxDesc == null)
		{
			return -1;
		}

		// The reset happens before selection, so once all 4 of 4 indices are used, the next call
		// starts a fresh round.
		if (usedIdx.Count >= skillCExtEfxDesc.ext_efxs_count)
		{
			usedIdx.Clear();
		}
		int idx = 0;

		//0.顺序播放 1.随机播放
		if (skillCExtEfxDesc.random_type == 0)
		{
			idx = usedIdx.Count;
			usedIdx.Add(idx);
		}
		//a.随机生成的idx可能会有遗漏，不是循序idx的
		//b.比如生成的idx存在于usedIdx中，则+1知道生成一个不存在于usedIdx的idx为止
		//c.限制了idx的生成范围0~ext_efxs_count效果可行 
		else if (skillCExtEfxDesc.random_type == 1)
		{
			// The int overload of Random.Range excludes its maximum, so the start lies in 0 to
			// ext_efxs_count - 1.
			int tmpIdx = Random.Range(0, skillCExtEfxDesc.ext_efxs_count);
			// Checks at most ext_efxs_count slots, wrapping back to 0 with the modulo.
			for( int i  = 0; i < skillCExtEfxDesc.ext_efxs_count; i++)
			{
				if (!usedIdx.Contains(tmpIdx))
				{
					idx = tmpIdx;
					usedIdx.Add(idx);
					break;
				}
				tmpIdx++;
				tmpIdx %= skillCExtEfxDesc.ext_efxs_count;
			}
		}

		return idx;
	}
	/// <summary>
	/// A positive targetID replaces the param's target and looks up its instance id by net id; the
	/// default of -1 keeps the param's target. Nothing is added when either component cache or data
	/// controller is missing. Otherwise it appends a bullet when bulletEfx is set, or else a hit
	/// effect at the shoot point.
	/// </summary>
	static void AddNormalBulletEvent(AsyncEventBase skillEvent, SimpSkillStartParam param, int idx, CSCSkillStageDesc skillstage, int bulletEffectLevel, int hitEffectLevel, int targetID = -1)
	{
		int targetObjID = param.targetObj.GetInstanceID();
		int targetNetID = param.targetNetID;
		if(targetID > 0)
		{
			targetNetID = targetID;
			targetObjID = BGObjectInstanceIDManager.GetInstance().GetInstIDByNetID(targetID);
		}
		
		// Callers pass the SequenceEvent being built; the cast lets events be appended to it.
		SequenceEvent bulletShootSkillEvent = skillEvent as SequenceEvent;
		if (param.skillCDesc.bulletEfx != string.Empty)
		{
			int casterObjID = param.casterObj.GetInstanceID();
			BGCUCompCache casterCompCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(casterObjID);
			BGCUCompCache targetCompCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(targetObjID);
			if(targetCompCache == null || casterCompCache == null || targetCompCache.CDataController == null || casterCompCache.CDataController == null)
			{
				return;
			}

			string  atkAnchor = null;
			if (bulletAnchors.Count > 0)
			{
				// Example: with 3 anchors, stage index 4 uses anchor 1.
				atkAnchor = bulletAnchors[idx % bulletAnchors.Count];
			}

			Vector3 startPos = casterCompCache.CDataController.GetVisiualPosition();
			startPos.y += casterCompCache.CDataController.visualHeight / 2;
			Vector3 targetPos = targetCompCache.CDataController.GetVisiualPosition();
			targetPos.y += targetCompCache.CDataController.visualHeight / 2;
			string bulletEfx = param.skillCDesc.bulletEfx;
			string hitEfx = param.skillCDesc.hitEfx1;
			// moveOnGround and isCurve are both false here, so the bullet type depends only on the
			// stage: TRACK for a straight stage, NORM otherwise.
			bulletShootSkillEvent.AddEvent(GetBulletShootEvent(param, startPos, atkAnchor, false, false, bulletEfx, hitEfx, skillstage, targetPos, bulletEffectLevel, hitEffectLevel, targetObjID, targetNetID));
		}
		else
		{
			bulletShootSkillEvent.AddEvent(GetPlayEfxOnShootPointEvent(param, param.skillCDesc.hitEfx1, hitEffectLevel, targetObjID));
		}
	}

	/// <summary>
	/// Picks a variant from the skill's extended effect descriptor and adds efx_prefix to each of
	/// its effect names. It may queue an attack effect on the caster with a fixed 3 s duration.
	/// Then it adds a bullet when the variant has one and the bullet quality is below 4; otherwise
	/// it plays the descriptor's hitEfx1 at the target's shoot point.
	/// </summary>
	static void AddBulletFromExtEfxDescEvent(AsyncEventBase skillEvent, SimpSkillStartParam param, CSCSkillStageDesc skillstage, int attackEffectLevel, int bulletEffectLevel, int hitEffectLevel, int targetID = -1)
	{
		SequenceEvent bulletShootSkillEvent = skillEvent as SequenceEvent;
		Transform attackerTransform = param.casterObj.transform;
		Transform targetTransform = param.targetObj.transform;
		int casterObjID = param.casterObj.GetInstanceID();
		int targetObjID = param.targetObj.GetInstanceID();
		int targetNetID = param.targetNetID;
		if(targetID > 0)
		{
			targetNetID = targetID;
			targetObjID = BGObjectInstanceIDManager.GetInstance().GetInstIDByNetID(targetID);
		}
		BGCUCompCache casterCompCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(casterObjID);
		BGCUCompCache targetCompCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(targetObjID);
		if(targetCompCache == null || casterCompCache == null || targetCompCache.CDataController == null || casterCompCache.CDataController == null)
		{
			return;
		}
		CSCSkillCExtEfxDesc skillCExtEfxDesc = CSCGameDB.GetInstance().GetSkillCExtEfxDesc(param.skillCDesc.id);
		if (skillCExtEfxDesc == null)
		{
			return;
		}
		// Reached only after the null checks, so a stage that is skipped does not use up a variant
		// index.
		int idx = GetExtEfxIdx(skillCExtEfxDesc);
		CSCExtEfxOne extEfxConf = skillCExtEfxDesc.ext_efxs[idx];
		string efxPrefix = skillCExtEfxDesc.efx_prefix;

		if (extEfxConf.atk_efx != string.Empty)
		{
			bulletShootSkillEvent.AddEvent(new OneTimeEvent(delegate
			{
				int anchorID = 0;
				// The anchor name comes from the variant, not from the skill strings. An unknown
				// name leaves anchorID at 0.
				DeathDisplayUtil.unitAnchors.TryGetValue(extEfxConf.anchor, out anchorID);
				bool followAnchor = (param.skillCDesc.atk_efx1_follow_anchor > 0);
				bool inheritRot = true;
				bool lookAtTarget = (param.skillCDesc.atk_efx1_lookat_target > 0);
				bool autoDestory = true;
				int efxAnchorAttr = DeathDisplayUtil.PackEfxAnchorAttr(followAnchor, inheritRot, autoDestory, true, lookAtTarget);
				LuaObjectUtil.GObjEfxPlay(casterObjID, efxPrefix + extEfxConf.atk_efx, anchorID, attackEffectLevel, 0, 0, 0, 3.0f, efxAnchorAttr, -1, false);
			}));
		}
		//效果极低的情况下不过渡渲染
		if (extEfxConf.bullet_efx != string.Empty && bulletEffectLevel < 4)
		{
			Vector3 startPos = casterCompCache.CDataController.GetVisiualPosition();
			startPos.y += casterCompCache.CDataController.visualHeight / 2;
			Vector3 targetPos = targetCompCache.CDataController.GetVisiualPosition();
			targetPos.y += targetCompCache.CDataController.visualHeight / 2;
			string atkAnchor = extEfxConf.anchor;
			string bulletEfx = efxPrefix + extEfxConf.bullet_efx;
			string hitEfx = efxPrefix + extEfxConf.hit_efx;
			// is_curve > 0 makes a curve bullet whatever the stage type is.
			bulletShootSkillEvent.AddEvent(GetBulletShootEvent(param, startPos, atkAnchor, false, (extEfxConf.is_curve > 0), bulletEfx, hitEfx, skillstage, targetPos, bulletEffectLevel, hitEffectLevel, targetObjID, targetNetID));
		}
		else
		{
			bulletShootSkillEvent.AddEvent(GetPlayEfxOnShootPointEvent(param, param.skillCDesc.hitEfx1, hitEffectLevel, targetObjID));
		}
	}

	/// <summary>
	/// Returns a deferred action; every position and speed below is resolved when the action runs.
	/// The speed and the tracking choice come from the given stage's stage_param1. When no stage is
	/// given, they come from the first bullet stage with a positive stage_param1, and otherwise the
	/// speed stays 25. Bullet type priority is curve, then tracking for straight stages, then
	/// normal.
	/// </summary>
	static AsyncEventBase GetBulletShootEvent(SimpSkillStartParam param, Vector3 startPos, string atkAnchor, bool moveOnGround, bool isCurve, string bulletEfx, string hitEfx, CSCSkillStageDesc skillstage, Vector3 targetPos, int bulletEffectLevel, int hitEffectLevel, int targetObjID, int targetNetID)
	{
		int casterObjID = param.casterObj.GetInstanceID();
		return new OneTimeEvent(delegate
			{
				if(atkAnchor == null || atkAnchor.Length == 0)
				{
					// When the skill sets no anchor, the bullet starts from this child object. If
					// no child with that name is found, startPos keeps the value it had when the
					// event was built.
					atkAnchor = "weapon_01";
				}
				GameObject anchorObj = LuaUtil.GetSubGameObjectByID(casterObjID, atkAnchor);
				if (anchorObj != null)
				{
					startPos = anchorObj.transform.position;
				}
				bool shootbymove = false;
				int move_speed = 25;
				if(skillstage != null)
				{
					move_speed = skillstage.stage_param1;
					if(skillstage.stage_type == (int)SkillStageType.STRAIGHT_BULLET_POINT)
					{
						shootbymove = true;
					}
				}
				else
				{
					List<CSCSkillStageDesc> incStageDescList = U1Helper.GetAllSkillStages(param.skillID);
					for (int stageIdx = 0; stageIdx < incStageDescList.Count; ++stageIdx)
					{
						if (incStageDescList[stageIdx].stage_type == (int)SkillStageType.STRAIGHT_BULLET_POINT || incStageDescList[stageIdx].stage_type == (int)SkillStageType.CURVE_BULLET_POINT)
						{
							if (incStageDescList[stageIdx].stage_param1 > 0)
							{
								move_speed = incStageDescList[stageIdx].stage_param1;
								if(incStageDescList[stageIdx].stage_type == (int)SkillStageType.STRAIGHT_BULLET_POINT)
								{
									shootbymove = true;
								}
								break;
							}
						}
					}
				}
				CSPoint2D skillCasterPos = BattleLogicUtil.GetUnitCurPos(param.casterNetID);
				float dist = (float)WELRODEX.CSPoint2D.Distance(skillCasterPos, param.targetPosSvr);
				float duration = dist / move_speed;
				// This flag is true when the target has the Invisible state. In that case the
				// build-time target position is kept, and the target's current shoot point is not
				// read.
				var hasTargetObj = BattleLogicUtil.UnitHasSimpleState(targetNetID, BATTLE_CONST.SimpleUnitStateId.Invisible);
				if(!hasTargetObj)
				{
					BGCUCompCache targetCompCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(targetObjID);
					if(targetCompCache != null && targetCompCache.CDataController != null)
					{
						targetPos = targetCompCache.CDataController.GetShootPoint();
					}
				}
				if (moveOnGround)
				{
					// Ground bullets aim at height 0 instead of the target's body.
					targetPos.y = 0;
				}

				//奥义子弹技能
				if(skillstage.targeting_method == 36)
				{
					// The server-side effect point replaces the target, at a fixed height of 0.7.
					CSPoint2D efxPos = BattleLogicUtil.GetEfxPoint(param.casterNetID ,param.skillInst.skillInstID, skillstage.id, targetPos.x, targetPos.z);
					targetPos = new Vector3((float)efxPos.x, 0.7f, (float)efxPos.y);
				}
				//创建子弹的配置参数，具体创建子弹的类型取决下面的判断
				BulletConf bulletConf = new BulletConf(startPos, targetPos, hitEfx, bulletEfx, casterObjID, targetObjID, move_speed, bulletEffectLevel, hitEffectLevel, skillstage.id, param.skillInst.skillInstID, skillstage.stage_type, (param.skillCDesc.hit_efx1_follow_anchor > 0));
				// Set after construction because the BulletConf constructor shown does not take
				// the skill id.
				bulletConf.skillID = param.skillCDesc.id;
				if (isCurve)
				{
					U1G.s_bulletMgr.CreateBullet(BULLET_TYPE.CURVE, bulletConf);
				}
				else if (shootbymove)
				{
					U1G.s_bulletMgr.CreateBullet(BULLET_TYPE.TRACK, bulletConf);
				}
				else
				{
					U1G.s_bulletMgr.CreateBullet(BULLET_TYPE.NORM, bulletConf);
				}
			}
		);
	}

	/// <summary>
	/// Returns a deferred action that plays efxPath on the target object. The caster and target
	/// caches are looked up when it runs, not when it is built. The effect does not follow the
	/// anchor or inherit rotation, and it lasts at least 3 seconds.
	/// </summary>
	static AsyncEventBase GetPlayEfxOnShootPointEvent(SimpSkillStartParam param, string efxPath, int hitEffectLevel, int targetObjID)
	{
		int casterObjID = param.casterObj.GetInstanceID();
		return new OneTimeEvent(delegate
		{
			BGCUCompCache casterCompCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(casterObjID);
			BGCUCompCache targetCompCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(targetObjID);
			GameObject attackerGO = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(casterObjID);
			// Stays zero when the attacker object or the target cache is missing, so the effect
			// plays right at the anchor.
			Vector3 offset = new Vector3();
			if (attackerGO != null && targetCompCache != null)
			{
				// The offset depends on where the attacker stands, so the effect is placed on the
				// side of the target facing the attacker.
				offset = targetCompCache.CDataController.GetShootPointOffset(attackerGO.transform.position);
			}
			string anchor = "Bip01 Spine1";
			int anchorID = 0;
			DeathDisplayUtil.unitAnchors.TryGetValue(anchor, out anchorID);
			bool followAnchor = false; 
			bool inheritRot = false;
			bool autoDestory = false;
			bool scaleFollow = false;
			bool lookAtTarget = false;
			int efxAnchorAttr = DeathDisplayUtil.PackEfxAnchorAttr(followAnchor, inheritRot, autoDestory, scaleFollow, lookAtTarget);
			LuaObjectUtil.GObjEfxPlay(targetObjID, efxPath, anchorID, hitEffectLevel, offset.x, offset.y, offset.z, System.Math.Max(param.skillCDesc.hit_efx1_duration, 3), efxAnchorAttr, -1, true);
		});
	}
}

/// <summary>
/// A skill instance whose OnBegin builds a ParallelEvent. It triggers the animation, plays the
/// attack effect (optionally delayed by atkEfx1Delay) and the attack sound. Unless the target is
/// the caster, it adds a hit action, optionally delayed by hitDelay, that plays the hit effect and
/// hit sound. OnBegin only stores the event and does not start it.
/// </summary>
internal class STMeleeAttack : SkillInstBase
{
	/// <summary>
	/// Filled in OnBegin and read later by the hit closure, which needs the target's radius and fly
	/// height.
	/// </summary>
	BGCUCompCache casterCompcache;
	BGCUCompCache targetCompcache;
	
	/// <summary>
	/// These stay at 1 until OnBegin reads the caster's levels.
	/// </summary>
	int atkEfxQuality = 1;
	int hitEfxQuality = 1;
	int bulletEfxQuality = 1;
	
	public override void OnBegin()
	{
		ParallelEvent skillEvent = new ParallelEvent();
		int casterObjID = param.casterObj.GetInstanceID();
		int targetObjID = param.targetObj.GetInstanceID();
		casterCompcache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(casterObjID);
		targetCompcache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(targetObjID);
		atkEfxQuality = casterCompcache.CDataController.attackEffectLevel;
		hitEfxQuality = casterCompcache.CDataController.hitEffectLevel;
		bulletEfxQuality = casterCompcache.CDataController.bulletEffectLevel;
		if (param.skillCDesc.is_influence_by_effect_quality > 0)
		{
			atkEfxQuality = 1;
			hitEfxQuality = 1;
			bulletEfxQuality = 1;
		}

		if (param.casterNetID != param.targetNetID)
		{
			casterCompcache.CDataController.OnUnitSetSkillTarget(param.targetNetID);
			// Turns the caster toward the target right away, using the current frame's delta time.
			casterCompcache.CMovment.UpdateRotation2DAttacking((UnityEngine.Time.deltaTime));
		}
		if (param.skillCDesc.atkAnim1 != string.Empty)
		{
			skillEvent.AddEvent(new OneTimeEvent(delegate
				{
					LuaObjectUtil.AnimStateCtrlTriggerASTAttack(casterObjID, param.skillCDesc.atkAnim1);
				}));
		}
		if (param.skillCDesc.atkEfx1 != string.Empty)
		{
			var efxevent = new OneTimeEvent(delegate 
			{
				string anchor = param.skillCDesc.strings[0];
				if(anchor == null || anchor.Length == 0)
				{
					anchor = "root";
				}
				
				int anchorID = 0;
				DeathDisplayUtil.unitAnchors.TryGetValue(anchor, out anchorID);
				bool followAnchor = (param.skillCDesc.atk_efx1_follow_anchor > 0);
				bool inheritRot = (param.skillCDesc.atk_efx1_inherit_rot > 0);
				bool lookAtTarget = false;
				bool autoDestory = true;
				int efxAnchorAttr = DeathDisplayUtil.PackEfxAnchorAttr(followAnchor, inheritRot, autoDestory, true, lookAtTarget);
				LuaObjectUtil.GObjEfxPlay(casterObjID, param.skillCDesc.atkEfx1, anchorID, atkEfxQuality, 0, 0, 0,
													System.Math.Max(param.skillCDesc.atk_efx1_duration, 1), efxAnchorAttr, -1, false);
														  
			});
			// The delay is a timer followed by the effect in its own sequence inside the parallel
			// event, so the other branches do not wait for it.
			if (param.skillCDesc.atkEfx1Delay > 0)
			{
				var efxeventSeq = new SequenceEvent();
				efxeventSeq.AddEvent(new TimerEvent(param.skillCDesc.atkEfx1Delay));
				efxeventSeq.AddEvent(efxevent);
				skillEvent.AddEvent(efxeventSeq);
			}
			else
			{
				skillEvent.AddEvent(efxevent);
			}
			
		}
		skillEvent.AddEvent(new OneTimeEvent(delegate
		{
			SkillTemplateUtil.PlayAtkSound(param.casterObj, param.skillCDesc);
		}));

		// Self-cast skills skip both the hit effect and the hit sound.
		if (targetObjID != param.casterObj.GetInstanceID())
		{
			var hitEvent = new OneTimeEvent(delegate
			{
				//被击特效
				if (param.skillCDesc.hitEfx1 != string.Empty)
				{
					string anchor = param.skillCDesc.hit_efx1_anchor;
					if (anchor == null || anchor.Length == 0)
					{
						anchor = "Bip01 Spine1";
					}
					int anchorID = 0;
					DeathDisplayUtil.unitAnchors.TryGetValue(anchor, out anchorID);

					bool followAnchor = (param.skillCDesc.hit_efx1_follow_anchor > 0);
					bool inheritRot = (param.skillCDesc.hit_efx1_inherit_rot > 0);
					bool lookAtTarget = false;
					bool autoDestory = false;
					int efxAnchorAttr = DeathDisplayUtil.PackEfxAnchorAttr(followAnchor, inheritRot, autoDestory, true, lookAtTarget);
					double offsetX = 0;
					double offsetY = 0;
					double offsetZ = 0;
					// ints[0] > 0 scatters the effect: X and Z are each drawn from -radius to
					// radius, so a radius of 0.5 gives offsets between -0.5 and 0.5. In this class
					// ints[1] lowers the effect, whereas the shoot skills read ints[1] as the
					// ground-movement flag.
					if (param.skillCDesc.ints[0] > 0)
					{
						float radius = targetCompcache.CDataController.visualRadius;
						offsetX = UnityEngine.Random.Range(0, 2 * radius) - radius;
						offsetZ= UnityEngine.Random.Range(0, 2 * radius) - radius;
					}
					if (param.skillCDesc.ints[1] > 0)
					{
						// Moves the effect down by the target's fly height: with a flyHeight of 2,
						// it plays 2 units below the anchor.
						offsetY = -targetCompcache.CDataController.flyHeight;
					}
					LuaObjectUtil.GObjEfxPlay(targetObjID, param.skillCDesc.hitEfx1, anchorID, hitEfxQuality, offsetX, offsetY, offsetZ,
						                                                                                System.Math.Max(param.skillCDesc.hit_efx1_duration, 1), efxAnchorAttr, -1, true);
				}
				
				SkillTemplateUtil.PlayAtkHitSound(param.casterObj, param.skillCDesc);
			});
			if (param.skillCDesc.hitDelay > 0)
			{
				var hiteventSeq = new SequenceEvent();
				hiteventSeq.AddEvent(new TimerEvent(param.skillCDesc.hitDelay));
				hiteventSeq.AddEvent(hitEvent);
				skillEvent.AddEvent(hiteventSeq);
				
			}
			else
			{
				skillEvent.AddEvent(hitEvent);
			}
		}
		
		// The base class holds the assembled event and drives it from there.
		this.skillEvent = skillEvent;
	}
}
