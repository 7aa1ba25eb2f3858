/*
 * Sets a property on the target's skill instance pool from the first two effect parameters of
 * either the skill stage or the buff description. Removing the buff leaves the property as set.
 */
namespace WELRODEX
{
	//rt
	public class CSSkillEffectModifySkillProperty : CSSkillEffectBase
	{
		public CSSkillEffectModifySkillProperty()
		{
		}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
		{
			target.SkillInstPool.SetSkillProperty(stageDesc.effect_param1, stageDesc.effect_param2);
		}

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
		{
			target.SkillInstPool.SetSkillProperty(effectDesc.param1, effectDesc.param2);
		}

		public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
		{
		}
	}
}
