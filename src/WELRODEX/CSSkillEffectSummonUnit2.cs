/*
 * Summons unit effect_param1 at the given target position for the caster, optionally scaled by a
 * fixed function.
 */
using UnityEngine;

namespace WELRODEX
{
public class CSSkillEffectSummonUnit2 : CSSkillEffectBase {
	public CSSkillEffectSummonUnit2() {
	}

	public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc) {
		int unitid = stageDesc.effect_param1;
		int israndom = stageDesc.effect_param2;
		int funcid = stageDesc.effect_param3;

		double SpwnSpawnUnitScale = 0;
		// When israndom is positive, function funcid computes the scale from the skill instance's
		// stored target position and its second output is discarded. Otherwise the scale stays 0.
		if (israndom > 0) {
			double random = 0;
			CSBUCFixFunctionService.RunFuncBySkillEffct(funcid, skillInst.targetPos, caster, target, out SpwnSpawnUnitScale , out random);
		}

		caster.SummonCtrl.SummonBattleUnit(unitid, targetPos, 0, 0, 0, 0.0, 0.0, new CSPoint2D(0, 0), skillInst.SkillID, israndom, SpwnSpawnUnitScale, 0, stageDesc.effect_param4 > 0 );
	}

	public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc) {

	}

	public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc) {

	}


}
}
