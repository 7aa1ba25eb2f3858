/*
 * Queues a unit-disappear-to-enemy event on the target's event queue, passing the first effect
 * parameter. It does this whether the effect comes from a skill stage or a buff. Buff removal
 * queues nothing.
 */
namespace WELRODEX
{
	//rt
	public class CSSkillEffectDisapearToEnemy : CSSkillEffectBase
	{
		public CSSkillEffectDisapearToEnemy()
		{
		}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
		{
			target.EventQueue.LuaCSEID_UNIT_DISAPPEAR_TO_ENEMY(stageDesc.effect_param1);
		}

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
		{
			target.EventQueue.LuaCSEID_UNIT_DISAPPEAR_TO_ENEMY(effectDesc.param1);
		}

		public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
		{
		}
	}
}
