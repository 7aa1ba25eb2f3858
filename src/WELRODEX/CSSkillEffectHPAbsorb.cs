/*
 * Buff effect that sets the health-absorb simple state on the owner for the buff's remaining time
 * and adds param1 to its health-absorb attribute. Removal clears the state and subtracts the same
 * amount.
 */
namespace WELRODEX
{
	//buff
	public class CSSkillEffectHPAbsorb : CSSkillEffectBase
	{
		public CSSkillEffectHPAbsorb()
		{
		}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
		{
		}

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
		{
            CSBattleUnit att = buffInst.Owner as CSBattleUnit;
            att.StateCtrl.SetSimpleState(SimpleState.CS_SIMPLE_STATE_HEALTH_ABSORB, buffInst.GetBuffLeftTime());
			double val = effectDesc.param1;
			att.SendMsg(CSBUMsgType.CS_BUC_MSG_ATTR_ADD, CSBUCMsgParamAttrAdd.Alloc(CSBAttrDef.CS_BATTLE_ATTR_HEALTH_ABSORB, val, 0));
		}

		public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
		{
            CSBattleUnit att = buffInst.Owner as CSBattleUnit;
            att.StateCtrl.RemoveSimpleState(SimpleState.CS_SIMPLE_STATE_HEALTH_ABSORB);
			// Negating param1 undoes the add made at apply time. For example, +30 followed by −30
			// returns the attribute to its earlier value, as long as the buff description's param1
			// is the same at both times.
			att.SendMsg(CSBUMsgType.CS_BUC_MSG_ATTR_ADD, CSBUCMsgParamAttrAdd.Alloc(CSBAttrDef.CS_BATTLE_ATTR_HEALTH_ABSORB, -(double)effectDesc.param1, 0));
		}
	}
}
