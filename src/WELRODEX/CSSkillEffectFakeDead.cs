/*
 * Buff effect that puts the buff owner into the fake-death and immune simple states for the buff's
 * remaining time. It clears both states when the buff is removed. Applying it by skill does
 * nothing.
 */
namespace WELRODEX
{
	//buff
	public class CSSkillEffectFakeDead : CSSkillEffectBase
	{
		public CSSkillEffectFakeDead()
		{
		}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
		{
		}

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
		{
			CSBattleUnit att = buffInst.Owner as CSBattleUnit;
            CSStateCtrl stCtrl = att.StateCtrl;
            stCtrl.SetSimpleState(SimpleState.CS_SIMPLE_STATE_FAKE_DEATH, buffInst.GetBuffLeftTime());
            stCtrl.SetSimpleState(SimpleState.CS_SIMPLE_STATE_IMMUNE, buffInst.GetBuffLeftTime());
		}

		public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
		{
            CSBattleUnit att = buffInst.Owner as CSBattleUnit;
            // Removal first checks that the owner is a battle unit, then clears both states
            // together so that the immune state does not outlast the fake-death state.
            if (att != null)
            {
                att.StateCtrl.RemoveSimpleState(SimpleState.CS_SIMPLE_STATE_FAKE_DEATH);
                att.StateCtrl.RemoveSimpleState(SimpleState.CS_SIMPLE_STATE_IMMUNE);

            }
		}
	}
}
