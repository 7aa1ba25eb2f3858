/*
 * Forwards invisibility changes to the event queue. Skills tag the change with the skill instance
 * index, and buffs tag it with the buff instance id so that the removal can match it.
 */
using UnityEngine;

namespace WELRODEX
{
public class CSSkillEffectChangeInvisibility : CSSkillEffectBase {
	public CSSkillEffectChangeInvisibility() {
	}

	public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc) {
		target.EventQueue.LuaChangeUnitIvisibleBySkill(skillInst.SkillInstIdx, stageDesc.effect_param1);
	}

	public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc) {
		CSBattleObj caster = buffInst.GetOwner();
		if(caster != null) {
			target.EventQueue.LuaChangeUnitIvisibleByBuff(buffInst.buffInstID, effectDesc.param1);
		}
		
	}

	/// <summary>
	/// Removal goes to the owner's event queue rather than the target's, and is skipped when the
	/// owner is gone.
	/// </summary>
	public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc) {
		CSBattleObj caster = buffInst.GetOwner();
		if(caster != null) {
			caster.EventQueue.LuaRemoveUnitIvisibleByBuff(buffInst.buffInstID);
		}		
	}


}
}
