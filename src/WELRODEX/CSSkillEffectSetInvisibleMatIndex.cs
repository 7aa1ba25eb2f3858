/*
 * Sends param1 as the invisible material index through the target's event queue, from both skills
 * and buffs.
 */
using UnityEngine;

namespace WELRODEX {
public class CSSkillEffectSetInvisibleMatIndex : CSSkillEffectBase {
	public CSSkillEffectSetInvisibleMatIndex() {
	}

	public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc) {
		target.EventQueue.LuaCSEID_SET_INVISIBLE_MAT_INDEX(stageDesc.effect_param1);
	}

	public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc) {
		target.EventQueue.LuaCSEID_SET_INVISIBLE_MAT_INDEX(effectDesc.param1);
	}

	/// <summary>
	/// Removal sends nothing, so the index set by the buff stays until another event changes it.
	/// </summary>
	public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc) {

	}
}
}
