/*
 * When applied by a skill, forwards a commander skill-proc request to the caster's event queue
 * with the player index, a skill ID and a command ID. Both buff hooks are empty.
 */
namespace WELRODEX
{
	public class CSSkillEffectCommandSkillProc : CSSkillEffectBase
	{
		public CSSkillEffectCommandSkillProc()
		{
		}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
		{
			int CommandID = stageDesc.effect_param1;
			int UseSkillID = stageDesc.effect_param2;
			// A non-positive effect_param2 falls back to the running skill's ID. For example,
			// param2 = 0 with SkillID 3001 sends 3001.
			if (UseSkillID <= 0)
			{
				UseSkillID = skillInst.SkillID;
			}
			caster.EventQueue.LuaCommanderSkillProc(caster.playerIdx, UseSkillID, CommandID);
		}

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
		{
		}

		public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
		{
		}
	}
}
