/*
 * Buff-only effect. Applying the buff queues a dead-fly-ball event on the buff owner's event
 * queue, carrying the buff caster's net ID. The skill and removal hooks are empty.
 */
namespace WELRODEX
{
	//buff
	public class CSSkillEffectDeadFlyBall : CSSkillEffectBase
	{
		public CSSkillEffectDeadFlyBall()
		{
		}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
		{
		}

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
		{
			CSBattleObj owner = buffInst.Owner;
            CSBattleObj caster = buffInst.Caster;
			owner.EventQueue.LuaCSEID_DEAD_FLY_BALL(caster.netID);
		}

		public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
		{
		}
	}
}
