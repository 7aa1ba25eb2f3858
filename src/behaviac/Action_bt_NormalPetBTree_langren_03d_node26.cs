/*
 * Action leaf that calls IsTargetPassiveMonster, with no arguments, on the RootAgent and returns
 * its answer directly as the node's status.
 */
using System;

namespace behaviac
{
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_NormalPetBTree_langren_03d_node26 : behaviac.Action
    {
        public Action_bt_NormalPetBTree_langren_03d_node26()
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
