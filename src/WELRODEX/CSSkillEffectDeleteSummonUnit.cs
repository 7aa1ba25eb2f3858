/*
 * Removes units, then spell fields, within a radius of the target whose static description has
 * is_dissipated above 0, with one limit shared by both. Both hooks read the same five parameters
 * and call ApplyEffect. ApplyEffect queries the cell partition around the target's position with a
 * filter code and kills each matching unit before any field is checked.
 */
using System.Collections.Generic;
using UnityEngine;

namespace WELRODEX
{
	public class CSSkillEffectDeleteSummonUnit : CSSkillEffectBase {
		public CSSkillEffectDeleteSummonUnit() {
		}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc) {
			int radius = stageDesc.effect_param1;
			int maxCount = stageDesc.effect_param2;
			int includeFriend = stageDesc.effect_param3;
			int airGround = stageDesc.effect_param4;
			int includeSpellField = stageDesc.effect_param5;
			ApplyEffect(target, radius, maxCount, includeFriend, airGround, includeSpellField);
		}

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc) {
			int radius = effectDesc.param1;
			int maxCount = effectDesc.param2;
			int includeFriend = effectDesc.param3;
			int airGround = effectDesc.param4;
			int includeSpellField = effectDesc.param5;
			ApplyEffect(target, radius, maxCount, includeFriend, airGround, includeSpellField);
		}

		public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc) {

		}

		private void ApplyEffect(CSBattleUnit target, int radius, int maxCount, int includeFriend, int airGround, int includeSpellField) {
			// The filter code starts at 128. It adds 2 for includeFriend, 16 for airGround 0, 32
			// for airGround 1 and both for airGround 2. For example, includeFriend 1 with
			// airGround 2 gives 178, and other airGround values add nothing.
			int compType = 128;
			if(includeFriend > 0) {
				compType += 2;
			}

			if(airGround == 0) {
				compType += 16;
			} else if(airGround == 1) {
				compType += 32;
			} else if(airGround == 2) {
				compType += 16;
				compType += 32;
			}

			int compPart, compVal;
			CSSkillTargetProc.TargetFilterToFilterInCellPartition(compType, (int)target.AttrContainer.GetVal(EBattleUnitAttr.BUA_Map_AttackType), out compPart, out compVal);
			int[] unitIDs = CSBattleUnitArrayPool.AllocIntArrSkill();
			CSPoint2D pos = target.GetCurPos();
			int count = target.mgr.cellpartition.GetUnitInCircle(pos.x, pos.y, radius, ref unitIDs, compPart, compVal);
			int opCount = 0;
			for(int i = 0; i < count; ++i) {
				CSBattleUnit surroUnit = target.mgr.GetUnitByID(unitIDs[i]);
				if(surroUnit != null) {

					CSCUnitSDesc cDesc = CSCGameDB.GetInstance().GetUnitSDesc(surroUnit.resID);
					if(cDesc.is_dissipated > 0) {
						surroUnit.Sucide(0, 0, 0);
						++opCount;
						// The limit is checked only after a removal, so a maxCount of 0 or 1 still
						// removes one unit.
						if(opCount >= maxCount) {
							break;
						}
					}
				}
			}

			// Spell fields are scanned only when includeSpellField is 0 and the unit count is
			// below the limit. With maxCount 3 and two units removed, at most one field is then
			// removed.
			if(includeSpellField == 0 && (opCount == 0 || opCount < maxCount)) {
				List<int> spellfieldIDs = target.mgr.SpellFieldMgr.GetSpellFiledInCircle(pos, radius);
				for(int i = 0; i < spellfieldIDs.Count; ++i) {
					CSSpellfield surroField = target.mgr.SpellFieldMgr.GetSpellField(spellfieldIDs[i]);
					if(surroField != null) {
						CSCBuffSDesc cDesc = CSCGameDB.GetInstance().GetBuffSDesc(surroField.mainBuffID);
						if(cDesc != null && cDesc.is_dissipated > 0) {
							target.mgr.SpellFieldMgr.RemoveSpellField(spellfieldIDs[i]);
							++opCount;
							if(opCount >= maxCount) {
								break;
							}
						}
					}
				}
			}
		}

	}
}
