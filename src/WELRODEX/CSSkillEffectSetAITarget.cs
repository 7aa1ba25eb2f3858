/*
 * Locks a unit's AI target. By skill, the caster locks onto the target with effect_param1. By
 * buff, the owner locks onto the buff caster with 100. Removal calls LockTarget again with 0 for
 * the same caster, once it has confirmed the owner is a battle unit.
 */
namespace WELRODEX
{
	//rt
	public class CSSkillEffectSetAITarget : CSSkillEffectBase
	{
		public CSSkillEffectSetAITarget()
		{
		}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
		{
			caster.TargetLogic.LockTarget(target.netID, stageDesc.effect_param1);

		}

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
		{
			CSBattleUnit att = buffInst.GetOwner() as CSBattleUnit;
			att.TargetLogic.LockTarget(buffInst.Caster.netID, 100);
		}

		public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
		{
			CSBattleUnit att = buffInst.GetOwner() as CSBattleUnit;
            if (att != null)
            {
                att.TargetLogic.LockTarget(buffInst.Caster.netID, 0);
            }
		}
	}
}
