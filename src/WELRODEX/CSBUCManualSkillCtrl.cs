/*
 * Tracks whether the owning battle unit's manual skill may be cast, and passes the player's cast
 * request on to the unit. Init caches the unit's skill pool, its manual skill ID and that skill's
 * descriptor. Each Update counts down any pending cast delay, recomputes readiness through
 * PlayerManualSkillReadyCheck and writes it to the unit's Lua blackboard. A player cast message,
 * acted on at once or after its delay, sets mCanCastManualSkill. That flag stays set until the
 * unit reports the skill released through OnMessage, or until the ready window runs out. Before
 * Init the skill ID is 0, so Update does nothing.
 */
using System;

namespace WELRODEX
{
    public class CSBUCManualSkillCtrl : CSBUCBase
    {
        private bool mCanCastManualSkill;//给单位发是否可以释放手动技能消息
        private bool mPlayerManualSkillReady;//技能是否可以释放的满足了基本条件
        private CSSkillInstPool mSkillInstPool;
        /// <summary>
        /// Seconds left before a delayed player cast request takes effect; 0 means none is pending.
        /// </summary>
        private double mDelayTime;
        /// <summary>
        /// Seconds left in the window in which mCanCastManualSkill may stay true; it is set to
        /// MAX_MANUAL_SKILL_READY_TIME when the player casts.
        /// </summary>
        private double mManualSkillReadyTime;
        private int mManualSkillID;//单位手动技能ID
        private CSCSkillSDesc mSkillSDesc;
        private CSBattleUnit ownerAsBattleUnit;
        public CSBUCManualSkillCtrl()
        {
        }

        /// <summary>
        /// Requires owner to be a CSBattleUnit, because the as-cast gives null otherwise and the
        /// next line dereferences it. A null descriptor later makes every readiness check return
        /// false.
        /// </summary>
        override internal void Init(CSBattleObj owner)
        {
            base.Init(owner);
            ownerAsBattleUnit = owner as CSBattleUnit;
            mSkillInstPool = ownerAsBattleUnit.SkillInstPool;
            mManualSkillID = mSkillInstPool.GetManualSkillID();
            mSkillSDesc = owner.mgr.GetSkillSDescFromPlayerDBModifier(owner.playerIdx, mManualSkillID);
        }
        //玩家是否能释放技能
        public bool PlayerManualSkillReady()
        {
            return mPlayerManualSkillReady;
        }
        /// <summary>
        /// Checks in this order. No descriptor, or silenced, gives false. The enemy-in-sight
        /// trigger with cooldown over and an enemy met gives true, with no range check. Otherwise
        /// it needs cooldown over, a target within attack range, and a living unit picked by the
        /// skill's own targeting rules that the pool accepts.
        /// </summary>
        public bool PlayerManualSkillReadyCheck(){
            CSBattleUnitArrayPool.RecycleArrSkill();
            
            if (mSkillSDesc == null)
            {
                return false;
            }
            if (owner.LuaData.HasSimpleState(CSBUFunctionDefine.CS_BUFUNC_STATE_SILENT_NO_MAGIC))
            {
                return false;
            }
            // CS_BUDESCRIBE_TRIGGER_ENEMY_ENTER_SIGHT 取值14
            //OnEnemyInSight （敌方进入视野）特殊处理, 单位在战斗状态下,并发现有敌方的情况下,就可以释放
            if (mSkillInstPool.GetManualSkillCD() <= 0 
            && mSkillSDesc.trigger_event == CSDefine.CS_BUDESCRIBE_TRIGGER_ENEMY_ENTER_SIGHT
            && ownerAsBattleUnit.TargetLogic.HasMeetEnemy())
            {
                return true;
            }
            CSBattleUnit targetUnit = ownerAsBattleUnit.TargetLogic.GetTarget();
            // With no current target this is true and the check fails, except for skills with the
            // ally-manual-spell trigger.
            bool distanceTooFarAway = (mSkillSDesc.trigger_event != CSDefine.CS_BUDESCRIBE_TRIGGER_ALLY_MANUAL_SPELL) 
                        && (targetUnit == null);
            if (targetUnit != null)
            {
                // Compares squared distances. Example: range 3 and a target exactly 3 away gives 9
                // >= 9, so standing exactly at range counts as too far.
                double targetAttackRange = owner.LuaData.GetUnitAttr(CSBUFunctionDefine.CS_BUFUNC_BTL_PROP_ATTACK_RANGE);
                distanceTooFarAway = (targetUnit.GetCurPos().DistanceSqr(owner.GetCurPos()) >= (targetAttackRange * targetAttackRange));
            }

            if (mSkillInstPool.GetManualSkillCD() > 0
                || distanceTooFarAway
                )
            {
                return false;
            }
            // Out-parameters required by GetBaseTargetAndPoint; only the returned unit is used
            // here.
            CSPoint2D tmpTargetPos = new CSPoint2D();
            CSPoint2D tmpUnitCurPos = new CSPoint2D();
            var tmpFilteredUnit = CSSkillTargetProc.GetBaseTargetAndPoint(
                                mSkillSDesc.target_filter, mSkillSDesc.target_filter_and,
                                mSkillSDesc.target_filter2, mSkillSDesc.targeting_method,
                                ownerAsBattleUnit, mSkillSDesc.targeting_method_param1,
                                mSkillSDesc.targeting_method_param2, mSkillSDesc.targeting_method_param3, mSkillSDesc.targeting_method_param4,
                                mSkillSDesc.id, ref tmpTargetPos, ref tmpUnitCurPos);

            if (tmpFilteredUnit != null && !tmpFilteredUnit.LuaData.HasState(CSBUFunctionDefine.CS_BUFUNC_STATE_DEAD)
                    && mSkillInstPool.CanCastThisSkill(mSkillSDesc, tmpFilteredUnit, true))
            {
                return true;
            }
            return false;
        }

