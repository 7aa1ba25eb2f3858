/*
 * Buff effect that sends the owner toward the buff caster. It has the target lock onto the caster
 * with param1, sets the move-to-spell state for the remaining time and applies a temporary width
 * change of −50 tagged with the buff ID and layer. It then breaks all running skills and starts
 * path movement. Removal clears the state and sends the width change again.
 */
namespace WELRODEX
{
    public class CSSkillEffectMoveToCaster : CSSkillEffectBase
    {
        public CSSkillEffectMoveToCaster()
        {
        }

        public override void ApplyBySkill(SkillInstParam skillInst, CSBattleUnit caster, CSBattleUnit target, CSPoint2D targetPos, CSCSkillStageDesc stageDesc)
        {
        }

        public override void ApplyByBuff(CSBUCBuffInst buffInst, CSBattleUnit target, CSCBuffEffectDesc effectDesc)
        {
            target.TargetLogic.LockTarget(buffInst.GetCasterID(), effectDesc.param1);
            CSBattleUnit att = buffInst.GetOwner() as CSBattleUnit;
            att.StateCtrl.SetSimpleState(SimpleState.CS_SIMPLE_STATE_MOVETO_SPELL, buffInst.GetBuffLeftTime());
			att.SendMsg(CSBUMsgType.CS_BUC_MSG_ATTR_CHG_TMP, CSBUCMsgParamAttrChgTmp.Alloc(CSBAttrDef.CS_BATTLE_ATTR_WIDTH, -50, buffInst.GetID(), buffInst.GetLayer(), false));
			att.SkillInstPool.BreakAll();
            att.Movement.MoveWithPath();
        }

        public override void RemoveByBuff(CSBUCBuffInst buffInst, CSCBuffEffectDesc effectDesc)
        {
            CSBattleUnit att = buffInst.GetOwner() as CSBattleUnit;
            if (att != null)
            {
                att.StateCtrl.RemoveSimpleState(SimpleState.CS_SIMPLE_STATE_MOVETO_SPELL, false);
                // The revert uses value 0 and a final flag of true. It is keyed by the same buff
                // ID and layer as the apply call, so it refers to the same temporary change.
                att.SendMsg(CSBUMsgType.CS_BUC_MSG_ATTR_CHG_TMP, CSBUCMsgParamAttrChgTmp.Alloc(CSBAttrDef.CS_BATTLE_ATTR_WIDTH,	0, buffInst.GetID(), buffInst.GetLayer(), true));
            }
        }
    }
}
