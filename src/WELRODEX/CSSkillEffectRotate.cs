/*
 * Sets the target's facing from a skill, either toward the opposing born point or to a configured
 * vector mirrored for the caster's side.
 */
using System;
using UnityEngine;

namespace WELRODEX
{
public class CSSkillEffectRotate : CSSkillEffectBase {
	public CSSkillEffectRotate() {
	}

	public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc) {
		int rotatX = stageDesc.effect_param1;
		int rotatY = stageDesc.effect_param2;
		int flipX = stageDesc.effect_param3;
		int flipY = stageDesc.effect_param4;
		int rotate2Center = stageDesc.effect_param5;

		double attackType = caster.AttrContainer.GetVal(EBattleUnitAttr.BUA_Map_AttackType);

		// 获取地图出生点
		CSCTestConf testConf = CSCGameDB.GetInstance().GetTestConf();
		CSPoint2D bornPos1 = new CSPoint2D(testConf.unitBornPos1x, testConf.unitBornPos1y);
		CSPoint2D bornPos2 = new CSPoint2D(testConf.unitBornPos2x, testConf.unitBornPos2y);

		// With rotate2Center 1, attack type 1 faces born point 2 and type 2 faces born point 1,
		// measured from the caster's position; any other type leaves the direction at (0, 0).
		if(rotate2Center == 1) {
			CSPoint2D newDir = new CSPoint2D(0, 0);
			if (attackType == 1) {
				newDir = bornPos2 - caster.GetCurPos();
			} else if (attackType == 2) {
				newDir = bornPos1 - caster.GetCurPos();
			}
			target.setCurDir(newDir.x, newDir.y, 1);
			return;
		}

		// For attack type 2, flipX 0 makes X negative and flipX 1 makes both X and Y negative, so
		// (5, -3) becomes (-5, -3). Other flipX values and attack types keep the vector.
		if (flipX == 0) {
			if(attackType == 2) {
				rotatX = -Math.Abs(rotatX);
			}
		} else if(flipX == 1) {
			if(attackType == 2) {
				rotatX = -Math.Abs(rotatX);
				rotatY = -Math.Abs(rotatY);
			}
		}

		target.setCurDir(rotatX, rotatY, 1);
	}

	public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc) {

	}

	public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc) {

	}


}
}
