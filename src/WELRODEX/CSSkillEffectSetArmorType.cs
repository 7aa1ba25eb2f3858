/*
 * Defines an armor type effect whose skill, buff apply and buff remove hooks all have empty
 * bodies, so using it changes nothing.
 */
using UnityEngine;

namespace WELRODEX
{
public class CSSkillEffectSetArmorType : CSSkillEffectBase {
	public CSSkillEffectSetArmorType() {
	}

	public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc) {
	}

	public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc) {

	}

	public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc) {

	}


}
}
