/*
 * Selects battle units for skills and buffs. Team and unit bitmasks are first derived from a
 * skill's target filter by TargetFilterToFilterInCellPartition and handed to the game manager's
 * cell partition, which returns the IDs of units in a circle, rectangle or sector. FindTargetImpl
 * chooses that shape from a range type and four range parameters. The IDs are resolved to units
 * and trimmed to the wanted count, then the public entry points apply the second filter
 * (TargetFilterAgain) and, for buffs, a same-player rule. Most result arrays come from
 * CSBattleUnitArrayPool, so the valid entries are given by the returned count, not by the array
 * length.
 */
using System;

namespace WELRODEX
{
    public class CSSkillTargetProc
    {
        private CSGameObjMgr mgr;

        #region Targeting Util
        /// <summary>
        /// Converts a TARGET_FILTER bit set into the unit mask and team mask used by the cell
        /// partition. Each TF_ unit or armor bit maps to its UF_ counterpart, and having no unit
        /// bit at all defaults to hero plus summon. Team bits are built step by step, and later
        /// steps can overwrite earlier ones.
        /// </summary>
        public static void TargetFilterToFilterInCellPartition(int targetFilter , int casterTeam , out int teamFilter , out int unitFilter)
        {
            teamFilter = 0;
            unitFilter = 0;
            if ((targetFilter & (int)TARGET_FILTER.TF_FILTER_HERO) != 0)
                unitFilter |= (int)UNIT_FILTER.UF_FILTER_HERO;
            if ((targetFilter & (int)TARGET_FILTER.TF_FILTER_SUMMON) != 0)
                unitFilter |= (int)UNIT_FILTER.UF_FILTER_SUMMON;
            if ((targetFilter & (int)TARGET_FILTER.TF_FILTER_HQ) != 0)
                unitFilter |= (int)UNIT_FILTER.UF_FILTER_HQ;
            if ((targetFilter & (int)TARGET_FILTER.TF_FILTER_MONSTER) != 0)
                unitFilter |= (int)UNIT_FILTER.UF_FILTER_MONSTER;
            if ((targetFilter & (int)TARGET_FILTER.TF_FILTER_BOSS) != 0)
                unitFilter |= (int)UNIT_FILTER.UF_FILTER_BOSS;
            if ((targetFilter & (int)TARGET_FILTER.TF_ARMOR_FILTER_HERO) != 0)
                unitFilter |= (int)UNIT_FILTER.UF_ARMOR_FILTER_HERO;
            if ((targetFilter & (int)TARGET_FILTER.TF_ARMOR_FILTER_SUMMON) != 0)
                unitFilter |= (int)UNIT_FILTER.UF_ARMOR_FILTER_SUMMON;
            if ((targetFilter & (int)TARGET_FILTER.TF_ARMOR_FILTER_MALE_END) != 0)
                unitFilter |= (int)UNIT_FILTER.UF_ARMOR_FILTER_MALE_END;
            if ((targetFilter & (int)TARGET_FILTER.TF_ARMOR_FILTER_FEMALE_END) != 0)
                unitFilter |= (int)UNIT_FILTER.UF_ARMOR_FILTER_FEMALE_END;
            if ((targetFilter & (int)TARGET_FILTER.TF_ARMOR_FILTER_ORGANIC) != 0)
                unitFilter |= (int)UNIT_FILTER.UF_ARMOR_FILTER_ORGANIC;

            // The enemies flag adds the caster's own team value as it stands.
            if ((targetFilter & (int)TARGET_FILTER.TF_EFILTER_ENEMIES) != 0)
                teamFilter += casterTeam;
            // For a non-neutral caster the extend rule adds casterTeam % 2 + 1: team 1 adds 2 and
            // team 2 adds 1, so with the enemies flag also set, team 1 ends as 1 + 2 = 3. A
            // neutral caster gets both player teams instead.
            if((targetFilter & (int)TARGET_FILTER.TF_EFILTER_TARGET_EXTEND) != 0)
            {
                if (casterTeam == (int)BATTLE_TEAM.BT_PVE_NEUTRAL)
                {
                    teamFilter = (int)BATTLE_TEAM.BT_PLAYER1 + (int)BATTLE_TEAM.BT_PLAYER2;
                }
                else
                {
                    teamFilter += ((casterTeam % 2) + 1);   // extend rule
                }
            }    
            // This flag replaces whatever team bits were built above with the neutral team.
            if ((targetFilter & (int)TARGET_FILTER.TF_MULTSELECT_AND_SELF_FIRST) != 0)
                teamFilter = (int)BATTLE_TEAM.BT_PVE_NEUTRAL;

            if (unitFilter == 0)
                unitFilter |= (int)UNIT_FILTER.UF_FILTER_HERO | (int)UNIT_FILTER.UF_FILTER_SUMMON;

            // With no team flag at all, the mask falls back to the same rule as the extend flag;
            // e.g. caster team 2 with no team flags gets 1.
            if(teamFilter == 0)
            {
                if (casterTeam == (int)BATTLE_TEAM.BT_PVE_NEUTRAL)
                {
                    teamFilter = (int)BATTLE_TEAM.BT_PLAYER1 + (int)BATTLE_TEAM.BT_PLAYER2;
                }
                else
                {
                    teamFilter += ((casterTeam % 2) + 1);
                }
            }
            // The self flag adds the caster's team only when no bit of it is already set, so the
            // sum cannot count it twice; e.g. caster 1 with mask 2 becomes 3, while mask 3 stays
            // 3.
            if ((targetFilter & (int)TARGET_FILTER.TF_EFILTER_ME) != 0 && (teamFilter & casterTeam) == 0)
                teamFilter += casterTeam;
        }