        public bool UnitManualSkillReady()
        {
            return mCanCastManualSkill;
        }

        /// <summary>
        /// Ignores the request unless the skill is ready and not already armed, so repeated
        /// requests do not restart the window.
        /// </summary>
        private void OnPlayerCastManualSkill()
        {
            if (!mPlayerManualSkillReady || mCanCastManualSkill)
            {
                return;
            }
            mCanCastManualSkill = true;
            // Update counts this down and clears the flag if the unit has not cast by then.
            mManualSkillReadyTime = CSDefine.MAX_MANUAL_SKILL_READY_TIME;
            if (mSkillSDesc == null)
            {
                return;
            }
            // Interrupts every running skill in the pool unless the descriptor sets
            // not_break_other_skill.
            if (mSkillSDesc.not_break_other_skill == 0)
            {
                mSkillInstPool.BreakAll();
            }
        }
        /// <summary>
        /// Acts only on the player-cast message addressed to this unit's resID. A positive delay is
        /// stored for Update to count down, replacing any pending one. Zero or a negative delay
        /// casts at once.
        /// </summary>
        public void OnMessagePlayerCastUnitSkill(int msg, int resID, double delay_time)
        {
            if (msg == CSBattleMsgDefine.CS_BATTLE_MSG_PLAYER_CAST_UNIT_SKILL
                && owner.resID == resID)
            {
                if (delay_time > 0)
                {
                    mDelayTime = delay_time;
                }
                else
                {
                    OnPlayerCastManualSkill();
                }
            }
        }

        private void OnUnitCastManualSkill()
        {
            mCanCastManualSkill = false;
        }

        override internal void OnMessage(int msg, System.Object param)
        {
            if (msg == CSBattleMsgDefine.CS_BATTLE_MSG_UNIT_MANUAL_SKILL_RELEASE)
            {//手动技能被释放之后发的消息
                OnUnitCastManualSkill();
            }

        }

        /// <summary>
        /// A delayed request that falls due this frame is judged against last frame's
        /// mPlayerManualSkillReady, because readiness is refreshed only after it. The value is then
        /// written to the blackboard as 1 or 0, and after that the ready window is counted down.
        /// </summary>
        override internal void Update(double deltaTime)
        {
            if (mManualSkillID == 0)
            {
                return;
            }
            if (mDelayTime > 0)
            {
                mDelayTime -= deltaTime;
                if (mDelayTime <= 0)
                {
                    OnPlayerCastManualSkill();
                    // Clears the negative remainder left by the subtraction.
                    mDelayTime = 0;
                }
            }
            mPlayerManualSkillReady = PlayerManualSkillReadyCheck();
            owner.LuaData.SetShareValue(
                CSBUFunctionDefine.CS_BUFUNC_SHARE_BLACKBOARD_INDEX_PLAYER_MANUAL_SKILL_FADE_IN,
                mPlayerManualSkillReady ? 1 : 0);
            if (mManualSkillReadyTime > 0) {
                mManualSkillReadyTime -= deltaTime;
                if (mManualSkillReadyTime <= 0) {
                    //如果一直处于可以按下的状态，则cd 结束后 ，如果不按下， mCanCastManualSkill会一直是true， 下次满足条件可以释放的时候，此条判断必然一帧成功，等同于自动技能了，因此此处将其重置，可以的话，设计应该不是这样的
                    mCanCastManualSkill = false; 
                }
            }
        }
    }
}
