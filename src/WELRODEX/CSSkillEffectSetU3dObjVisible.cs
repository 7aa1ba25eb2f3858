/*
 * Queues a set-object-visible event on the target's event queue, passing an activation type and a
 * visibility value. Both come from the first two effect parameters of the skill stage or the buff
 * description. Buff removal queues nothing, so it does not undo the change.
 */
namespace WELRODEX
{
	//rt
	public class CSSkillEffectSetU3dObjVisible : CSSkillEffectBase
	{
		public CSSkillEffectSetU3dObjVisible()
		{
		}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
		{
			int activationType = stageDesc.effect_param1;
			int visible = stageDesc.effect_param2;
			target.EventQueue.LuaCSEID_SET_OBJ_VISIBLE(activationType, visible);
		}

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
		{
			int activationType = effectDesc.param1;
			int visible = effectDesc.param2;
			target.EventQueue.LuaCSEID_SET_OBJ_VISIBLE(activationType, visible);
		}

		public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
		{
		}
	}
}
