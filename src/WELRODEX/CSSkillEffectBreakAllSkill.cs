/*
 * Breaks every skill instance in one unit's pool. The caster's pool is used when the first effect
 * parameter is positive, and the target's otherwise. Removing the buff does nothing.
 */
using UnityEngine;

namespace WELRODEX
{
public class CSSkillEffectBreakAllSkill : CSSkillEffectBase {
	public CSSkillEffectBreakAllSkill() {
	}

	public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc) {
		if (stageDesc.effect_param1 > 0) {
			caster.SkillInstPool.BreakAll();
		}
		else {
			target.SkillInstPool.BreakAll();
		}
	}

	public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc) {
		// The buff owner stands in as the caster, so a positive param1 breaks the owner's skills
		// instead of the target's.
		CSBattleUnit caster = buffInst.GetOwner() as CSBattleUnit;
		if (effectDesc.param1 > 0) {
			caster.SkillInstPool.BreakAll();
		}
		else {
			target.SkillInstPool.BreakAll();
		}
	}

	public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc) {

	}


}
}
