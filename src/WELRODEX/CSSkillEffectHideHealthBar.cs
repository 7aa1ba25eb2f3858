/*
 * Hides the buff owner's health bar while the buff lasts by sending 0 on apply and 1 on removal to
 * the owner's event queue; the skill hook does nothing.
 */
using UnityEngine;

namespace WELRODEX
{
public class CSSkillEffectHideHealthBar : CSSkillEffectBase {
	public CSSkillEffectHideHealthBar() {
	}

	public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc) {

	}

	public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc) {
		buffInst.Owner.EventQueue.LuaCSEID_HIDE_HEALTH_BAR(0);
	}

	public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc) {
		buffInst.Owner.EventQueue.LuaCSEID_HIDE_HEALTH_BAR(1);
	}


}
}
