/*
 * Queues a reset-object-scale event for the target's net ID on the target's event queue. The reset
 * type and minus_base come from the first two effect parameters, by skill or by buff. Removal does
 * nothing.
 */
namespace WELRODEX
{
	//rt
	public class CSSkillEffectResetScale : CSSkillEffectBase
	{
		public CSSkillEffectResetScale()
		{
		}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
		{
			int resetType = stageDesc.effect_param1;
			int minus_base = stageDesc.effect_param2;
			// A zero second parameter is replaced by 1 before queuing, so the event never gets
			// minus_base 0. For example, param2 0 sends 1 and param2 4 sends 4.
			if (stageDesc.effect_param2 == 0)
			{
				minus_base = 1;
			}
			target.EventQueue.LuaCSEID_RESET_OBJ_SCALE(target.netID, resetType, minus_base);
		}

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
		{
			int resetType = effectDesc.param1;
			int minus_base = effectDesc.param2;
			if (effectDesc.param2 == 0)
			{
				minus_base = 1;
			}
			target.EventQueue.LuaCSEID_RESET_OBJ_SCALE(target.netID, resetType, minus_base);
		}

		public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
		{
		}
	}
}
