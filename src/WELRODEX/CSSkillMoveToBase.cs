/*
 * Sends the target moving to an entry of CSDataUtil.s_enemyBasePos chosen from the target's
 * attribute 52, by skill or by buff. Removal does nothing.
 */
using behaviac;

namespace WELRODEX
{
	public class CSSkillMoveToBase : CSSkillEffectBase
	{
		public CSSkillMoveToBase()
		{
		}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
		{
			// The value is cast to int, taken modulo 2 and raised by 1. So 4 picks index 0 and 5
			// picks index 1. A negative odd value gives 0 and fails the bounds check, as does a
			// too-short array, and then there is no move.
			int enemyBaseID = (int)target.AttrContainer.GetVal(52) % 2 + 1;
			if (enemyBaseID > 0 && enemyBaseID <= CSDataUtil.s_enemyBasePos.Length)
			{
				CSPoint2D targetEnemyBasePos = CSDataUtil.s_enemyBasePos[enemyBaseID-1];
				target.Movement.MoveToPos(targetEnemyBasePos);
			}
		}

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
		{
			int enemyBaseID = (int)target.AttrContainer.GetVal(52) % 2 + 1;
			if (enemyBaseID > 0 && enemyBaseID <= CSDataUtil.s_enemyBasePos.Length)
			{
				CSPoint2D targetEnemyBasePos = CSDataUtil.s_enemyBasePos[enemyBaseID-1];
				target.Movement.MoveToPos(targetEnemyBasePos);
			}
		}

		public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
		{
		}
	}
}
