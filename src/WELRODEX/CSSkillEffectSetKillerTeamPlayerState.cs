/*
 * Sends the same player state event as the non-team killer effect, built from the caster's killer
 * team skill code and eight skill parameters, but with a final argument of 1. The buff hooks are
 * empty.
 */
using UnityEngine;

namespace WELRODEX
{
public class CSSkillEffectSetKillerTeamPlayerState : CSSkillEffectBase {
	public CSSkillEffectSetKillerTeamPlayerState() {
	}

	public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc) {
		int priority = stageDesc.effect_param1;
		int keepTime = stageDesc.effect_param2;
        // The attribute is read as a double and truncated to int here.
        int killerTeamSkillCode = (int)caster.AttrContainer.GetVal(EBattleUnitAttr.BUA_KillerTeamSkillCode);
		caster.EventQueue.LuaSkillEffectSetPlayerState(killerTeamSkillCode, priority, keepTime, stageDesc.effect_param3, stageDesc.effect_param4, stageDesc.effect_param5, stageDesc.effect_param6, stageDesc.effect_param7, stageDesc.effect_param8, 1);
	}

	public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc) {
	}

	public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc) {

	}


}
}
