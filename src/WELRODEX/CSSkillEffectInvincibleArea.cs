/*
 * Creates a battle area through the event queue's LuaAddBattleArea call. The call passes the
 * constant 2 first, then a target filter, a time value, a buff ID, an x/y position and a range
 * type, all read from the effect description.
 */
namespace WELRODEX
{
	//rt
	public class CSSkillEffectInvincibleArea : CSSkillEffectBase
	{
		public CSSkillEffectInvincibleArea()
		{
		}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
		{
			int range_type = stageDesc.effect_param1;
			int target_filter = stageDesc.effect_param2;
			int bufferId = stageDesc.effect_param3;
			int productInterval = stageDesc.effect_param4;
			caster.EventQueue.LuaAddBattleArea(2, target_filter, productInterval, bufferId, targetPos.x, targetPos.y, range_type);
		}

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
		{
			CSBattleObj owner = buffInst.Owner;
			int range_type = effectDesc.param1;
			int target_filter = effectDesc.param2;
			// In the buff path, the time slot gets the buff's remaining time and the position is
			// the owner's current position. The skill path uses effect_param4 and targetPos
			// instead.
			double life = buffInst.GetBuffLeftTime();
			int bufferId = effectDesc.param3;
			CSPoint2D pos = owner.GetCurPos();
			owner.EventQueue.LuaAddBattleArea(2, target_filter, life, bufferId, pos.x, pos.y, range_type);
		}

		public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
		{
		}
	}
}
