/*
 * Skill effect with empty skill and buff hooks, so neither applying nor removing it changes any
 * unit, its AI included.
 */
using behaviac;

namespace WELRODEX
{
	//rt
	public class CSSkillEffectRefreshAI : CSSkillEffectBase
	{
		public CSSkillEffectRefreshAI()
		{
		}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
		{
		}

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
		{
		}

		public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
		{
		}
	}
}
