/*
 * When applied by a skill, sends the target moving to a randomly jittered point around targetPos.
 * Both buff hooks do nothing.
 */
namespace WELRODEX
{
	//rt
	public class CSSkillEffectMoveAndStop : CSSkillEffectBase
	{
		public CSSkillEffectMoveAndStop()
		{
		}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
		{
			// Each axis gets its own random offset between −5 and 5 from the caster's generator.
			// For example, (100, 40) may become (103.2, 36.9).
			target.Movement.MoveToPos(new CSPoint2D(targetPos.x + caster.csRamdom.GetDouble(-5, 5),targetPos.y + caster.csRamdom.GetDouble(-5, 5)));


		}

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
		{
		}

		public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
		{
		}
	}
}
