/*
 * Forwards skill application to the caster's event queue with the target's net ID, the target
 * position, the stage ID and the skill instance index.
 */
namespace WELRODEX
{
	//rt
	public class CSSkillEffectMineCollectorArea : CSSkillEffectBase
	{
		public CSSkillEffectMineCollectorArea()
		{
		}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
		{
			caster.EventQueue.LuaSkillEffApplyBySkill(target.netID, targetPos.x, targetPos.y, stageDesc.id, skillInst.SkillInstIdx);
		}
	}
}
