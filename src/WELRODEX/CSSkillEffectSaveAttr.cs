/*
 * Copies the target's attribute whose ID is the first effect parameter into its saved-scale
 * attribute, by skill or by buff. Removing the buff leaves the saved value in place.
 */
namespace WELRODEX
{
	//rt
	public class CSSkillEffectSaveAttr : CSSkillEffectBase
	{
		public CSSkillEffectSaveAttr()
		{
		}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
		{
			target.AttrContainer.SetVal(CSBAttrDef.CS_BATTLE_ATTR_SAVED_SCALE, target.AttrContainer.GetVal(stageDesc.effect_param1));
		}

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
		{
			target.AttrContainer.SetVal(CSBAttrDef.CS_BATTLE_ATTR_SAVED_SCALE, target.AttrContainer.GetVal(effectDesc.param1));
		}

		public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
		{
		}
	}
}
