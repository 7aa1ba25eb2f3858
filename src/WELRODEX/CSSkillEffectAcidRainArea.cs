/*
 * Skill effect whose three overrides, for skill application and for buff apply and removal, each
 * only log the error "effect is deprecated" through GSELogBase and change no battle state.
 */
namespace WELRODEX
{
	//rt
	public class CSSkillEffectAcidRainArea : CSSkillEffectBase
	{
		public CSSkillEffectAcidRainArea()
		{
		}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
		{
            GSELogBase.LogErr("effect is deprecated");
        }

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
		{
            GSELogBase.LogErr("effect is deprecated");
        }

		public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
		{
            GSELogBase.LogErr("effect is deprecated");
        }
	}
}
