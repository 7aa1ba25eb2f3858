/*
 * Adds a buff to one of the caster team's tower units, found by tower code through the battle Lua
 * misc values.
 */
using UnityEngine;

namespace WELRODEX
{
public class CSSkillEffectTowerAddBuff : CSSkillEffectBase {
	public CSSkillEffectTowerAddBuff() {
	}

	public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc) {
		int TowerCode = stageDesc.effect_param1;
		int BuffCode = stageDesc.effect_param2;
		// The time is scaled by 0.001, so 5000 gives 5.0, and a count of 0 or less becomes 1.
		double BuffTime = stageDesc.effect_param3 * 0.001;
		int addNum = stageDesc.effect_param4;
		int Cnt = stageDesc.effect_param5;
		if (Cnt <= 0){
			Cnt = 1;
		}
		// Each team has three slots: team 2 with tower 1 gives index 4 and misc slot 6.
		int IDIndex = (caster.GetTeamIdx() - 1) * 3 + TowerCode;
		int UnitID = (int)caster.mgr.battleLuaData.GetMiscVal(3 + IDIndex - 1);
		CSBattleUnit battleUnit = caster.mgr.GetUnitByID(UnitID);
		if(battleUnit != null && !battleUnit.StateCtrl.HasState(1)) {
			battleUnit.BuffCtrl.AddBuff(BuffCode, BuffTime, battleUnit, battleUnit.netID, -1, Cnt, addNum);
		}
	}

	public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc) {

	}

	public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc) {

	}


}
}