        /// <summary>
        /// Applies the attacker-relative TARGET_FILTER2 bits first (not self, by netID; not the
        /// same resID), then the attacker-independent ones through TargetFilterAgain.
        /// </summary>
        public static bool TargetFilterAgainWithParamAttacker(CSBattleUnit attacker , CSBattleUnit target , int targetFilter)
        {
            if ((targetFilter & (int)TARGET_FILTER2.TARGET_FILTER_NOT_SELF) != 0)
            {
                if (attacker.netID == target.netID)
                    return false;
            }

            if ((targetFilter & (int)TARGET_FILTER2.TARGET_FILTER_NOT_SAME_RESID) != 0)
            {
                if (attacker.resID == target.resID)
                    return false;
            }

            return TargetFilterAgain(target, targetFilter);
        }

        /// <summary>
        /// Applies the TARGET_FILTER2 exclusion bits to one unit and returns false on the first
        /// unmet bit; a unit with no static description always fails. Armor bits are read from the
        /// unit's description, while states and buffer flags are read from the live unit.
        /// </summary>
        public static bool TargetFilterAgain(CSBattleUnit target, int targetFilter)
        {
            int resid = target.resID;

            CSCUnitSDesc unitRes = CSCGameDB.GetInstance().GetUnitSDesc(resid);
            if (unitRes == null)
                return false;

            if ((targetFilter & (int)TARGET_FILTER2.TARGET_FILTER_NOT_MECHANICAL) != 0)
            {
                if ((unitRes.armor_type & (int)ARMOR_TYPE.ARMOR_TYPE_MECHANICAL) != 0)
                    return false;
            }
            if ((targetFilter & (int)TARGET_FILTER2.TARGET_FILTER_NOT_ORGANIC) != 0)
            {
                if ((unitRes.armor_type & (int)ARMOR_TYPE.ARMOR_TYPE_ORGANIC) != 0)
                    return false;
            }

            if ((targetFilter & (int)TARGET_FILTER2.TARGET_FILTER_NOT_INVINCIBLE) != 0)
            {
                if (target.LuaData.HasSimpleState((int)STATE_TYPE.STATE_TYPE_INVINCIBLE))
                    return false;
            }
            // These two bits are opposites: the first keeps only units whose CA_BUFFER_IS_NULL is
            // true, the second only units where it is false, so setting both rejects every unit.
            if ((targetFilter & (int)TARGET_FILTER2.TARGET_FILTER_NO_BUFF_ID) != 0)
            {
                if (!target.GetBool((int)CSBUC_ATTR.CA_BUFFER_IS_NULL))
                    return false;
            }
            if ((targetFilter & (int)TARGET_FILTER2.TARGET_FILTER_NO_BUFF_ID_EXT) != 0)
            {
                if (target.GetBool((int)CSBUC_ATTR.CA_BUFFER_IS_NULL))
                    return false;
            }
            if ((targetFilter & (int)TARGET_FILTER2.TARGET_FILTER_HAS_BUFF_TYPE_EXT) != 0)
            {
                if (!target.GetBool((int)CSBUC_ATTR.CA_HAS_108_BUFF))
                    return false;
            }
            if ((targetFilter & (int)TARGET_FILTER2.TARGET_FILTER_FIGHT_UNIT) != 0)
            {
                if(!target.isFightUnit)
                    return false;
            }
            // The three unit-type bits each demand one exact unitType, compared with BATTLE_TEAM
            // values, so setting two of them rejects every unit.
            if ((targetFilter & (int)TARGET_FILTER2.TARGET_FILTER_UNIT_TYPE_SOLDIER) != 0)
            {
                if (target.unitType != (int)BATTLE_TEAM.BT_PICK5)
                    return false;
            }
            if ((targetFilter & (int)TARGET_FILTER2.TARGET_FILTER_UNIT_TYPE_SOLDIER_CROSS) != 0)
            {
                if (target.unitType != (int)BATTLE_TEAM.BT_REVERSI)
                    return false;
            }
            if ((targetFilter & (int)TARGET_FILTER2.TARGET_FILTER_UNIT_TYPE_TEMP_CARD) != 0)
            {
                if (target.unitType != (int)BATTLE_TEAM.BT_SPECIAL)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// True when the unit's armor type shares any bit with armorFilter; false if the unit has
        /// no description or no bits match.
        /// </summary>
        public static bool TargetArmorProp(CSBattleUnit target , int armorFilter)
        {
            int resid = target.resID;

            CSCUnitSDesc unitRes = CSCGameDB.GetInstance().GetUnitSDesc(resid);
            if (unitRes == null)
                return false;

            return (unitRes.armor_type & armorFilter) > 0;           
        }

        /// <summary>
        /// Checks one unit against a target filter for a given attacker. With a positive filterAnd
        /// the unit must carry every bit of the unit mask, otherwise any one bit is enough; e.g.
        /// with mask hero|summon, a hero-only unit passes by default but fails with filterAnd. The
        /// team test is skipped when the team mask is zero.
        /// </summary>
        public static bool TargetProp(CSBattleUnit target, int targetFilterIn, CSBattleUnit attacker, int filterAnd = 0)
        {
            if (target == null)
                return false;

            int teamFilter, unitFilter;
            TargetFilterToFilterInCellPartition(targetFilterIn, (int)attacker.LuaData.GetUnitAttr((int)CSBUC_ATTR.CA_IS_REVERT), out teamFilter, out unitFilter);

            bool isInValid = false;
            if(filterAnd > 0)
            {
                isInValid = ((target.unitFilter & unitFilter) != unitFilter);
            }
            else
            {
                isInValid = ((target.unitFilter & unitFilter) == 0);
            }
            if (target == null || isInValid || (teamFilter != 0 && (( (int)target.LuaData.GetUnitAttr((int)CSBUC_ATTR.CA_IS_REVERT) & teamFilter) == 0)))
                return false;
            return true;
        }
        #endregion

        /// <summary>
        /// The not-targetable state always blocks selection; the not-selectable state and the
        /// CA_IS_INVISIBLE flag block it only unless the matching argument is true.
        /// </summary>
        public static bool TargetSelectable(CSBattleUnit target , bool canSelectInvisible = false , bool canSelectUnselectable = false)
        {
            if (target == null)
                return false;
            CSBUCLuaSharedData targetLuaData = target.LuaData;

            //state
            if (targetLuaData.HasSimpleState((int)STATE_TYPE.STATE_TYPE_NOT_TARGET_ABLE))
                return false;

            if (!canSelectUnselectable && targetLuaData.HasSimpleState((int)STATE_TYPE.STATE_TYPE_NOT_SELECTABLE))
                return false;

            //state
            if (!canSelectInvisible && target.GetBool((int)CSBUC_ATTR.CA_IS_INVISIBLE))
                return false;
            return true;
        }

        /// <summary>
        /// Fails only when the attacker is blind and the target's CA_IS_INVISIBLE flag is false; a
        /// null attacker or a null target passes.
        /// </summary>
        public static bool SkillSelectable(CSBattleUnit attacker , CSBattleUnit target)
        {
            if (attacker != null && target != null &&  attacker.LuaData.HasSimpleState((int)STATE_TYPE.STATE_TYPE_BLIND) && (!target.GetBool((int)CSBUC_ATTR.CA_IS_INVISIBLE)))
                return false;
            return true;
        }

        /// <summary>
        /// Extra reach for bullet-range casters, equal to their bullet radius; every other range
        /// type adds nothing.
        /// </summary>
        public static double CalcSkillRangeAdd(CSBattleUnit caster)
        {
            if (caster.skillRangeType == (int)SKILL_RANGE_TYPE.SRT_BUC_RANGE)//bullet
            {
                return caster.LuaData.GetUnitAttr((int)CSBUC_ATTR.CA_BULLET_RADIUS);
            }
            else
            {
                return 0.0;
            }
        }

        /// <summary>
        /// Returns true for an organic-armored unit when the filter has the summon bit, or for a
        /// neutral-team unit when it has the multi-select bit; any other case, including a unit
        /// without a description, returns false.
        /// </summary>
        public static bool IsUnitFitTargetFilter(CSBattleUnit targetUnit , int casterTeamIdx, int targetFilter)
        {
            int resid = targetUnit.resID;
            int teamIdx = targetUnit.GetTeamIdx();
            CSCUnitSDesc unitRes = CSCGameDB.GetInstance().GetUnitSDesc(resid);
            if (unitRes == null)
                return false;

            if ((targetFilter & (int)TARGET_FILTER.TF_FILTER_SUMMON) > 0)
            {
                if ((unitRes.armor_type & (int)ARMOR_TYPE.ARMOR_TYPE_ORGANIC) > 0)
                    return true;
            }
            if ((targetFilter & (int)TARGET_FILTER.TF_MULTSELECT_AND_SELF_FIRST) > 0)
            {
                if (teamIdx == (int)BATTLE_TEAM.BT_PVE_NEUTRAL)
                    return true;
            }
            return false;
        }
        

        /// <summary>
        /// Shared zero-length result that FindTargetImpl returns when no branch picks a target; it
        /// has no slots, and FindTargetByBuff detects it by its Length of zero.
        /// </summary>
        static private CSBattleUnit[] sEmptyRet = new CSBattleUnit[0];

        #region entry
        /// <summary>
        /// Resolves cell-partition IDs to units in a pooled array, keeping them in found order. A
        /// targetCount of zero, or one above the found count, means take everything found. Example:
        /// with 5 IDs found and targetCount 3, only the first 3 are examined, and if one is missing
        /// or not targetable the result holds 2, with nothing backfilled from IDs 4 and 5.
        /// </summary>
        private static CSBattleUnit[] FilterTargetByCount(int[] targets, int targetCount, CSBattleObj caster, out int retTargetCount, int targetfindCount, bool isBuff)
        {
            CSBattleUnit[] ret = null;
            if (isBuff)
            {
                ret = CSBattleUnitArrayPool.AllocUnitArrBuff();
            }
            else
            {
                ret = CSBattleUnitArrayPool.AllocUnitArrSkill();
            }

            CSGameObjMgr mgr = caster.mgr;
            int i = 0;
            if (targetfindCount < targetCount || targetCount == 0)
            {
                targetCount = targetfindCount;
            }

            for (int ix = 0; ix < targetCount; ix++)
            {
                // Stops at the ID array's length even if the found count claims more.
                if (ix >= targets.Length)
                    break;

                CSBattleUnit target = mgr.GetUnitByID(targets[ix]);

                // Invisible and unselectable units are allowed here; only a missing unit or the
                // not-targetable state drops an ID.
                if (target != null && TargetSelectable(target, true, true))
                {
                    ret[i++] = target;
                }
            }

            retTargetCount = i;
            return ret;
        }

        /// <summary>
        /// Core search: picks a shape from rangeType, builds the team and unit masks for the
        /// caster's CA_IS_REVERT team, and asks the cell partition for matching unit IDs. The
        /// meaning of rangeParam1 to rangeParam4 differs per case. The result array and
        /// retTargetCount must be read together, because an empty outcome may be either sEmptyRet
        /// or a pooled array with a count of 0.
        /// </summary>
        private static CSBattleUnit[] FindTargetImpl(CSGameObjMgr mgr, CSBattleObj caster, CSBattleObj firstTarget, int targetFilter, int filterAnd, int targetCount, int rangeType, double rangeParam1, double rangeParam2 , double rangeParam3 , double rangeParam4 , CSPoint2D pos, CSPoint2D dir, out int retTargetCount, bool isBuff)
        {         
            CSPoint2D basePos = pos;
            // dir is normalized so the offsets below scale by the range parameters alone; a
            // rotated copy goes into dirN when a rotation parameter is set.
            dir.Normalize();
            CSPoint2D dirN = dir;

            CSPoint2D casterPos = caster.GetCurPos();
            int teamFilter = 0,
                unitFilter = 0;
            int[] arrTargetIDs;
            CSBattleUnit[] ret = null;
            if (isBuff)
            {
                ret = CSBattleUnitArrayPool.AllocUnitArrBuff();
                arrTargetIDs = CSBattleUnitArrayPool.AllocIntArrBuff();
            }else
            {
                ret = CSBattleUnitArrayPool.AllocUnitArrSkill();
                arrTargetIDs = CSBattleUnitArrayPool.AllocIntArrSkill();
            }
            retTargetCount = 0;
            int targetFindCount = 0;
            switch (rangeType)
            {
                case (int)SKILL_RANGE_TYPE.SRT_CIRCLE:
                    {
                        TargetFilterToFilterInCellPartition(targetFilter, (int)caster.LuaData.GetUnitAttr((int)CSBUC_ATTR.CA_IS_REVERT), out teamFilter, out unitFilter);
                        // The circle's centre is pushed rangeParam2 along the direction from pos,
                        // and rangeParam1 is the radius; e.g. pos (0,0), dir (1,0) and rangeParam2
                        // 5 put the centre at (5,0).
                        basePos = pos + dir * rangeParam2;

                        targetFindCount = mgr.cellpartition.GetUnitInCircle(basePos.x, basePos.y, rangeParam1, ref arrTargetIDs, teamFilter, unitFilter, filterAnd);
                        return FilterTargetByCount(arrTargetIDs, targetCount, caster, out retTargetCount, targetFindCount, isBuff);
                    }
                case (int)SKILL_RANGE_TYPE.SRT_RECT:
                    {
                        TargetFilterToFilterInCellPartition(targetFilter, (int)caster.LuaData.GetUnitAttr((int)CSBUC_ATTR.CA_IS_REVERT), out teamFilter, out unitFilter);
                        // Rectangle at pos with sizes rangeParam1 and rangeParam2, oriented along
                        // dir and turned by rangeParam3 when that is non-zero.
                        if (rangeParam3 != 0) //Rotate Input DirVec
                        {
                            dirN = CSPoint2D.Rotate(dir, rangeParam3);
                        }

                        targetFindCount = mgr.cellpartition.GetUnitsInRect(basePos.x, basePos.y, rangeParam1, rangeParam2, dirN.x, dirN.y, ref arrTargetIDs, teamFilter, unitFilter, filterAnd);
                        return FilterTargetByCount(arrTargetIDs, targetCount, caster, out retTargetCount, targetFindCount, isBuff);
                    }
                case (int)SKILL_RANGE_TYPE.SRT_RECT_SELF:
                    {
                        // Orientation comes from the caster-to-pos vector rather than dir, and
                        // this vector is passed without normalizing.
                        CSPoint2D length = pos - caster.GetCurPos();
                                                
                        TargetFilterToFilterInCellPartition(targetFilter, (int)caster.LuaData.GetUnitAttr((int)CSBUC_ATTR.CA_IS_REVERT), out teamFilter, out unitFilter);
                        targetFindCount = mgr.cellpartition.GetUnitsInRect(basePos.x, basePos.y, rangeParam1, rangeParam2, length.x, length.y, ref arrTargetIDs, teamFilter, unitFilter, filterAnd);
                        return FilterTargetByCount(arrTargetIDs, targetCount, caster, out retTargetCount, targetFindCount, isBuff);
                    }
                // Single-target case: the caster itself when the self flag is set, else
                // firstTarget when it is a unit; anything else falls out of the switch to
                // sEmptyRet. No team or unit masks are applied here.
                case (int)SKILL_RANGE_TYPE.SRT_FIRST:
                    {
                        //first target is self
                        if ((targetFilter & (int)TARGET_FILTER.TF_EFILTER_ME) > 0)
                        {
                            ret[0] = caster as CSBattleUnit;
                            retTargetCount = 1;
                            return ret;
                        }
                        else if(firstTarget.objType == (int)BATTLE_OBJ_TYPE.BOT_UNIT)
                        {
                            ret[0] = firstTarget as CSBattleUnit;
                            retTargetCount =  1;
                            return ret;
                        }
                        break;
                    }                   
                // Circle search like SRT_CIRCLE, but IDs are taken in found order, skipping the
                // caster and any unit that already has buff rangeParam4, and the search stops once
                // targetCount units are collected. TargetSelectable is not applied. With a
                // targetCount of 0 the first accepted unit already meets the count, so exactly one
                // unit is returned.
                case (int)SKILL_RANGE_TYPE.SRT_JUMP:
                    {
                        TargetFilterToFilterInCellPartition(targetFilter, (int)caster.LuaData.GetUnitAttr((int)CSBUC_ATTR.CA_IS_REVERT), out teamFilter, out unitFilter);
                        CSPoint2D divideSelf = basePos + dir * rangeParam2;

                        targetFindCount = mgr.cellpartition.GetUnitInCircle(divideSelf.x, divideSelf.y, rangeParam1, ref arrTargetIDs, teamFilter, unitFilter, filterAnd);
                        for (int kx = 0; kx < targetFindCount; kx++)
                        {
                            CSBattleUnit target = mgr.GetUnitByID(arrTargetIDs[kx]);
                                
                            //排除自己
                            if (arrTargetIDs[kx] != caster.netID && target != null && !target.BuffCtrl.HasBuff((int)rangeParam4))
                            {
                                ret[retTargetCount++] = target;
                                
                                if(retTargetCount >= targetCount)
                                    return ret;
                            }
                        }
                        return ret;
                    }                   
                // Searches a circle of radius 600 around (0,0) and keeps units other than the
                // caster that have buff rangeParam1, up to targetCount; pos and dir are not used.
                case (int)SKILL_RANGE_TYPE.RANGE_WITH_BUFF:
                    {
                        //special target method just use buff type to find target
                        TargetFilterToFilterInCellPartition(targetFilter, (int)caster.LuaData.GetUnitAttr((int)CSBUC_ATTR.CA_IS_REVERT), out teamFilter, out unitFilter);

                        targetFindCount = mgr.cellpartition.GetUnitInCircle(0, 0, 600, ref arrTargetIDs, teamFilter, unitFilter, filterAnd);
                        for (int kx = 0; kx < targetFindCount; kx++)
                        {
                            CSBattleUnit target = mgr.GetUnitByID(arrTargetIDs[kx]);

                            //排除自己
                            if (arrTargetIDs[kx] != caster.netID && target != null && target.BuffCtrl.HasBuff((int)rangeParam1))
                            {
                                ret[retTargetCount++] = target;
                                
                                if (retTargetCount >= targetCount)
                                    return ret;
                            }
                        }
                        return ret;
                    }
                case (int)SKILL_RANGE_TYPE.SRT_SECTOR:
                    {
                        TargetFilterToFilterInCellPartition(targetFilter, (int)caster.LuaData.GetUnitAttr((int)CSBUC_ATTR.CA_IS_REVERT), out teamFilter, out unitFilter);

                        // The sector radius is rangeParam1 widened by the caster's group radius.
                        // Its apex is the caster, a point one radius along dirN gives its facing,
                        // and rangeParam2 is passed on to the cell partition. E.g. rangeParam1 8
                        // and group radius 1, for a caster at (0,0) facing (0,1), give radius 9
                        // and facing point (0,9).
                        double radius = rangeParam1 + caster.AttrContainer.GetVal((int)CSBUC_ATTR.CA_GROUP_UNIT_RADIUS);
                        if (rangeParam3 != 0)
                        {
                            dirN = CSPoint2D.Rotate(dir, rangeParam3);
                        }
                        CSPoint2D v2Dis = dirN * radius;
                        CSPoint2D sectorOffset = casterPos + v2Dis;
                        targetFindCount = mgr.cellpartition.GetUnitInSector(casterPos.x, casterPos.y, radius, sectorOffset.x, sectorOffset.y, rangeParam2, ref arrTargetIDs, teamFilter, unitFilter, filterAnd);

                        return FilterTargetByCount(arrTargetIDs, targetCount, caster, out retTargetCount, targetFindCount, isBuff);
                    }
                case (int)SKILL_RANGE_TYPE.SRT_SELFRECT:
                    {
                        TargetFilterToFilterInCellPartition(targetFilter, (int)caster.LuaData.GetUnitAttr((int)CSBUC_ATTR.CA_IS_REVERT), out teamFilter, out unitFilter);                       

                        if (rangeParam4 != 0) //Rotate Input DirVec
                        {
                            dirN = CSPoint2D.Rotate(dir, rangeParam4);
                        }

                        // The rectangle's centre sits ahead of the caster by half of rangeParam2
                        // plus rangeParam3; e.g. rangeParam2 10 and rangeParam3 2 put it 7 units
                        // along dirN. Its second size is rangeParam2 widened by the caster's group
                        // radius, and rangeParam4 sets the rotation.
                        CSPoint2D selfrectOffset = dirN * (rangeParam2 / 2 + rangeParam3);
                        CSPoint2D selfrectOff = casterPos + selfrectOffset;
                        targetFindCount = mgr.cellpartition.GetUnitsInRect(selfrectOff.x, selfrectOff.y, rangeParam1, rangeParam2 + caster.AttrContainer.GetVal((int)CSBUC_ATTR.CA_GROUP_UNIT_RADIUS), dirN.x, dirN.y, ref arrTargetIDs, teamFilter, unitFilter, filterAnd);
                        
                        return FilterTargetByCount(arrTargetIDs, targetCount, caster, out retTargetCount, targetFindCount, isBuff);
                    }
                case (int)SKILL_RANGE_TYPE.SRT_BUC_RANGE_DEPRECATED:
                    {
                        // Logs an error and returns a pooled array with retTargetCount still 0.
                        GSELogBase.LogErr("targetmethod is deparected");
                        return ret;
                    }
                case (int)SKILL_RANGE_TYPE.SRT_DIRECTION_FIXED:
                    {
                        TargetFilterToFilterInCellPartition(targetFilter, (int)caster.LuaData.GetUnitAttr((int)CSBUC_ATTR.CA_IS_REVERT), out teamFilter, out unitFilter);
                        // The rectangle's first size scales with how far pos is from the caster: a
                        // distance of 8 with rangeParam1 1.5 gives 12.
                        double varDis = CSPoint2D.Distance(pos, casterPos);
                        targetFindCount = mgr.cellpartition.GetUnitsInRect(basePos.x, basePos.y, varDis * rangeParam1, rangeParam2, dir.x, dir.y, ref arrTargetIDs, teamFilter, unitFilter, filterAnd);
                        return FilterTargetByCount(arrTargetIDs, targetCount, caster, out retTargetCount, targetFindCount, isBuff);
                    }
                default:
                    {
                        // Unknown range types fall back to firstTarget when it is a unit.
                        if (firstTarget.objType == (int)BATTLE_OBJ_TYPE.BOT_UNIT)
                        {
                            ret[0] = firstTarget as CSBattleUnit;
                            retTargetCount = 1;
                            return ret;
                        }
                        break;
                    }
            }
            return sEmptyRet;
        }

        /// <summary>
        /// Seeds outputDir with the attacker's current facing, then runs the targeting function
        /// registered for selectTargetMethod in CSTargetFuncs.Funcs. That function returns the base
        /// target and can overwrite the position and direction through the ref arguments.
        /// </summary>
        public static CSBattleUnit GetBaseTargetAndPoint(int targetFilter , int filterAnd, int targetFilter2 , int selectTargetMethod, CSBattleUnit attacker, int param1, int param2, int param3, int param4, int skillID, ref CSPoint2D outputPos, ref CSPoint2D outputDir)
        {          

            outputDir.x = attacker.Movement.curDir.x;
            outputDir.y = attacker.Movement.curDir.y;

            var method = CSTargetFuncs.Funcs[selectTargetMethod];
            return method(ref outputPos, ref outputDir, targetFilter,filterAnd , targetFilter2, attacker, param1,param2,param3,param4 , skillID);
        }

        /// <summary>
        /// Finds targets for one skill stage using a skill-sized pooled array. Without the
        /// same-player flag, non-null results that pass the stage's target_filter2 for this caster
        /// are copied into a second pooled array, and the count is reduced to match. With the flag
        /// set, the raw results are returned and target_filter2 is not applied.
        /// </summary>
        public static CSBattleUnit[] FindTargetBySkillWithStage(out int retTargetCount, CSCSkillStageDesc stageDesc, CSBattleUnit caster, CSBattleObj baseTarget, CSPoint2D basePos, CSPoint2D dir)
        {

            CSBattleUnit[] targets = FindTargetImpl(caster.mgr, caster , baseTarget, stageDesc.target_filter, stageDesc.target_filter_and,  stageDesc.target_count, stageDesc.range_type, stageDesc.range_param1, stageDesc.range_param2, stageDesc.range_param3, stageDesc.range_param4 , basePos, dir, out retTargetCount, false);
            if (targets == null)
                return null;

            if ((stageDesc.target_filter & (int)TARGET_FILTER.TF_EFILTER_SAME_PLAYER) == 0)
            {
                CSBattleUnit[] realTargets = CSBattleUnitArrayPool.AllocUnitArrSkill();
                int finalTargetCount = 0;
                for (int i = 0; i < retTargetCount; i++)
                {
                    CSBattleUnit target = targets[i];
                    if(target != null)
                    {
                        if (TargetFilterAgainWithParamAttacker(caster , target , stageDesc.target_filter2))
                        {
                            realTargets[finalTargetCount] = target;
                            ++finalTargetCount;
                        }
                    }
                }
                retTargetCount = finalTargetCount;
                return realTargets;
            }
            return targets;
        }

        /// <summary>
        /// Finds targets for one buff effect. The effect's own target_filter replaces the buff's
        /// filter when it is positive, while target_filter2 and the range settings always come from
        /// the buff. A null effect entry returns null with a count of 0.
        /// </summary>
        public static CSBattleUnit[] FindTargetByBuff(out int retTargetCount , CSGameObjMgr mgr, CSCBuffSDesc buffSDesc, int effectIdx,CSBattleObj buffOwner, CSBattleUnit targetBase, CSPoint2D basePos) 
        {
            CSCBuffEffectDesc effectDesc = buffSDesc.effects[effectIdx];
            if(effectDesc == null)
            {
                retTargetCount = 0;
                return null;
            }
            CSBattleUnit[] finalTargets = CSBattleUnitArrayPool.AllocUnitArrBuff();
            CSBattleUnit[] targets = CSBattleUnitArrayPool.AllocUnitArrBuff();
            int targetCount = 0;
            int targetFilter = buffSDesc.target_filter;
            if(effectDesc.target_filter > 0)
            {
                targetFilter = effectDesc.target_filter;
            }

            // For SRT_FIRST the base target is used directly unless it is an obstacle, and no
            // shape search is made.
            if (buffSDesc.range_type == (int)SKILL_RANGE_TYPE.SRT_FIRST)
            {
                if (targetBase.objType != (int)BATTLE_OBJ_TYPE.BOT_OBSTACLE)
                {
                    targets[0] = targetBase;
                    targetCount = 1;
                }
            }
            else
            {
                CSBattleObj caster = buffOwner;

                double retTeamIdx = caster.LuaData.GetUnitAttr((int)CSBUC_ATTR.CA_IS_REVERT);
                CSPoint2D private_dir_common_v2_pos = caster.GetCurPos();
                CSPoint2D buffOwnerDir = new CSPoint2D();
                // The search direction points from the buff owner to basePos; when the two
                // positions coincide, player-1 owners face +x and all others face -x.
                if (CSPoint2D.IsEqual(private_dir_common_v2_pos, basePos))
                {
                    if (retTeamIdx == (int)BATTLE_TEAM.BT_PLAYER1)
                    {
                        buffOwnerDir = new CSPoint2D(1, 0);
                    }
                    else
                    {
                        buffOwnerDir = new CSPoint2D(-1, 0);
                    }
                }
                else
                {
                    buffOwnerDir = basePos - private_dir_common_v2_pos;
                }
                targets = FindTargetImpl(mgr, buffOwner, targetBase, targetFilter, buffSDesc.target_filter_and, buffSDesc.target_count, buffSDesc.range_type, buffSDesc.range_param1, buffSDesc.range_param2, buffSDesc.range_param3, buffSDesc.range_param4, basePos, buffOwnerDir, out targetCount, true);
            }
            // Catches sEmptyRet from FindTargetImpl; a pooled array with a zero count goes on
            // through the loops below and yields an empty result.
            if (targets.Length == 0)
            {
                retTargetCount = 0;
                return targets;
            }

            // Without the same-player flag only target_filter2 is applied; with it, a target must
            // also share the buff owner's playerIdx. Both branches copy the survivors into the
            // pooled finalTargets array.
            if ((targetFilter & (int)TARGET_FILTER.TF_EFILTER_SAME_PLAYER) == 0)
            {
                int finalTargetCount = 0;
                for (int i = 0; i < targetCount; i++)
                {
                    if (TargetFilterAgain(targets[i], buffSDesc.target_filter2))
                    {
                        finalTargets[finalTargetCount] = targets[i];
                        ++finalTargetCount;
                    }

                }
                retTargetCount = finalTargetCount;
                return finalTargets;
            }
            else
            {
                int finalTargetCount = 0;
                for (int i = 0; i < targetCount; i++)
                {
                    if (targets[i].playerIdx == buffOwner.playerIdx && TargetFilterAgain(targets[i], buffSDesc.target_filter2))
                    {
                        finalTargets[finalTargetCount] = targets[i];
                        ++finalTargetCount;
                    }

                }
                retTargetCount = finalTargetCount;
                return finalTargets;

            }
        }
        #endregion
    }
}
