/*
 * Overwrites up to three properties on the target from the first three skill parameters: move
 * block type, target type and AI filter. The buff hooks are empty.
 */
using UnityEngine;

namespace WELRODEX
{
public class CSSkillEffectChangeProperty : CSSkillEffectBase {
	public CSSkillEffectChangeProperty() {
	}

	public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc) {
		int moveBlockType = stageDesc.effect_param1;
		int targetType = stageDesc.effect_param2;
		int aiFilter = stageDesc.effect_param3;

		// Each property changes only for a positive parameter, so 0 or a negative value keeps the
		// current one; the attribute is written before the matching Change call.
		if(moveBlockType > 0) {
			target.AttrContainer.SetVal(EBattleUnitAttr.BUA_MoveBlockType, moveBlockType);
			target.ChangeMoveBlockType(moveBlockType);
		}

		if(targetType > 0) {
			target.AttrContainer.SetVal(EBattleUnitAttr.BUA_TargetType, targetType);
			target.ChangeTargetType(targetType);
		}

		if(aiFilter > 0) {
			target.AttrContainer.SetVal(EBattleUnitAttr.BUA_AiFilter, aiFilter);
			target.ChangeAITargetFilter(aiFilter);
		}
	}

	public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc) {

	}

	public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc) {

	}


}
}
