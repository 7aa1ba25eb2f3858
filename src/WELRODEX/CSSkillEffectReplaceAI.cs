/*
 * Rebuilds the target's behaviac behavior tree with the config AI type. It uses the tree name from
 * the skill stage or buff description, and falls back to "NormalTree" when that name is null or
 * empty.
 */
using behaviac;

namespace WELRODEX
{
	public class CSSkillEffectReplaceAI : CSSkillEffectBase
	{
		public CSSkillEffectReplaceAI()
		{
		}

		public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
		{
			string bt_name = stageDesc.bt_name;
			// Both branches create a fresh RootAgent for the rebuild, and only the tree name
			// differs. For example, an empty bt_name rebuilds with NormalTree.
			if(bt_name != null && bt_name != string.Empty) {
				RootAgent ret = new RootAgent();
				target.behaviacAI.ReBuildBehaviorTreeWithAiType(ret, bt_name, (int)EAITYPE.EAITYPE_CONFIG);
			} else {
				RootAgent ret = new RootAgent();
				target.behaviacAI.ReBuildBehaviorTreeWithAiType(ret, "NormalTree", (int)EAITYPE.EAITYPE_CONFIG);
			}
		}

		public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
		{
			string bt_name = effectDesc.bt_name;
			if(bt_name != null && bt_name != string.Empty) {
				RootAgent ret = new RootAgent();
				target.behaviacAI.ReBuildBehaviorTreeWithAiType(ret, bt_name, (int)EAITYPE.EAITYPE_CONFIG);
			} else {
				RootAgent ret = new RootAgent();
				target.behaviacAI.ReBuildBehaviorTreeWithAiType(ret, "NormalTree", (int)EAITYPE.EAITYPE_CONFIG);
			}
			
		}

		public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
		{
		}
	}
}
