/*
 * Reports the skill's target position to the client as the born position of the target's player,
 * through the target's event queue. The skill changes no unit state, and the buff hooks are empty.
 */
using UnityEngine;

namespace WELRODEX
{
public class CSSkillEffectSetBornPos : CSSkillEffectBase {
	public CSSkillEffectSetBornPos() {
	}

	public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc) {
		int playerIndex = target.GetPlayerIdx();
		target.EventQueue.LuaClientBornPos(playerIndex, targetPos.x, targetPos.y);
	}

	public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc) {

	}

	public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc) {

	}


}
}
