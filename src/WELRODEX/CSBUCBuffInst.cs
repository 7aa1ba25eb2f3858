/*
 * Runs one status effect instance on a battle object. Begin fills it from the buff description and
 * stacks layers. Update, called with elapsed seconds, counts down the start delay, fires periodic
 * ticks and expires the buff, while Remove and End take away layers or finish it. Effects are
 * grouped by trigger code and fired through TriggerEffect, which picks a base object, finds
 * targets and applies each effect handler. End undoes applied effects, fires the end triggers and
 * calls Reset, which puts the instance back in its inactive initial state.
 */
using System.Collections.Generic;

namespace WELRODEX{
public class CSBUCBuffInst
{
	private CSBuffCtrl  mParent;
	public int      buffInstID;
	public bool     _IsActive;

	public int      BuffID;
	public int      TriggerSkillID;
	public int      Layer;
	public CSBattleObj   Owner;
	public CSBattleObj   RootCaster;
	public CSBattleObj   Caster;
	public CSBattleObj RootCasterTarget;

    public int PlayerIdx;
	public CSCBuffSDesc BuffSDesc;

	/// <summary>
	/// Delay, tick timer and remaining time are in seconds, while the description gives them in
	/// milliseconds.
	/// </summary>
	double mDelayTime;
	double mUpdateTimer;
	double mLeftTime;

	bool  mTriggerOneTime;
	bool  mRemoveOnCasterDead;

	int mDefaultBuffCasterID;

	/// <summary>
	/// Scratch list that TriggerEffect reuses to copy targets out of the pooled array.
	/// </summary>
	private List<CSBattleUnit> tmpTargets = new List<CSBattleUnit>();

	CSGameObjMgr mgr;
	CSBUCEventQueue mEventQueue;

	public CSBUCBuffInst(CSBuffCtrl parent)
	{
		mParent = parent;
		Reset();
	}

	/// <summary>
	/// Layer returns to 0 here, so layers only build up across Begin calls made while the instance
	/// stays active.
	/// </summary>
	void Reset()
	{
		_IsActive = false;
		BuffSDesc = null;
		mLeftTime = 0;
		Caster = null;
		mDelayTime = 0;
		TriggerSkillID = 0;
		Layer = 0;
		RootCaster = null;
		RootCasterTarget = null;
		mUpdateTimer = 0;
		Owner = null;
		mTriggerOneTime = false;
		mRemoveOnCasterDead = false;
		mDefaultBuffCasterID = 0;
        PlayerIdx = 0;

        mgr = null;
		mEventQueue = null;
	}

	public void Begin(int buffID, CSBattleObj caster, CSBattleObj target, double time, CSBattleUnit rootCaster, int triggerSkillID, int addLayer, int removeOnCasterDead)
	{
		BuffID = buffID;
		// Layers add to the current count instead of replacing it.
		Layer += addLayer;
		_IsActive = true;
		TriggerSkillID = triggerSkillID;
		RootCaster = rootCaster;
		Owner = target;
		Caster = caster;
		RootCaster = rootCaster;

		// The manager and event queue come from the caster, so caster must not be null.
		mgr = caster.mgr;
		mEventQueue = caster.EventQueue;

        // PlayerIdx comes from the root caster when there is one, and it selects which player's
        // modified description is loaded.
        if (rootCaster != null)
        {
            CSBattleUnit default_target = rootCaster.GetCurTarget();
            RootCasterTarget = default_target;
            PlayerIdx = rootCaster.GetPlayerIdx();
        }
        else
        {
            PlayerIdx = caster.GetPlayerIdx();
        }

        BuffSDesc = mgr.GetBuffSDescDescFromPlayerDBModifier(PlayerIdx, BuffID);

		// With no description, End(0) skips effect removal and triggers and only resets.
		if (BuffSDesc == null)
		{
			End(0);
			return;
		}

		mDelayTime = BuffSDesc.delay * 0.001;
		mLeftTime = time;
		// A non-positive time falls back to the description's duration.
		if (mLeftTime <= 0)
		{
			mLeftTime = BuffSDesc.duration * 0.001;
		}

		// Going over max_layer clamps the count and skips the start triggers; for example, with
		// max_layer 3, Layer 2 plus addLayer 2 becomes 3 and neither trigger 0 nor trigger 1
		// fires.
		if (Layer > BuffSDesc.max_layer)
		{
			Layer = BuffSDesc.max_layer;
		}
		else
		{
			// Without a delay, trigger 0 and then trigger 1 fire at once; otherwise Update fires
			// them when the delay runs out.
			if (mDelayTime <= 0)
			{
				TriggerEffect(0);
				TriggerEffect(1);
			}
		}
		mTriggerOneTime = false;
		if (removeOnCasterDead == 1)
		{
			mRemoveOnCasterDead = true;
		}
	}

