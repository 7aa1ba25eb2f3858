/*
 * Action leaf that calls IsTargetPassiveMonster on the agent, cast to RootAgent, and returns that
 * status directly; it takes no arguments, so each tick asks the same question.
 */
using System;

namespace behaviac
{
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_NormalPetBTree_langren_03d_node41 : behaviac.Action
    {
        public Action_bt_NormalPetBTree_langren_03d_node41()
            : base()
        {
            m_resultOption = EBTStatus.BT_INVALID;
        }

        protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus result = ((RootAgent)pAgent).IsTargetPassiveMonster();

            return result;
        }
    }
}
