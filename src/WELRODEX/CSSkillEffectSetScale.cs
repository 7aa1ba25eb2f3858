/*
 * Queues a set-object-scale event for the target's net ID with a rate, a limit and minus_base from
 * the first three effect parameters. By skill, the event goes to the target's event queue. By
 * buff, it goes to the owner's event queue.
 */
namespace WELRODEX
{
	public class CSSkillEffectSetScale : CSSkillEffectBase
	{
		public CSSkillEffectSetScale()
		{
		}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
		{
			int rate = stageDesc.effect_param1;
			int limit = stageDesc.effect_param2;
			int minus_base = stageDesc.effect_param3;
			// A zero minus_base is sent as 1 in both paths. For example, param3 0 sends 1 and
			// param3 5 sends 5.
			if (minus_base == 0)
			{
				minus_base = 1;
			}
			target.EventQueue.LuaCSEID_SET_OBJ_SCALE(target.netID, rate, limit, minus_base);
		}

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
		{
			CSBattleUnit caster = buffInst.GetOwner() as CSBattleUnit;
			// The buff path returns without queuing anything when the owner is not a battle unit.
			if (caster == null)
				return;
			int rate = effectDesc.param1;
			int limit = effectDesc.param2;
			int minus_base = effectDesc.param3;
			if (effectDesc.param3 == 0)
			{
				minus_base = 1;
			}
			caster.EventQueue.LuaCSEID_SET_OBJ_SCALE(target.netID, rate, limit, minus_base);
		}

		public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
		{
		}
	}
}
