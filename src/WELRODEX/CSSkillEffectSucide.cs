/*
 * Makes the target kill itself through its Sucide method, passing the first two effect parameters
 * and a skill ID. A killer player ID attribute is recorded first.
 */
namespace WELRODEX
{
	//rt
	public class CSSkillEffectSucide : CSSkillEffectBase
	{
		public CSSkillEffectSucide()
		{
		}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
		{
			int effect_param2 = stageDesc.effect_param1;
			int effect_param = stageDesc.effect_param2;
			// The killer ID is written before Sucide runs. By skill, it is the caster's
			// player-number attribute and the skill ID is the running skill. By buff, both come
			// from the buff's player index and triggering skill ID.
			target.AttrContainer.SetVal(CSBAttrDef.CS_BATTLE_ATTR_KILLER_PLAYER_ID, (int)caster.AttrContainer.GetVal(CSBAttrDef.CS_BATTLE_ATTR_PLAYER_NUM));
			target.Sucide(effect_param2, effect_param, skillInst.SkillID);
		}

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
		{
			int effect_param2 = effectDesc.param1;
			int effect_param = effectDesc.param2;
			target.AttrContainer.SetVal(CSBAttrDef.CS_BATTLE_ATTR_KILLER_PLAYER_ID, buffInst.GetPlayerIdx());
			target.Sucide(effect_param2, effect_param, buffInst.GetTriggerSkillID());
		}

		public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
		{
		}
	}
}
