/*
 * Lifts the target from a skill. It queues a fly height change event with effect_param1, then
 * stores effect_param2 divided by 1000 as the fly height attribute (2500 becomes 2.5), and then
 * starts a jump at the current position.
 */
using UnityEngine;

namespace WELRODEX
{
public class CSSkillEffectJumpUp : CSSkillEffectBase {
	public CSSkillEffectJumpUp() {
	}

	public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc) {
		target.EventQueue.LuaCSEID_CHANGE_FLY_HEIGHT(target.netID, stageDesc.effect_param1);
		target.SetVal(EBattleUnitAttr.BUA_FlyHeight, stageDesc.effect_param2 / 1000.0);
		target.Movement.JumpUpAtCurPos();
	}

	public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc) {

	}

	public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc) {

	}


}
}