	public void Remove(int layer)
	{
		Remove(layer, 0);
	}

	public void Remove(int layer, int removeReason)
	{
		// For example, Layer 3 minus 1 leaves 2 and the buff stays; minus 3 reaches 0 and ends it
		// with the given reason.
		Layer -= layer;
		if (Layer <= 0)
		{
			End(removeReason);
		}
	}

	public bool Update(double deltaTime)
	{
		if (!_IsActive)
		{
			return false;
		}

		if (mDelayTime > 0)
		{
			mDelayTime -= deltaTime;
			if (mDelayTime <= 0)
			{
				TriggerEffect(0);
				TriggerEffect(1);
			}
		}
		else
		{
			// The interval timer only starts after the delay is over.
			mUpdateTimer += deltaTime;
			if (mUpdateTimer >= BuffSDesc.interval * 0.001)
			{
				// Subtracting the interval keeps the remainder: with interval 1000 and steps of
				// 0.6 s, the tick fires at 1.2 s and leaves 0.2. At most one tick fires per call.
				mUpdateTimer -= BuffSDesc.interval * 0.001;
				TriggerEffect(1);
				// A tick effect may have ended this buff, so the rest of Update is skipped.
				if(!_IsActive)
				{
					return false;
				}
			}
		}

        CSBattleObj caster = GetCaster();
        if (caster != null)
        {
            if (caster.objType == 0)
            {
                // Trigger 3 fires once, on the first update in which the caster's objType is 0
                // and its attribute 70 is positive.
                if (caster.AttrContainer.GetVal(70) > 0 && !mTriggerOneTime)
                {
                    mTriggerOneTime = true;
                    TriggerEffect(3);
                }
            }
        }

		// A negative remaining time is never decreased, so such a buff only ends through removal.
		if (mLeftTime >= 0)
		{
			mLeftTime -= deltaTime;
			if (mLeftTime < 0)
			{
				End(0);			//0-自动消失
				return false;
			}
		}

		tmpTargets.Clear();
		return true;
	}

	public void End(int removeReason)
	{
		// End triggers run before Reset because TriggerEffect needs the instance still active;
		// reason 1 also fires trigger 4.
		if (BuffSDesc != null)
		{
			RemoveEffects();
			TriggerEffect(2);
			if (removeReason == 1)
			{
				TriggerEffect(4);
			}
		}
		Reset();
	}

