/*
 * Spends hero bullets from the caster's Lua data when a skill fires; the buff hooks have no
 * effect.
 */
using UnityEngine;

namespace WELRODEX {
	public class CSSkillEffectBulletCost : CSSkillEffectBase {
		public CSSkillEffectBulletCost() {
		}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc) {
			var lLuaData = caster.LuaData;
			int old = lLuaData.GetHeroBulletNum(1);
			int lCostNum = stageDesc.effect_param1;
			// A cost of 0 is treated as 1, so an unset parameter still spends one bullet.
			if(lCostNum == 0) {
				lCostNum = 1;
			}
			// When fewer bullets remain than the cost, nothing is spent; with 3 bullets and a cost
			// of 2, the count becomes 1.
			if(lCostNum <= old) {
				int num = old - lCostNum;
				lLuaData.SetHeroBulletNum(num);
			}
		}

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc) {
			
		}

		public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc) {
			
		}
	}
}
