/*
 * Holds a static table that maps skill break types to check functions. Each check takes a running
 * skill instance and its current target, and returns true while the guided skill's conditions
 * still hold and false once one of them fails. Three of the checks follow one path: attacker not
 * stunned, target team and unit bits matched against masks from
 * CSSkillTargetProc.TargetFilterToFilterInCellPartition, the CSSkillTargetProc selectability and
 * second-filter tests, then a range test with tolerance and unit radii. The cure check adds an HP
 * test and a periodic reselection, the multi-target check looks only at the attacker's
 * multi-target list, and both write state back into the skill instance.
 */
using System;
using System.Collections.Generic;

namespace WELRODEX
{
    class CSGuideSkillBreakProc
    {
        /// <summary>
        /// Runs once before funcs is first used, so the table is filled before any lookup;
        /// Dictionary.Add throws if two break types share the same int value.
        /// </summary>
        static CSGuideSkillBreakProc()
        {
             Dictionary<int, CheckSkillBreakFunc> funcs = new Dictionary<int, CheckSkillBreakFunc>();
             funcs.Add((int)SKILL_BREAK_TYPE.SBT_GUIDE, CheckFuncGuide);
             funcs.Add((int)SKILL_BREAK_TYPE.SBT_GUIDE_HERAL, CheckFuncGuideCure);
             funcs.Add((int)SKILL_BREAK_TYPE.SBT_MULTGUIDE, CheckFuncMultGuide);
             funcs.Add((int)SKILL_BREAK_TYPE.SBT_SHOOT_READY, CheckFuncShootGuide);
            CSGuideSkillBreakProc.funcs = funcs;
        }

        /// <summary>
        /// Keyed by the int value of SKILL_BREAK_TYPE; only the four break types added in the
        /// static constructor have entries.
        /// </summary>
        public static Dictionary<int, CheckSkillBreakFunc> funcs;
        
        /// <summary>
        /// Checks a guided skill against a single target and returns false at the first failed
        /// test: stunned attacker, team or unit mask mismatch, unselectable target, second-filter
        /// rejection, out of range, or invisible or not targetable.
        /// </summary>
        static private bool CheckFuncGuide(CSBUCSkillInst skillInst , CSBattleUnit targetObj)
        {
            // A skill that already has a real bullet passes at once, even with a null target or a
            // stunned attacker.
            if (skillInst.hasRealBullet)
                return true;

            if (targetObj == null)
                return false;

            if (skillInst.attacker.StateCtrl.HasSimpleState((int)STATE_TYPE.STATE_TYPE_STUN))
                return false;

            int teamFilter = 0,unitFilter = 0;
            // The caster's team comes from its CA_IS_REVERT attribute, while the target's team
            // comes from its teamIdx field.
            int teamIdx = (int)skillInst.attacker.AttrContainer.GetVal((int)CSBUC_ATTR.CA_IS_REVERT);
            int targetTeamIdx = targetObj.teamIdx;
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(skillInst.mSkillSDesc.target_filter, teamIdx, out teamFilter, out unitFilter);

            // Team and unit tests are bitwise: the target fails unless it shares at least one bit
            // with each mask.
            if ((targetTeamIdx & teamFilter) == 0)
            {
                return false;
            }

            if ((targetObj.unitFilter & unitFilter) == 0
                || (!CSSkillTargetProc.TargetSelectable(targetObj))
                || (!CSSkillTargetProc.SkillSelectable(skillInst.attacker, targetObj))
                || (!CSSkillTargetProc.TargetFilterAgainWithParamAttacker(skillInst.attacker , targetObj , skillInst.mSkillSDesc.target_filter2)))
                return false;

            //range
            CSPoint2D targetPosition = targetObj.GetCurPos();
            CSPoint2D casterPosition = skillInst.attacker.GetCurPos();
            CSCTestConf testConf = CSCGameDB.GetInstance().GetTestConf();
            // Worked example: range 10, tolerance 0.1, caster group radius 1 and target group
            // radius 2 give 10 * 1.1 + 1 + 2 = 14.
            double breakRange = skillInst.mSkillSDesc.range * (1 + testConf.default_skill_tolerant) +
                skillInst.attacker.AttrContainer.GetVal((int)CSBUC_ATTR.CA_GROUP_UNIT_RADIUS) +
                targetObj.AttrContainer.GetVal((int)CSBUC_ATTR.CA_GROUP_UNIT_RADIUS);
            // Bullet-range attackers also get their bullet radius added, so 14 becomes 15 with a
            // bullet radius of 1.
            if (skillInst.attacker.skillRangeType == (int)SKILL_RANGE_TYPE.SRT_BUC_RANGE)
            {
                breakRange += skillInst.attacker.AttrContainer.GetVal((int)CSBUC_ATTR.CA_BULLET_RADIUS);
            }
            // Squared values are compared so no square root is needed; with breakRange 14, a
            // squared distance of 200 exceeds 196 and fails, while exactly 196 still passes.
            if (breakRange * breakRange < CSPoint2D.DistanceSqr(casterPosition, targetPosition))
            {
                return false;
            }

            // Even in range, a target with a non-zero CA_INVISIBLE value or in the not-targetable
            // state fails.
            return (targetObj.AttrContainer.GetVal((int)CSBUC_ATTR.CA_INVISIBLE) == 0) && (!targetObj.StateCtrl.HasSimpleState((int)STATE_TYPE.STATE_TYPE_NOT_TARGET_ABLE));
        }

