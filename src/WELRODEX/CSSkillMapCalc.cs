/*
 * Picks the skill ID that actually runs when a unit casts a skill. CalcMappingSkill looks up a
 * skill-map record for the cast ID, walks its target entries in order, and returns the target
 * skill of the first entry whose condition passes, or the original ID if none does. Each entry's
 * type indexes a static table of condition functions filled once by the static constructor, and
 * types with no function (3, 5, 10, 13 to 19, or out of range) are skipped. Conditions read the
 * caster, its current target, attributes, buffs, level, combo count or player runes, using the
 * entry's param1 and param2.
 */
namespace WELRODEX
{
    // Skill external param mapping
    internal static class CSSkillMapCalc
    {
        // 技能映射组
        private delegate bool SkillMappingFuncs(CSBattleUnit battleUnit, CSCSkillMapTargetSkill mapTargetDesc, int originSkill);
        /// <summary>
        /// Size of the condition table; GetMappingFunc treats any type at or above this as having
        /// no condition.
        /// </summary>
        private const int FUNC_MAX_COUNT = 20;
        private static SkillMappingFuncs[] MappingFuncs;

        static CSSkillMapCalc()
        {
            MappingFuncs = new SkillMappingFuncs[FUNC_MAX_COUNT];
            for (int i = 0; i < FUNC_MAX_COUNT; i++)
            {
                MappingFuncs[i] = null;
            }

            MappingFuncs[0] = NoCond;
            MappingFuncs[1] = TargetArmor;
            MappingFuncs[2] = TargetDistance;
            MappingFuncs[4] = HasBuff;
            // 攻防对比
            MappingFuncs[6] = SelfTargetAttrCompare;
            MappingFuncs[7] = SelfTargetUnitLevel;
            // 恶魔值
            MappingFuncs[8] = SelfTargetEvilEnergy;
            // 符文技能判定
            MappingFuncs[9] = SelfTargetRuneMapSkill;
            MappingFuncs[11] = SkillTriggerCount;
            // 技能筛选
            MappingFuncs[12] = SkillTargetFilter;
        }

        /// <summary>
        /// Always passes, so a type 0 entry matches at once and hides every entry listed after it.
        /// </summary>
        private static bool NoCond(CSBattleUnit battleUnit, CSCSkillMapTargetSkill mapTargetDesc, int originSkill)
        {
            return true;
        }
        
        private static bool TargetArmor(CSBattleUnit battleUnit, CSCSkillMapTargetSkill mapTargetDesc, int originSkill)
        {
            CSBattleUnit target = battleUnit.GetCurTarget();
            if (target == null)
                return false;

            CSCUnitSDesc uDesc = CSCGameDB.GetInstance().GetUnitSDesc(target.GetResID());
            if (uDesc == null)
                return false;
            // Every bit of param1 must be set in the target's armor_type: param1 = 6 with
            // armor_type = 7 passes, with armor_type = 4 fails, and param1 = 0 always passes.
            if ((uDesc.armor_type & mapTargetDesc.param1) != mapTargetDesc.param1)
                return false;

            return true;
        }

        private static bool TargetDistance(CSBattleUnit battleUnit, CSCSkillMapTargetSkill mapTargetDesc, int originSkill)
        {
            CSBattleUnit target = battleUnit.GetCurTarget();
            if (target == null)
                return false;

            CSPoint2D targetPos = target.GetCurPos();
            CSPoint2D unitPos = battleUnit.GetCurPos();

            // Squared distances avoid a square root; the range is inclusive at both ends, so
            // param1 = 2 and param2 = 5 accept distSqr from 4 through 25.
            double distSqr = CSPoint2D.DistanceSqr(targetPos, unitPos);
            if (distSqr < mapTargetDesc.param1 * mapTargetDesc.param1 || distSqr > mapTargetDesc.param2 * mapTargetDesc.param2)
            {
                return false;
            }

            return true;
        }

        private static bool HasBuff(CSBattleUnit battleUnit, CSCSkillMapTargetSkill mapTargetDesc, int originSkill)
        {
            // Checks the caster's own buffs, not the target's.
            return battleUnit.BuffCtrl.HasBuff(mapTargetDesc.param1);
        }