	public void TriggerEffect(int trigger)
	{
		if (!_IsActive)
		{
			return;
		}

		CSCBuffEffectDesc[] arr = BuffSDesc.effects;
		// target_base values other than 0, 1 and 3 keep the owner as the base; a null base means
		// no effect fires.
		CSBattleObj triggerBase = Owner;
		if (BuffSDesc.target_base == 0)		//DescBase_e.DescBase_Caster_Root
		{
			triggerBase = RootCaster;
		}
		else if (BuffSDesc.target_base == 1)	// DescBase_e.DescBase_Caster_Self
		{
			triggerBase = Caster;
		}
		else if (BuffSDesc.target_base == 3)	//DescBase_e.DescBase_Target_Root
		{
			triggerBase = RootCasterTarget;
		}

		if (triggerBase == null)
		{
			return;
		}
		int effectCount = arr.Length;
		for (int i = 0; i < effectCount; i++)
		{
			CSCBuffEffectDesc effect = arr[i];
			if (effect == null)
			{
				continue;
			}
			if (effect.trigger == trigger)
			{
				CSSkillEffectBase checkFuncInfo = CSSkillProc.GetSkillEffect(effect.type);
				if (checkFuncInfo == null)
				{
					continue;
				}

				int targetCount = 0;
				CSBattleUnit[] targets = null;

				// A base of objType 1 is treated as a spell field, so targets are searched around
				// its position on behalf of its owner unit.
				if (triggerBase.objType == 1)
				{
					CSSpellfield sf = triggerBase as CSSpellfield;
					targets = CSSkillTargetProc.FindTargetByBuff(out targetCount, mgr, BuffSDesc, i, Owner, sf.owner, sf.GetCurPos());
				}
				else
				{
					targets = CSSkillTargetProc.FindTargetByBuff(out targetCount, mgr, BuffSDesc, i, Owner, triggerBase as CSBattleUnit, triggerBase.GetCurPos());
				}

				// Targets are copied out before RecycleArrBuff releases the pooled array, so the
				// apply loop works on its own copy.
				tmpTargets.Clear();
                for (int j = 0; j < targetCount; j++)
				{
					tmpTargets.Add(targets[j]);
				}
				CSBattleUnitArrayPool.RecycleArrBuff();
				targets = tmpTargets.ToArray();

				for (int j = 0; j < targetCount; j++)
				{
					CSBattleUnit target = targets[j];
					if (target != null)
					{
						checkFuncInfo.ApplyByBuff(this, target, effect);
						target.KeepFromDestroy();
						// An applied effect can end this buff; stopping here avoids using the
						// cleared description.
						if (!_IsActive)
						{
							return;
						}

						CSPoint2D now_pos = triggerBase.GetCurPos();
						// One stage event is queued for each target hit, at the base's current
						// position.
						mEventQueue.LuaCSEID_SKILL_STAGE_DEC(triggerBase.netID, now_pos.x, now_pos.y, BuffSDesc.id, 1);
					}
				}
			}
		}
	}

	public int GetLayer()
	{
		return Layer;
	}

	/// <summary>
	/// Asks each effect handler to undo what it applied through this buff, whatever its trigger
	/// code.
	/// </summary>
	public void RemoveEffects()
	{
		if (BuffSDesc == null)
			return;

		CSCBuffEffectDesc[] arr = BuffSDesc.effects;
		for (int i = 0; i < arr.Length; i++)
		{
			if (arr[i] == null)
			{
				continue;
			}
			CSSkillEffectBase checkFuncInfo = CSSkillProc.GetSkillEffect(arr[i].type);
			if (checkFuncInfo != null)
			{
				checkFuncInfo.RemoveByBuff(this, arr[i]);
			}
		}
	}

	public CSBattleObj GetOwner()
	{
		return Owner;
	}

	public CSBattleObj GetRootCaster()
	{
		return RootCaster;
	}

	public int GetRootCasterID()
	{
		return RootCaster.netID;
	}

	public CSBattleUnit GetDefaultCaster()
	{
		return mgr.GetUnitByID(mDefaultBuffCasterID);
	}

	public CSBattleObj GetCaster()
	{
		return Caster;
	}

	public int GetCasterID()
	{
		return Caster.netID;
	}

	public int GetTriggerSkillID()
	{
		return TriggerSkillID;
	}

	public void NewID(int id)
	{
		this.buffInstID = id;
	}

	public int GetID()
	{
		return buffInstID;
	}

	public int GetBuffID()
	{
		return BuffID;
	}

	public bool IsActive()
	{
		return _IsActive;
	}

	public double GetBuffLeftTime()
	{
		return mLeftTime;
	}

	public CSBattleObj GetRootCasterTarget()
	{
		return RootCasterTarget;
	}

	public int GetRootCasterTargetID()
	{
		return RootCasterTarget.netID;
	}

	public CSCBuffSDesc GetBuffSDesc()
	{
		return BuffSDesc;
	}

	public int GetPlayerIdx()
	{
		return PlayerIdx;
	}
}
}
