/*
 * Action leaf that calls IsTargetPassiveMonster on the agent, cast to RootAgent; with BT_INVALID
 * as result option, the method's own status becomes the node's status.
 */
using System;

namespace behaviac
{
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_NormalPetBTree_langren_03d_node21 : behaviac.Action
    {
        public Action_bt_NormalPetBTree_langren_03d_node21()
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
