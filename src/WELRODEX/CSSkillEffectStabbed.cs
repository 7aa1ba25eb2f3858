/*
 * Buff effect that holds the owner in place. It breaks all running skills, stores a stay time,
 * stabs movement at the current position and sets the stabbed and no-move states for the remaining
 * time. Removal clears both states and stops movement.
 */
using behaviac;

namespace WELRODEX
{
	//rt
	public class CSSkillEffectStabbed : CSSkillEffectBase
	{
		public CSSkillEffectStabbed()
		{
		}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
		{    
		}

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
		{
            CSBattleUnit att = buffInst.GetOwner() as CSBattleUnit;
			att.SkillInstPool.BreakAll();
			CSCBuffSDesc buffdesc = buffInst.GetBuffSDesc();
            // The stay time is the buff's configured duration divided by 1000.0. For example, 2500
            // gives 2.5, and the double divisor keeps the fraction.
            att.SetVal(CSBAttrDef.CS_BATTLE_ATTR_STAY_TIME, buffdesc.duration/1000.0);
            att.Movement.StabbedAtCurPos();
            att.StateCtrl.SetSimpleState(SimpleState.CS_SIMPLE_STATE_STABBED, buffInst.GetBuffLeftTime());
            att.StateCtrl.SetSimpleState(SimpleState.CS_SIMPLE_STATE_NOMOVE, buffInst.GetBuffLeftTime());
		}

		public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
		{
            CSBattleUnit att = buffInst.GetOwner() as CSBattleUnit;
            if (att != null)
            {
                att.StateCtrl.RemoveSimpleState(SimpleState.CS_SIMPLE_STATE_STABBED);
                att.StateCtrl.RemoveSimpleState(SimpleState.CS_SIMPLE_STATE_NOMOVE);

                att.Movement.MoveStop();
            }
		}
	}
}
