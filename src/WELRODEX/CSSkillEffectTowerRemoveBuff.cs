/*
 * Removes buff BuffCode with count Cnt from one of the caster team's tower units, using the same
 * misc slot lookup as the tower add and cast effects.
 */
using UnityEngine;

namespace WELRODEX
{
public class CSSkillEffectTowerRemoveBuff : CSSkillEffectBase {
	public CSSkillEffectTowerRemoveBuff() {
	}

	public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc) {
		int TowerCode = stageDesc.effect_param1;
		int BuffCode = stageDesc.effect_param2;
		int Cnt = stageDesc.effect_param5;
		// A count of 0 or less is raised to 1 before the removal call.
		if (Cnt <= 0){
			Cnt = 1;
		}
		int IDIndex = (caster.GetTeamIdx() - 1) * 3 + TowerCode;
		int UnitID = (int)caster.mgr.battleLuaData.GetMiscVal(3 + IDIndex - 1);
		CSBattleUnit battleUnit = caster.mgr.GetUnitByID(UnitID);
		// The unit is skipped when it is missing or in state 1.
		if(battleUnit != null && !battleUnit.StateCtrl.HasState(1)) {
			battleUnit.BuffCtrl.RemoveBuff(BuffCode, Cnt);
		}
	}

	public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc) {

	}

	public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc) {

	}


}
}
