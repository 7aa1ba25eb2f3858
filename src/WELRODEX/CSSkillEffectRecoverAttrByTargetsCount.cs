/*
 * When applied by a skill, adds to a chosen attribute of the target an amount scaled by how many
 * multi-targets the caster currently holds. Both buff hooks are empty.
 */
using System.Collections.Generic;

namespace WELRODEX
{
	//spell, rt
	public class CSSkillEffectRecoverAttrByTargetsCount : CSSkillEffectBase
	{
		public CSSkillEffectRecoverAttrByTargetsCount()
		{
		}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
		{
			int stType = stageDesc.effect_param1;
			int val = stageDesc.effect_param2;
			int percent = stageDesc.effect_param3;
			int multTargetsSize = 0;
			List<CSBattleUnit> multTargets = caster.MultTargetsLogic.GetMultTargets();
			// A null target list counts as zero, so the message then adds 0 value and 0 percent.
			// For example, val 50, percent 10 and 3 targets add 150 and 30.
			if (multTargets != null)
				multTargetsSize = multTargets.Count;
			target.SendMsg(CSBUMsgType.CS_BUC_MSG_ATTR_ADD, CSBUCMsgParamAttrAdd.Alloc(stType, val * multTargetsSize, percent * multTargetsSize));
		}

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
		{
		}

		public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
		{
		}
	}
}
