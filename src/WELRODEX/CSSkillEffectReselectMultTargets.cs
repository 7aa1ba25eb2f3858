/*
 * When applied by a skill, makes the target's multi-target logic reselect its candidate targets.
 * Filter, count, range, sort type and extra parameters come from the stage description. Zero
 * values fall back to the caster's player-modified skill description. Both buff hooks are empty.
 */
using behaviac;

namespace WELRODEX
{
	//rt
	public class CSSkillEffectReselectMultTargets : CSSkillEffectBase
	{
		public CSSkillEffectReselectMultTargets()
		{
		}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
		{
			int SkillTargetFilter = stageDesc.effect_param1;
			int SkillTargetMax = 0;
			CSCSkillSDesc skillDesc = caster.mgr.GetSkillSDescFromPlayerDBModifier(caster.GetPlayerIdx(), skillInst.SkillID);
			double SkillTargetRange = stageDesc.effect_param3;
			// A range of 0 falls back to the skill's own range. A zero effect_param4 likewise
			// falls back to the skill's target_filter.
			if (SkillTargetRange == 0)
				SkillTargetRange = skillDesc.range;
			
			int SkillTargetFilterNewProtocol = stageDesc.effect_param4;
			if (SkillTargetFilterNewProtocol == 0)
				SkillTargetFilterNewProtocol = skillDesc.target_filter;
			
			SkillTargetMax = stageDesc.effect_param2;
			
			int SkillEndRange = 0;
			SkillEndRange = stageDesc.range_type;

			int sortType = stageDesc.effect_param5;
			bool includeSelf = false;
			// A sort type of 100 or more sets includeSelf and has 100 removed. For example, 102
			// becomes sort type 2 with includeSelf true.
			if (sortType >= 100)
			{
				includeSelf = true;
				sortType -= 100;
			}
			//获取备选目标数组
			target.MultTargetsLogic.ReselectMultTargets(SkillTargetFilterNewProtocol, SkillTargetMax, sortType, SkillTargetRange,SkillEndRange,stageDesc.effect_param7,stageDesc.effect_param8,skillInst.SkillID,includeSelf);
		}

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
		{
		}

		public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
		{
		}
	}
}
