/*
 * When applied by a skill, hands targetPos to the target's movement component as its target move
 * position. Applying or removing it by buff does nothing.
 */
namespace WELRODEX
{
	//rt
	public class CSSkillEffectSetMoveToPos : CSSkillEffectBase
	{
		public CSSkillEffectSetMoveToPos()
		{
		}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
		{
			target.Movement.SetTargetMovePos(targetPos);
		}

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
		{
		}

		public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
		{
		}
	}
}