        private static bool SelfTargetAttrCompare(CSBattleUnit battleUnit, CSCSkillMapTargetSkill mapTargetDesc, int originSkill)
        {
            CSBattleUnit target = battleUnit.GetCurTarget();
            if (null == target)
                return false;

            // param1 is the attribute key read from both units; the caster must be strictly
            // higher, so ties fail.
            double val1 = battleUnit.AttrContainer.GetVal(mapTargetDesc.param1);
            double val2 = target.AttrContainer.GetVal(mapTargetDesc.param1);

            return val1 > val2;
        }

        private static bool SelfTargetUnitLevel(CSBattleUnit battleUnit, CSCSkillMapTargetSkill mapTargetDesc, int originSkill)
        {
            return battleUnit.GetLevel() == mapTargetDesc.param1;
        }

        private static bool SkillTriggerCount(CSBattleUnit battleUnit, CSCSkillMapTargetSkill mapTargetDesc, int originSkill)
        {
            // Passes when the combo count of the originally cast skill, modulo param2, equals
            // param1: param2 = 3 and param1 = 0 match counts 0, 3, 6.
            if (battleUnit.SkillInstPool.GetSkillComboCount(originSkill) % mapTargetDesc.param2 == mapTargetDesc.param1)
                return true;

            return false;
        }


        private static bool SkillTargetFilter(CSBattleUnit battleUnit, CSCSkillMapTargetSkill mapTargetDesc, int originSkill)
        {
            CSBattleUnit target = battleUnit.GetCurTarget();
            if(null == target)
                return false;
            int filter = target.unitFilter;
            // Any shared bit is enough, unlike TargetArmor: filter 4 with param1 = 6 passes here.
            return  (filter & mapTargetDesc.param1) > 0;
        }

        private static bool SelfTargetEvilEnergy(CSBattleUnit battleUnit, CSCSkillMapTargetSkill mapTargetDesc, int originSkill)
        {
            double val1 = battleUnit.AttrContainer.GetVal(73);
            // Half-open range, so param1 = 10 and param2 = 20 accept 10 but reject 20.
            return val1 >= mapTargetDesc.param1 && val1 < mapTargetDesc.param2;
        }

        private static bool SelfTargetRuneMapSkill(CSBattleUnit battleUnit, CSCSkillMapTargetSkill mapTargetDesc, int originSkill)
        {
            // Looks up the rune by the caster's player index through the unit's mgr.
            return battleUnit.mgr.PlayerhasRune(battleUnit.GetPlayerIdx(),mapTargetDesc.param1);
        }


        #region  Functional Interface
        private static SkillMappingFuncs GetMappingFunc(int type)
        {
            // Negative or too-large types get null, which the caller skips like an empty slot.
            if (type < 0 || type >= FUNC_MAX_COUNT)
            {
                return null;
            }

            return MappingFuncs[type];
        }

        // 计算被映射过的技能
        public static int CalcMappingSkill(CSBattleUnit battleUnit, int skillID)
        {
            // 是否需要计算技能的替换
            CSCSkillMapDesc skillMapTemp = CSCGameDB.GetInstance().GetSkillMapDesc(skillID);
            // With no map record for the skill, the cast ID is returned unchanged.
            if (skillMapTemp != null)
            {
                CSCSkillMapTargetSkill[] mapTargetSkill = skillMapTemp.target_skills;
                // Entries are tried in table order and the first passing one wins, so order sets
                // priority.
                for (int i = 0; i < mapTargetSkill.Length; i++)
                {
                    if (mapTargetSkill[i] == null)
                    {
                        continue;
                    }

                    // 获的映射函数
                    SkillMappingFuncs mappingFunc = GetMappingFunc(mapTargetSkill[i].type);
                    if (mappingFunc == null)
                    {
                        continue;
                    }

                    if (mappingFunc(battleUnit, mapTargetSkill[i], skillID))
                    {
                        // The result is not mapped again, so a target skill with its own map
                        // record is not chained.
                        return mapTargetSkill[i].target_skill;
                    }
                }
            }

            return skillID;
        }
        #endregion
    }
}
