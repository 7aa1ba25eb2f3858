/*
 * Tells the target's summon controller to destroy a spell field. The field is picked by the first
 * effect parameter, from either the skill stage description or the buff effect description.
 * Removing the buff does nothing.
 */
namespace WELRODEX
{
	public class CSSkillEffectDestroySpellField : CSSkillEffectBase
	{
		public CSSkillEffectDestroySpellField()
		{
		}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
		{
			int idInBuff = stageDesc.effect_param1;
            target.SummonCtrl.DestroySpellField(idInBuff);
		}

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
		{
			int idInBuff = effectDesc.param1;
            target.SummonCtrl.DestroySpellField(idInBuff);
		}

		public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
		{
		}
	}
}
