/*
 * Action leaf that calls IsTargetPassiveMonster on the agent, cast to RootAgent, and returns its
 * status as it is; with BT_INVALID as result option, the method's answer becomes the node's
 * status.
 */
using System;

namespace behaviac
{
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_NormalPetBTree_langren_03d_node20 : behaviac.Action
    {
        public Action_bt_NormalPetBTree_langren_03d_node20()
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
