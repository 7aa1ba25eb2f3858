/*
 * Runs one cast of a battle unit's skill from start to finish, driven by per-frame updates. Begin
 * loads the skill description and its numbered stage list, applies start-of-cast side effects and
 * activates the instance. OnUpdate then scales time by the attacker's attack speed, fires stage
 * hits on a prepare-then-interval schedule, and counts down queued delayed hits. Each fired stage
 * hits at once, is queued as a delayed hit, or spawns a bullet; immediate and delayed hits go
 * through TriggerOneHit, which picks targets and applies the stage and its chained effect stages.
 * The cast ends through OnBreak or when the attack timer runs out with nothing queued, and Reset
 * returns the fields to an idle state for the next Begin.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
namespace WELRODEX
{
    /// <summary>
    /// One instance is reused across casts: Begin fills it and Reset clears it, while mParent,
    /// fixed at construction, stays for its whole lifetime.
    /// </summary>
    public class CSBUCSkillInst
    {
		public int SkillID;
        public int SkillInstIdx;
        public bool mIsActive;
		public bool hasRealBullet;
        /// <summary>
        /// Table times such as prepare_time and hit_interval are multiplied by this, i.e. divided
        /// by 1000, before being compared with the timers, so 250 in a table becomes 0.25.
        /// </summary>
        private const double INV1000 = 1.0/1000.0;
        /// <summary>
        /// Index into mStages of the stage now running; it can jump by more than one when a stage
        /// owns chained effect stages.
        /// </summary>
        private int mCurStage ;
        private double mStageTimer;
        private int mHitCount;
        private int mCurStageHitCount;
        /// <summary>
        /// Time stamp, on the mStageTimer clock, of the last hit fired; it is not reset between
        /// stages, so each stage's prepare time counts from the previous stage's last hit.
        /// </summary>
        private double mLastStageTime;
        /// <summary>
        /// Counts down from attacktime by attack-speed-scaled time; once below zero with no delayed
        /// hits pending, OnUpdate ends the cast.
        /// </summary>
        private double mAttackTimer;
        /// <summary>
        /// Aim point given to Begin; a bullet stage overwrites it with the point its targeting
        /// resolves.
        /// </summary>
        private CSPoint2D mTargetPos;
        private CSPoint2D mTargetDir;
        public CSCSkillSDesc  mSkillSDesc = null;
        private int mCurTargetID = 0;
        /// <summary>
        /// For heal skills Begin sets the tick from targeting_method_param3 and OnUpdate adds delta
        /// to the timer; this class only sets and clears them.
        /// </summary>
        public double mCureReselectTick = 0;
        public double mCureReselectTimer = 0;
        private List<CSCSkillStageDesc> mStages = new List<CSCSkillStageDesc>();
        private int mAttackerPlayerIdx = 0;
        public bool hasGetMultTargetBefore = false;
		public bool hasCalcGuideProtecctTimer = false;
		/// <summary>
		/// Height the last bullet aims at: the target's fly_height from the unit table when bit 32
		/// of its unitFilter is set, else 0.
		/// </summary>
		private double lastBulletFlyHeight = 0;

        private CheckSkillBreakFunc[] skillBreakFunc = new CheckSkillBreakFunc[7];
        /// <summary>
        /// mParent is set once here and supplies the net ID reported by OnBreak.
        /// </summary>
        public CSBUCSkillInst(CSBattleUnit parent){
            mParent = parent;
        }

        public CSBattleUnit attacker{
            get;
            private set;
        }

		public int m_CurStageHitCount
        {
            get { return mCurStageHitCount; }
        }

		public int originSkillID
        {
            get;
            protected set;
        }


        public CSPoint2D GetTargetPos()
        {
            return mTargetPos;
        }
		
		/// <summary>
		/// Ends the cast and clears per-cast state. The heal and attacktime steps run first because
		/// they read mSkillSDesc and attacker, which are nulled further down; mDelayedStages is
		/// cleared so pending delayed hits of this cast never fire later.
		/// </summary>
		private void Reset(){
            if (mSkillSDesc != null && mSkillSDesc.skilltype == (int)SkillType.Heal)
            {
                // A heal cast tells its current target that the healing has ended.
                CSBattleUnit target = attacker.mgr.GetUnitByID(mCurTargetID);
                if (target != null)
                    target.HealEnd();
                mCureReselectTimer = 0;
            }
            if (mSkillSDesc != null && mSkillSDesc.attacktime != 0)
            {
                // Casts with a nonzero attacktime sent an attack-begin message in Begin, and a
                // message is sent to the attacker here as well on the way out.
                attacker.SendMsg(10, CSBUCMsgAttackBegin.Alloc(SkillID));
            }
            mIsActive = false;
            mStageTimer = 0;
            mLastStageTime = 0;
			SkillID = 0;
			attacker = null;
			SkillInstIdx = 0;
            mHitCount = 0;
            mCurStageHitCount = 0;
            mCurStage = 0;
            mSkillSDesc = null;
            mStages.Clear();
            mAttackerPlayerIdx = 0;
			mDelayedStages.Clear();
			hasGetMultTargetBefore = false;
			hasRealBullet = false;
			hasCalcGuideProtecctTimer = false;
		}

		/// <summary>
		/// Starts a cast. The description lookup must come first: with no description the instance
		/// is reset and stays inactive, and none of the stage, heal, bind or marking steps run.
		/// </summary>
		public void Begin(int skillID,int skillInstIdx,CSBattleUnit attacker,int targetID,CSPoint2D targetPos,bool isCommanderSkill,int originSkillID)
        {
            this.originSkillID = originSkillID;
            mStageTimer = 0;
            mLastStageTime = 0;
            SkillID = skillID;
			this.attacker = attacker;
			SkillInstIdx = skillInstIdx;
            mCurStageHitCount = 0;
            mCurStage = 0;
            mIsActive = true;
            mCurTargetID = targetID;
            mTargetPos = targetPos;
            mStages.Clear();
            hasGetMultTargetBefore = false;

            mAttackerPlayerIdx = attacker.GetPlayerIdx();

            mSkillSDesc = attacker.mgr.GetSkillSDescFromPlayerDBModifier(mAttackerPlayerIdx, skillID);
            if (mSkillSDesc == null)
            {
                Reset();
                return;
            }
            // Stages are looked up by skillID * 100 + n for n = 1, 2, ... until the first missing
            // entry, so skill 1203 loads 120301, 120302 and so on; mStages[i] holds stage n = i +
            // 1.
            CSCSkillStageDesc stage = attacker.mgr.GetSkillStageDescFromPlayerDBModifier(attacker.playerIdx, skillID * 100 + 1);

            int index = 0;
	
            while (stage != null)
            {
				// A type 3 stage spawns a bullet in TriggerStage; the flag records that this cast
				// has one.
				if(stage.stage_type == 3)
				{
					hasRealBullet = true;
				}
                index++;
                mStages.Add(stage);
                stage = attacker.mgr.GetSkillStageDescFromPlayerDBModifier(attacker.playerIdx, skillID * 100 + index + 1);
            }
            mCureReselectTick = 0;
            mCureReselectTimer = 0;
            if (mSkillSDesc.skilltype == (int)SkillType.Heal)
            {
                // The initial heal target is told it is being healed; Reset later calls HealEnd on
                // whatever mCurTargetID holds at that time.
                var targetarg = attacker.mgr.GetUnitByID(targetID);
                if (targetarg != null)
                    targetarg.BeHealed();
                mCureReselectTick = mSkillSDesc.targeting_method_param3;
            }
			
            // mAttackTimer starts at attacktime; with attacktime 2 it drops below zero once more
            // than 2 units of scaled time have passed.
            mAttackTimer = mSkillSDesc.attacktime;
			if (mAttackTimer != 0)
            {
                attacker.SendMsg(LuaTextForCS.LuaCSEID_ATTACK_BEGIN, CSBUCMsgAttackBegin.Alloc(skillID));
            }
            // A positive stiffness_time binds the chosen target for that long, unless the target
            // is the attacker itself.
            if (mSkillSDesc.stiffness_time > 0 && attacker.GetNetID() != targetID)
            {
                CSBattleUnit targetarg = attacker.mgr.GetUnitByID(targetID);
                if (targetarg != null)
                {
                    targetarg.BuffCtrl.AddBuff(CSBuffData.TyBind, mSkillSDesc.stiffness_time, attacker, attacker.GetNetID(), mSkillSDesc.id, 1, 1, 1);
                }
            }

            // With a reject radius, units around the main target that pass all filters get select
            // marks for this skill: 5 on the main target and 2 on each other unit inside the
            // radius.
            if (mSkillSDesc.target_reject_radius > 0 && attacker.mgr.GetUnitByID(targetID) != null)
            {
                int teamFilter, unitFilter;
                // Converts the skill's target filter into the team and unit masks that the cell
                // partition query takes.
                CSSkillTargetProc.TargetFilterToFilterInCellPartition(mSkillSDesc.target_filter, (int)attacker.LuaData.GetUnitAttr((int)UnitAttr.enumUnitAttrCellPartitionTable), out teamFilter, out unitFilter);
                var curTarget = attacker.mgr.GetUnitByID(targetID);
                var targetCurPos = curTarget.GetCurPos();
                var findTargetBuffer = CSBattleUnitArrayPool.AllocIntArrSkill();
                // The pooled buffer is filled with unit IDs and count says how many entries are
                // valid; OnUpdate calls RecycleArrSkill at the end of each update.
                var count = attacker.mgr.cellpartition.GetUnitInCircle(targetCurPos.x, targetCurPos.y, mSkillSDesc.target_reject_radius, ref findTargetBuffer, teamFilter, unitFilter, mSkillSDesc.target_filter_and);
                for (int i = 0; i < count; i++)
                {
                    var target = attacker.mgr.GetUnitByID(findTargetBuffer[i]);
                    if (target != null && CSSkillTargetProc.TargetSelectable(target, false, false) && CSSkillTargetProc.SkillSelectable(attacker, target)
                        && CSSkillTargetProc.TargetFilterAgainWithParamAttacker(attacker, target, mSkillSDesc.target_filter2))
                    {
                        if (findTargetBuffer[i] == targetID)
                        {
                            target.BeSelectMarkCtrl.AddBeSelectMarkCountBySkillID(skillID, 5);
                        }
                        else
                        {
                            target.BeSelectMarkCtrl.AddBeSelectMarkCountBySkillID(skillID, 2);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Ends the cast early, except while a guided attack is within its minimum run time. The
        /// first break of an AtkTarget skill before guide_skill_break_min_time has elapsed does not
        /// end it: the timer is set to the minimum time, and the flag makes later breaks wait until
        /// that timer reaches zero.
        /// </summary>
        public void OnBreak(int reason=0){
			if(hasCalcGuideProtecctTimer)
			{
				if(mAttackTimer > 0)
				{
					return;
				}
			}
			// With attacktime 2, timer 1.8 and minimum 0.5, elapsed time is 0.2 < 0.5, so the
			// timer becomes 0.5 and the cast keeps running for about 0.5 more scaled time.
			if (mSkillSDesc.skilltype == (int)SkillType.AtkTarget && mSkillSDesc.attacktime - mAttackTimer < mSkillSDesc.guide_skill_break_min_time)
			{
				mAttackTimer = mSkillSDesc.guide_skill_break_min_time;
				hasCalcGuideProtecctTimer = true;
				return;
			}
            // Reports the break to the event queue and the attacker, then drops the multi-target
            // list and resets; these steps run before Reset because it clears SkillID and
            // attacker.
            attacker.EventQueue.LuaCSEID_SKILL_BREAK(mParent.GetNetID(), reason, SkillInstIdx);
			attacker.SendMsg(LuaTextForCS.LuaCSEID_SKILL_BREAK, CSBUCMsgParamSkillBreak.Alloc(SkillID));
            attacker.MultTargetsLogic.ClearMultTargets();
            Reset();
        }
        /// <summary>
        /// Looks up a break check for this skill type in CSGuideSkillBreakProc.funcs and passes it
        /// the current target, which may be null if the ID no longer resolves; skill types with no
        /// entry never break here.
        /// </summary>
        bool CheckTargetState(double delta){
            CheckSkillBreakFunc func = null;
            if(CSGuideSkillBreakProc.funcs.TryGetValue(mSkillSDesc.skilltype, out func)){
                CSBattleUnit tar = attacker.mgr.GetUnitByID(mCurTargetID);
                return func(this, tar);
            }
            return true;
        }
		
        /// <summary>
        /// Per-frame step. The end check runs before any timer changes, so a cast ends on the frame
        /// after its timer drops below zero, only when attacktime is not negative, and only once
        /// every queued delayed hit has landed.
        /// </summary>
        public void OnUpdate(double delta)
        {
			if(!mIsActive)
			{
				return;
			}
            if (mAttackTimer < 0 && mDelayedStages.Count == 0 && mSkillSDesc.attacktime >= 0)
            {
                // These skill types end through OnBreak so the break is reported; Reset still runs
                // afterward for every type, including when OnBreak returned early under its
                // minimum-time guard.
                if (mSkillSDesc.skilltype == (int)SkillType.AtkTarget || mSkillSDesc.skilltype == (int)SkillType.Heal
                    || mSkillSDesc.skilltype == (int)SkillType.AtkGuide || mSkillSDesc.skilltype == (int)SkillType.Dart)
                {
                    OnBreak();
                }
				Reset();
				return;

            }
            if (mSkillSDesc.skilltype == (int)SkillType.Heal)
            {
                mCureReselectTimer += delta;
            }
            if (!CheckTargetState(delta))
            {
				OnBreak();
				return;
            }
            // The attack speed attribute is scaled by 0.0001, so 10000 means normal speed; with
            // 15000 and delta 0.02 the scaled delta is 0.03.
            double attackSpeed = attacker.LuaData.GetUnitAttr((int)UnitAttr.enumUnitAttrAttackSpeedMod);
            attackSpeed *= 0.0001;
            double scaledDelta = delta * attackSpeed;
            mAttackTimer -= scaledDelta;
            // Delayed hits count down with the unscaled delta, so their travel time does not speed
            // up with attack speed, while stage hits and the attack timer use the scaled delta.
            UpdateDelayedStage(delta);
            UpdateSkillStage(scaledDelta);
            // Returns the skill and cage-pet pooled arrays after this update's targeting has used
            // them.
            CSBattleUnitArrayPool.RecycleArrSkill();
            CSBattleUnitArrayPool.RecycleArrCagePet();
        }
		
        /// <summary>
        /// Fires every hit whose scheduled time falls within this frame, which can be several hits
        /// and several stages when delta is large. A stage fires its first hit prepare_time after
        /// the previous hit, then hit_count - 1 more hits hit_interval apart; prepare 200,
        /// hit_count 3 and interval 100 give hits 0.2, 0.3 and 0.4 after the previous stage's last
        /// hit.
        /// </summary>
        bool UpdateSkillStage(double delta){
            if(mStages.Count <= mCurStage){
                return false;
            }
            CSCSkillStageDesc curStage = mStages[mCurStage];
            if(curStage == null){
                return false;
            }
            double stageMaxTime = mStageTimer + delta;
            mStageTimer += delta;
            while(curStage != null){
                int maxHitCount = curStage.hit_count;
                // A hit_count of zero or less still fires one hit.
                if(maxHitCount <= 0){
                    maxHitCount = 1;
                }
                double curStagePrepareTime = curStage.prepare_time * INV1000;
                if(mCurStageHitCount == 0){
                    if(curStagePrepareTime + mLastStageTime <= stageMaxTime)
                    {
                        mLastStageTime += curStagePrepareTime;
                        mCurStageHitCount ++;
                        TriggerStage(curStage);
                    }else{
                        break;
                    }
                }
                // Starts from the hits already fired, so a stage paused part way resumes here on a
                // later frame.
                for( int i = mCurStageHitCount; i <= maxHitCount - 1; i ++){
                    if(mLastStageTime + curStage.hit_interval * INV1000 > stageMaxTime)
                    {
                        break;
                    }else{
                        mLastStageTime += curStage.hit_interval * INV1000;
                        mCurStageHitCount ++;
                        TriggerStage(curStage);
                    }
                }
                if (mCurStageHitCount > maxHitCount - 1)
                {
                    // A stage with effect_num n skips itself and the next n - 1 entries, because
                    // TriggerOneHit applies those entries as its chained effect stages.
                    if (curStage.effect_num > 0)
                    {
                        mCurStage += curStage.effect_num; //continuing effect
                    }
                    else
                    {
                        mCurStage += 1;
                    }
                    if (mCurStage < mStages.Count)
                    {
                        curStage = mStages[mCurStage];
                    }
                    else
                    {
                        curStage = null;
                    }
                    mCurStageHitCount = 0;
                }else{
                    break;
                }
            }
            return curStage != null; 
        }
		
        /// <summary>
        /// Counts down each queued hit and fires it when its time reaches zero. The loop runs
        /// backward so that RemoveAt does not skip the entry after a removed one.
        /// </summary>
        void UpdateDelayedStage(double delta){
            for(int i = mDelayedStages.Count-1;i >= 0;i--)
            {
                DelayedStage delayed = mDelayedStages[i];

                if (delayed == null)
                {
                    mDelayedStages.RemoveAt(i);
                    continue;
                }
                
                delayed.time -= delta;
                if(delayed.time <= 0)
                {
					TriggerOneHit(delayed.stage);
                    mDelayedStages.RemoveAt(i);
                }
			}
		}
        /// <summary>
        /// A positive combo_window_start marks the skill as a combo skill.
        /// </summary>
        public bool InComboSkill()
        {
            return mSkillSDesc.combo_window_start > 0;
        }
        /// <summary>
        /// True only strictly between combo_window_start and combo_window_stop of elapsed time,
        /// which is attacktime minus the remaining timer; with attacktime 2, timer 1.4, start 0.5
        /// and stop 1.0, elapsed 0.6 is inside.
        /// </summary>
        public bool InComboWindow()
        {
            double temp = mSkillSDesc.attacktime - mAttackTimer;
            bool ret = temp > mSkillSDesc.combo_window_start && temp < mSkillSDesc.combo_window_stop;
            return ret;
        }

        /// <summary>
        /// Returns the point recorded when a type 2 delayed stage with this stage ID was queued. An
        /// attackCount of -1 matches the first queued entry for the stage whatever its hit;
        /// otherwise the hit count must match too. With no match, or if the scan throws (for
        /// instance on a null entry), the cast's target point is returned.
        /// </summary>
        public CSPoint2D GetDelayStagetRecordPOint(int stageID,int attackCount)
        {            
            try
            {
                for (int i = 0; i < mDelayedStages.Count; i++)
                {
                    if (mDelayedStages[i].stage.id == stageID && mDelayedStages[i].curAttackCount == attackCount)
                    {
                        return mDelayedStages[i].recordPoint;
                    }
                    if (mDelayedStages[i].stage.id == stageID && attackCount == -1)
                    {
                        return mDelayedStages[i].recordPoint;
                    }
                }
            }
            catch (Exception)
            {
                return mTargetPos;
            }
            return mTargetPos;
        }
		
        /// <summary>
        /// Dispatches one fired hit of a stage by stage_type: types 1 and 2 are queued as delayed
        /// hits, type 3 spawns a bullet, and any other type hits at once through TriggerOneHit.
        /// </summary>
        void TriggerStage(CSCSkillStageDesc stage){
			if(!mIsActive)
			{
				return;
			}
            if (stage.stage_type == 1 || stage.stage_type == 2)//delay stage
            {
                // The delay defaults to 1; when stage_param1 is positive it acts as a speed, so a
                // distance of 10 with stage_param1 5 gives a delay of 2.
                double hitTime = 1;
                if (stage.stage_param1 > 0)
                {
                    CSPoint2D attackerPos = attacker.GetCurPos();
                   double dis = CSPoint2D.Distance(attackerPos, mTargetPos);
                    hitTime = dis / stage.stage_param1;
                }
                DelayedStage delayedStage = new DelayedStage();
                delayedStage.stage = stage;
                delayedStage.time = hitTime;
                // Type 2 resolves its aim point now and stores it with the current hit count, so a
                // later hit can land where the target was when this one was queued.
                if (delayedStage.stage.stage_type == 2)
                {
                    CSPoint2D targetPos = mTargetPos;
                    CSPoint2D dir = mTargetPos - attacker.GetCurPos();
                    CSBattleUnit target = attacker.mgr.GetUnitByID(mCurTargetID);
                    if (stage.targeting_method > 0)
                    {
                        target = CSSkillTargetProc.GetBaseTargetAndPoint(stage.target_filter, stage.target_filter_and,stage.target_filter2, stage.targeting_method,
                            attacker, stage.targeting_method_param1, stage.targeting_method_param2,stage.targeting_method_param3,stage.targeting_method_param4,SkillID, ref targetPos, ref dir);
                    }
                    delayedStage.recordPoint = targetPos;
                    delayedStage.curAttackCount = mCurStageHitCount;
                }
                mDelayedStages.Add(delayedStage);
            }
            else if (stage.stage_type == 3)
            {
                CSPoint2D targetPos = mTargetPos;
                CSPoint2D dir = mTargetPos - attacker.GetCurPos();
                CSBattleUnit target = attacker.mgr.GetUnitByID(mCurTargetID);
                if (stage.targeting_method > 0)
                {
                    target = CSSkillTargetProc.GetBaseTargetAndPoint(stage.target_filter, stage.target_filter_and, stage.target_filter2, stage.targeting_method,
                        attacker, stage.targeting_method_param1, stage.targeting_method_param2,stage.targeting_method_param3,stage.targeting_method_param4,SkillID, ref targetPos, ref dir);
                }
                // The resolved point replaces the cast's target point, so later stages and hits of
                // this cast aim there too.
                this.mTargetPos = targetPos;
                
                CSBulletInst bullet = attacker.BulletCtrl.AllocBullet();
                bullet.pos = attacker.GetCurPos();
                bullet.flyDir = targetPos - bullet.pos;
                // If the target point is the attacker's own position the direction is zero, so the
                // bullet flies along the attacker's current facing instead of turning it.
                if(bullet.flyDir.x == 0 && bullet.flyDir.y == 0)
                {
                    bullet.flyDir = attacker.Movement.curDir;
                }else{
                    attacker.Movement.LookAt(targetPos);
                }
                bullet.flyDir.Normalize();
                CSSkillTargetProc.TargetFilterToFilterInCellPartition(stage.target_filter, attacker.teamIdx, out bullet.teamFilter, out bullet.unitFilter);
                SkillInstParam instParam = new SkillInstParam();
                instParam.SkillID = SkillID;
                instParam.SkillInstIdx = SkillInstIdx;
                instParam.targetPos = targetPos;
                bullet.radius = 0.5;
                // stage_param2 divided by 1000 is the bullet's lifetime, defaulting to 5 when not
                // positive; stage_param1 is its speed.
                bullet.flyTimer = stage.stage_param2 / 1000.0;
                if (bullet.flyTimer <= 0)
                {
                    bullet.flyTimer = 5;
                }
                bullet.flySpeed = stage.stage_param1;
                if (target != null && (target.unitFilter & 32) > 0)
                {
                    CSCUnitCDesc uDesc = CSCGameDB.GetInstance().GetUnitCDesc(target.GetResID());
                    lastBulletFlyHeight = uDesc.fly_height;
                }
                else
                {
                    lastBulletFlyHeight = 0;
                }
                bullet.flyHeight = 0;
                // When the skill's target filter has bit 32 set, the height speed spreads
                // lastBulletFlyHeight over the flight: distance 8 at speed 4 takes 2 time units,
                // so a height of 3 rises at 1.5 per unit; a zero flight time gives 0.
                if((mSkillSDesc.target_filter & 32) > 0){
                    double dis = targetPos.Distance(bullet.pos);
                    double flyTime = dis / bullet.flySpeed;
                    bullet.flyHeightSpeed = flyTime > 0 ? lastBulletFlyHeight / (flyTime) : 0;
                }else{
                    bullet.flyHeightSpeed = 0;
                }
				            

                bullet.skillStage = stage;
                // Stage id plus hit count times 1000; stage 120301 on its second hit gives 122301,
                // so the hits of one stage get distinct IDs.
                bullet.uniqID = stage.id + mCurStageHitCount * 1000;

				bullet.skillHitParam = instParam;
            }
            else
            {
				TriggerOneHit(stage);
            }
        }
       


        /// <summary>
        /// Resolves targets for one hit of a stage and applies it, then applies the stage's chained
        /// effect stages to each target and reports the hit. targets starts as a one-slot empty
        /// array, so when no branch fills it targetCount stays 0 and only the final event is
        /// raised.
        /// </summary>
        void TriggerOneHit(CSCSkillStageDesc stage)
        {
            CSBattleUnit[] targets = new CSBattleUnit[1];
            int targetCount = 0;
            var mgr = attacker.mgr;
            var attackerT = attacker;            
            if (attackerT == null) return;
            CSBattleUnit target = mgr.GetUnitByID(mCurTargetID);
            CSPoint2D targetPos = mTargetPos;
            CSPoint2D dir = mTargetPos - attacker.GetCurPos();
            // A skill whose targeting_method is 1 aims along the attacker's facing instead of
            // toward the target point.
            if (mSkillSDesc.targeting_method == 1) //front sector
            {
                dir = attacker.GetCurDir();
            }
            // A type 1 delayed hit aims at where the target is now, not where it was when the hit
            // was queued.
            if(stage.stage_type == 1 && target != null){
                targetPos = target.GetCurPos();
            }
            // Type 2 stages skip re-targeting here because their point was resolved when they were
            // queued.
            if(stage.targeting_method != 0 && stage.stage_type != 2){
                target = CSSkillTargetProc.GetBaseTargetAndPoint(stage.target_filter, stage.target_filter_and,stage.target_filter2, stage.targeting_method,
                    attacker, stage.targeting_method_param1, stage.targeting_method_param2,stage.targeting_method_param3,stage.targeting_method_param4,SkillID, ref targetPos, ref dir);
            }
			// Multi-target methods take the attacker's stored multi-target list instead of
			// searching around one target.
			if(stage.targeting_method == CSSTargetingMethod.SelectTargetMult)
            {
                targets = attacker.MultTargetsLogic.GetMultTargetsArray();
                targetCount = targets.Length;
            }else if(stage.targeting_method == CSSTargetingMethod.SelectTargetForAttackerCagePetCircle)
            {
                if(stage.range_type == 0)
                {
                    targets = attacker.MultTargetsLogic.GetMultTargetsArray();
                    targetCount = targets.Length;
                }else{
                    // count self multi target.
                    targets = attacker.MultTargetsLogic.GetMultTargetsArray();
                    // With a range, searches around each stored target and merges the results,
                    // dropping units already in the list through a linear scan, so a unit near two
                    // stored targets is hit only once.
                    List<CSBattleUnit> list = new List<CSBattleUnit>();
                    int count = 0;
                    for(int j = 0; j < targets.Length; j++)
                    {
                        CSPoint2D targetCurPos = targets[j].GetCurPos();
                        int targetsCount = 0;
                        CSBattleUnit[] selfTargets = CSSkillTargetProc.FindTargetBySkillWithStage(out targetsCount, stage, attacker, targets[j],targets[j].GetCurPos(), new CSPoint2D());
                        for(int i = 0; i < targetsCount; i ++){
                            bool exit = false;
                            for(int k = 0; k < count; k++){
                                if(list[k] == selfTargets[i]){
                                    exit = true;
                                    break;
                                }
                            }
                            if(!exit)
                            {
                                list.Add(selfTargets[i]);
                                count ++;
                            }
                        }
                    }
                    targetCount = count;
                    targets = list.ToArray();
                }
              
            }else if(target != null){
                // Otherwise the stage searches around the main target; with a null target and a
                // single-target method nothing is hit.
                targets = CSSkillTargetProc.FindTargetBySkillWithStage(out targetCount, stage, attacker, target, targetPos, dir);
            }
            int maxEffect = stage.effect_num;
            for(int i = 0; i < targetCount; i++)
            {
                var t = targets[i];
                // Hits stop once the instance is no longer active, though the stage event is still
                // raised for the remaining entries.
                if (t!=null&&mIsActive)
                {
                    SkillInstParam param = new SkillInstParam();
                    param.SkillID = SkillID;
                    param.SkillInstIdx = SkillInstIdx;
                    param.targetPos = mTargetPos;
                    // This targeting method hits at the point that a type 2 delayed stage with the
                    // same ID recorded, falling back to the cast's target point.
                    if (stage.targeting_method == CSSTargetingMethod.SelectTargetForAttackerSkillHitPoint)
                    {
                        CSPoint2D recordTargetPos = GetDelayStagetRecordPOint(stage.id,-1);
                        CSSkillProc.Hit(param, attacker, t, stage, recordTargetPos);
                    }
                    else
                    {
                        CSSkillProc.Hit(param, attacker, t, stage, targetPos);
                    }                    
                }
                attacker.EventQueue.LuaCSEID_SKILL_STAGE_DEC(attacker.netID, targetPos.x, targetPos.y, stage.id, 0);
                // Chained effect stages have IDs stage.id + 1 through stage.id + effect_num - 1;
                // with effect_num 3 on stage 120301 they are 120302 and 120303, the same entries
                // that UpdateSkillStage skips.
                for(int costEffect = 2; costEffect <= maxEffect; costEffect ++)
                {
                    int id = stage.id + (costEffect - 1);
                    var effectStage = attacker.mgr.GetSkillStageDescFromPlayerDBModifier(attacker.playerIdx, id);
                    if(effectStage != null&&mIsActive)
                    {
                        // An effect stage with its own, different targeting method runs as a full
                        // hit with its own target search, once per target of this stage; otherwise
                        // it is applied to the same target t.
                        if(effectStage.targeting_method != 0 && effectStage.targeting_method != stage.targeting_method){
                            TriggerOneHit(effectStage);
                        }else{
                            SkillInstParam param = new SkillInstParam();
                            param.SkillID = SkillID;
                            param.SkillInstIdx = SkillInstIdx;
                            param.targetPos = mTargetPos;
                            if (effectStage.targeting_method == CSSTargetingMethod.SelectTargetForAttackerSkillHitPoint)
                            {
                                CSPoint2D recordTargetPos = GetDelayStagetRecordPOint(effectStage.id,-1);
                                CSSkillProc.Hit(param, attacker, t, effectStage, recordTargetPos);
                            }
                            else
                            {
                                CSSkillProc.Hit(param, attacker, t, effectStage, targetPos);
                            }
                            attacker.EventQueue.LuaCSEID_SKILL_STAGE_DEC(attacker.netID, targetPos.x, targetPos.y, stage.id, 0);
                        }
                    }
                }
            }
            // Reports the hit's point and every target found, even when none were.
            attacker.EventQueue.LuaCSEID_ATTACK_STAGE(targetPos.x, targetPos.y, targets, targetCount, SkillInstIdx);
        }

        public int GetSkillID()
        {
            return SkillID;
        }
        
        public int GetAttackerPlayerIdx()
        {
            return mAttackerPlayerIdx;
        }

        public CSCSkillStageDesc GetCurrStage()
        {
            if(mCurStage < 0 || mCurStage >= mStages.Count){
                return null;
            }
            return mStages[mCurStage];
        }

        public int GetTargetID()
        {
            return mCurTargetID;
        }
        public void SetTargetID(int id)
        {
            mCurTargetID = id;
        }


        public bool IsActive(){
			return mIsActive;
        }

                

		/// <summary>
		/// Hits queued by type 1 and 2 stages, counted down by UpdateDelayedStage with unscaled
		/// time and cleared by Reset.
		/// </summary>
		private List<DelayedStage> mDelayedStages = new List<DelayedStage>();
        /// <summary>
        /// One queued hit: its remaining time, the stage to fire, and for type 2 the point and hit
        /// count recorded when it was queued.
        /// </summary>
        class DelayedStage{
            public double time;
            public int curAttackCount;
            public CSCSkillStageDesc stage;
            public CSBattleUnit target;
            public CSPoint2D recordPoint;
        }
        
        private CSBattleUnit mParent;
    }
}
