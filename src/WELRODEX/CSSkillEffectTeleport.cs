/*
 * Moves the target straight to the skill's target position through its movement component. The
 * buff hooks are empty, so a buff carrying this effect does nothing.
 */
using UnityEngine;

namespace WELRODEX
{
public class CSSkillEffectTeleport : CSSkillEffectBase {
	public CSSkillEffectTeleport() {
	}

	public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc) {
		target.Movement.TeleportToPos(targetPos);
	}

	public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc) {

	}

	public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc) {

	}


}
}
