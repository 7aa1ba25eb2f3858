/*
 * Heals the target by sending an attribute-add message on current HP. The amount comes from param2
 * of the effect description and is scaled by a heal-bonus attribute of the caster. The skill path
 * reads the direct caster and the buff path reads the buff's root caster.
 */
namespace WELRODEX
{
	//rt
	public class CSSkillEffectCure : CSSkillEffectBase
	{
		public CSSkillEffectCure()
		{
		}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
		{
			// The bonus attribute is read in units of 0.0001, so a bonus of 2500 turns a base of
			// 100 into 100 × 1.25 = 125. Param3 is passed on as the percentage flag.
			double nHealVal = stageDesc.effect_param2 * (1+caster.AttrContainer.GetVal(CSBAttrDef.CS_BATTLE_ATTR_CUR_HP_ADD) * 0.0001);
			int bPercentage = stageDesc.effect_param3;
			target.SendMsg(CSBUMsgType.CS_BUC_MSG_ATTR_ADD, CSBUCMsgParamAttrAdd.Alloc(CSBAttrDef.CS_BATTLE_ATTR_CUR_HP, nHealVal, bPercentage));
		}

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
		{
			CSBattleObj caster = buffInst.GetRootCaster();
			double nHealVal = effectDesc.param2 * (1+caster.AttrContainer.GetVal(CSBAttrDef.CS_BATTLE_ATTR_CUR_HP_ADD)*0.0001);
			int bPercentage = effectDesc.param3;
			target.SendMsg(CSBUMsgType.CS_BUC_MSG_ATTR_ADD, CSBUCMsgParamAttrAdd.Alloc(CSBAttrDef.CS_BATTLE_ATTR_CUR_HP, nHealVal, bPercentage));
		}
	}
}
