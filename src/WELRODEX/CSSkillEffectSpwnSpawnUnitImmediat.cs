/*
 * Defines an effect whose skill hook only logs an error through GSELogBase and whose buff hooks
 * are empty, so it never spawns anything.
 */
using UnityEngine;

namespace WELRODEX
{
public class CSSkillEffectSpwnSpawnUnitImmediat : CSSkillEffectBase {
	public CSSkillEffectSpwnSpawnUnitImmediat() {
	}

	public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc) {
		GSELogBase.LogErr("effect is deprecated");
	}

	public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc) {

	}

	public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc) {
	}


}
}