        /// <summary>
        /// Checks a healing guide; unlike CheckFuncGuide there is no real-bullet shortcut at the
        /// start, so a null target or stunned attacker always fails here.
        /// </summary>
        static private bool CheckFuncGuideCure(CSBUCSkillInst skillInst, CSBattleUnit targetObj)
        {
            if (targetObj == null)
                return false;

            if (skillInst.attacker.StateCtrl.HasSimpleState((int)STATE_TYPE.STATE_TYPE_STUN))
                return false;

            int teamIdx = (int)skillInst.attacker.AttrContainer.GetVal((int)CSBUC_ATTR.CA_IS_REVERT);
            // The target's team here comes from its CA_IS_REVERT attribute, not from its teamIdx
            // field as in CheckFuncGuide.
            int targetTeamIdx = (int)targetObj.AttrContainer.GetVal((int)CSBUC_ATTR.CA_IS_REVERT);
            int teamFilter = 0, unitFilter = 0;
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(skillInst.mSkillSDesc.target_filter, (int)skillInst.attacker.AttrContainer.GetVal((int)CSBUC_ATTR.CA_IS_REVERT), out teamFilter, out unitFilter);

            if ((targetTeamIdx & teamFilter) == 0)
            {
                return false;
            }

            if ((targetObj.unitFilter & unitFilter) == 0 || (!CSSkillTargetProc.TargetSelectable(targetObj)) || (!CSSkillTargetProc.SkillSelectable(skillInst.attacker, targetObj)) ||
            (!CSSkillTargetProc.TargetFilterAgainWithParamAttacker(skillInst.attacker, targetObj, skillInst.mSkillSDesc.target_filter2)))
                return false;

            CSPoint2D casterPosition = skillInst.attacker.GetCurPos();
            CSPoint2D targetPosition = targetObj.GetCurPos();


            CSAttrContainer targetContainer = targetObj.AttrContainer;

            //hp
            double distSqr = CSPoint2D.DistanceSqr(casterPosition, targetPosition);
            CSCTestConf testConf = CSCGameDB.GetInstance().GetTestConf();
            double breakRange = skillInst.mSkillSDesc.range * (1 + testConf.default_skill_tolerant) +
                skillInst.attacker.AttrContainer.GetVal((int)CSBUC_ATTR.CA_GROUP_UNIT_RADIUS) +
                targetObj.AttrContainer.GetVal((int)CSBUC_ATTR.CA_GROUP_UNIT_RADIUS);
            if (skillInst.attacker.skillRangeType == (int)SKILL_RANGE_TYPE.SRT_BUC_RANGE)
            {
                breakRange += skillInst.attacker.AttrContainer.GetVal((int)CSBUC_ATTR.CA_BULLET_RADIUS);
            }

            // Fails when the target's HP is at or above its max HP, so a fully healed target ends
            // the cure (e.g. 100 of 100). The CheckFuncGuide call then repeats its own team,
            // filter, range and visibility checks, and passes at once when the skill has a real
            // bullet.
            if ((targetContainer.GetVal((int)CSBUC_ATTR.CA_HP) >= targetContainer.GetVal((int)CSBUC_ATTR.CA_MAX_HP)) || distSqr > breakRange * breakRange || (!CheckFuncGuide(skillInst, targetObj)))
                return false;

            //rethink
            if(skillInst.mCureReselectTick > 0 && skillInst.mCureReselectTimer > skillInst.mCureReselectTick)
            {
                // Reached only when the reselect tick is positive and the timer has passed it;
                // zeroing the tick makes later calls skip this block until a positive tick is set
                // again.
                skillInst.mCureReselectTick = 0;
                CSPoint2D basePos = new CSPoint2D();
                CSPoint2D dir = new CSPoint2D();
                
                // Runs the skill's own targeting method from scratch; basePos and dir are only
                // output buffers, and this check does not use them afterwards.
                CSBattleUnit baseTarget = CSSkillTargetProc.GetBaseTargetAndPoint(skillInst.mSkillSDesc.target_filter , skillInst.mSkillSDesc.target_filter_and ,   skillInst.mSkillSDesc.target_filter2 , skillInst.mSkillSDesc.targeting_method, skillInst.attacker, skillInst.mSkillSDesc.targeting_method_param1, skillInst.mSkillSDesc.targeting_method_param2, skillInst.mSkillSDesc.targeting_method_param3, skillInst.mSkillSDesc.targeting_method_param4 , skillInst.mSkillSDesc.id , ref basePos , ref dir);
                // If targeting now picks a different unit, compared by netID, the cure fails so it
                // can move on; a null pick keeps the current target.
                if(baseTarget != null && baseTarget.netID != targetObj.netID)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Checks a multi-target guide using only the attacker's multi-target list; targetObj is
        /// tested only for null. Trace: an empty list before any targets were ever seen passes, an
        /// empty list after targets were seen fails, and a non-empty list passes only if one entry
        /// is non-null, visible and not in the not-targetable state.
        /// </summary>
        static private bool CheckFuncMultGuide(CSBUCSkillInst skillInst, CSBattleUnit targetObj)
        {
            if (targetObj == null)
                return false;

            if (skillInst.attacker.StateCtrl.HasSimpleState((int)STATE_TYPE.STATE_TYPE_STUN))
                return false;

            // The list is read again from the attacker's multi-target logic on every call.
            List<CSBattleUnit> mult_targets = skillInst.attacker.MultTargetsLogic.GetMultTargets();
            if(mult_targets.Count <= 0 && skillInst.hasGetMultTargetBefore)
            {
                return false;
            }

            if(mult_targets.Count > 0)
            {
                // Remembers that targets existed, so a later empty list counts as all targets
                // lost.
                skillInst.hasGetMultTargetBefore = true;
            }
            for (int i = 0; i < mult_targets.Count; i++)
            {
                if(mult_targets[i] != null && ((int)mult_targets[i].AttrContainer.GetVal((int)CSBUC_ATTR.CA_INVISIBLE) == 0) && (!mult_targets[i].StateCtrl.HasSimpleState((int)STATE_TYPE.STATE_TYPE_NOT_TARGET_ABLE)))
                {
                    return true;
                }
            }
            // The flag can still be false here only when the list was empty, which gives the skill
            // a pass until its first targets appear.
            if(!skillInst.hasGetMultTargetBefore)
                return true;

            return false;
        }

        /// <summary>
        /// Same checks as CheckFuncGuide, preceded by a bullet test: an attacker whose normal
        /// bullet count is exactly zero fails, even if the skill already has a real bullet.
        /// </summary>
        static private bool CheckFuncShootGuide(CSBUCSkillInst skillInst, CSBattleUnit targetObj)
        {
            int bulletNum = skillInst.attacker.LuaData.GetHeroBulletNum((int)HERO_BULLET_TYPE.HBT_NORMAL);
            if (bulletNum == 0)
                return false;

            

            if (skillInst.hasRealBullet)
                return true;

            if (targetObj == null)
                return false;

            if (skillInst.attacker.StateCtrl.HasSimpleState((int)STATE_TYPE.STATE_TYPE_STUN))
                return false;

            int teamFilter = 0, unitFilter = 0;
            int teamIdx = (int)skillInst.attacker.AttrContainer.GetVal((int)CSBUC_ATTR.CA_IS_REVERT);
            int targetTeamIdx = targetObj.teamIdx;
            CSSkillTargetProc.TargetFilterToFilterInCellPartition(skillInst.mSkillSDesc.target_filter, teamIdx, out teamFilter, out unitFilter);

            if ((targetTeamIdx & teamFilter) == 0)
            {
                return false;
            }

            if ((targetObj.unitFilter & unitFilter) == 0
                || (!CSSkillTargetProc.TargetSelectable(targetObj))
                || (!CSSkillTargetProc.SkillSelectable(skillInst.attacker, targetObj))
                || (!CSSkillTargetProc.TargetFilterAgainWithParamAttacker(skillInst.attacker, targetObj, skillInst.mSkillSDesc.target_filter2)))
            {
               
                return false;
            }

            //range
            CSPoint2D targetPosition = targetObj.GetCurPos();
            CSPoint2D casterPosition = skillInst.attacker.GetCurPos();
            CSCTestConf testConf = CSCGameDB.GetInstance().GetTestConf();
            // Same break range as CheckFuncGuide: skill range widened by the test-config
            // tolerance, plus both units' group radii, plus the bullet radius for bullet-range
            // attackers.
            double breakRange = skillInst.mSkillSDesc.range * (1 + testConf.default_skill_tolerant) +
                skillInst.attacker.AttrContainer.GetVal((int)CSBUC_ATTR.CA_GROUP_UNIT_RADIUS) +
                targetObj.AttrContainer.GetVal((int)CSBUC_ATTR.CA_GROUP_UNIT_RADIUS);
            if (skillInst.attacker.skillRangeType == (int)SKILL_RANGE_TYPE.SRT_BUC_RANGE)
            {
                breakRange += skillInst.attacker.AttrContainer.GetVal((int)CSBUC_ATTR.CA_BULLET_RADIUS);
            }
            if (breakRange * breakRange < CSPoint2D.DistanceSqr(casterPosition, targetPosition))
            {
                return false;
            }

            return (targetObj.AttrContainer.GetVal((int)CSBUC_ATTR.CA_INVISIBLE) == 0) && (!targetObj.StateCtrl.HasSimpleState((int)STATE_TYPE.STATE_TYPE_NOT_TARGET_ABLE));

        }


    }
}
