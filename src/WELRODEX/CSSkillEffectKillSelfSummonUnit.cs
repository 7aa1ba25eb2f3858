/*
 * When applied by a skill, tells the target's summon controller to destroy the battle unit
 * identified by the first stage effect parameter. The buff apply and remove hooks do nothing.
 */
namespace WELRODEX
{
	public class CSSkillEffectKillSelfSummonUnit : CSSkillEffectBase
	{
		public CSSkillEffectKillSelfSummonUnit()
		{
		}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
		{
            int idInBuff = stageDesc.effect_param1;
            target.SummonCtrl.DestroyBattleUnit(idInBuff);
		}

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
		{
		}

		public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
		{
		}
	}
}
