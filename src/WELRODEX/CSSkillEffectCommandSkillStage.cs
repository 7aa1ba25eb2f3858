/*
 * When applied by a skill, queues a commander skill-stage event on the caster's event queue. The
 * event carries the caster's player index, the skill ID and the target's net ID. Both buff hooks
 * are empty.
 */
namespace WELRODEX
{
	public class CSSkillEffectCommandSkillStage : CSSkillEffectBase
	{
		public CSSkillEffectCommandSkillStage()
		{
		}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
		{
			caster.EventQueue.LuaCommanderSkillStage(caster.playerIdx, skillInst.SkillID, target.netID);
		}

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
		{
		}

		public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
		{
		}
	}
}
