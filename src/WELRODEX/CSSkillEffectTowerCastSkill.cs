/*
 * Asks one of the caster team's tower units to trigger an AI skill. The skill path takes the team
 * from the caster, and the buff path takes it from the buff owner.
 */
using UnityEngine;

namespace WELRODEX
{
public class CSSkillEffectTowerCastSkill : CSSkillEffectBase {
	public CSSkillEffectTowerCastSkill() {
	}

	public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc) {
		int TowerCode = stageDesc.effect_param1;
		int SkillCode = stageDesc.effect_param2;
		// Team 1 with tower 2 gives index 2 and misc slot 4, and the value in that slot is used as
		// a unit id.
		int IDIndex = (caster.GetTeamIdx() - 1) * 3 + TowerCode;
		int UnitID = (int)caster.mgr.battleLuaData.GetMiscVal(3 + IDIndex - 1);
		CSBattleUnit battleUnit = caster.mgr.GetUnitByID(UnitID);
		// Nothing is triggered if the unit is gone or already has state 1.
		if(battleUnit != null && !battleUnit.StateCtrl.HasState(1)) {
			battleUnit.SkillInstPool.NoticeTriggerAISkill(SkillCode);
		}
	}

	public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc) {
		int TowerCode = effectDesc.param1;
		int SkillCode = effectDesc.param2;
		CSBattleUnit caster = buffInst.GetOwner() as CSBattleUnit;
		// A buff whose owner is not a battle unit does nothing.
		if(caster == null)
			return;
		int IDIndex = (caster.GetTeamIdx() - 1) * 3 + TowerCode;
		int UnitID = (int)caster.mgr.battleLuaData.GetMiscVal(3 + IDIndex - 1);
		CSBattleUnit battleUnit = caster.mgr.GetUnitByID(UnitID);
		if(battleUnit != null && !battleUnit.StateCtrl.HasState(1)) {
			battleUnit.SkillInstPool.NoticeTriggerAISkill(SkillCode);
		}
	}

	public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc) {

	}


}
}
