/*
 * Action leaf that calls MoveToTarget on the agent, cast to RootAgent, and returns its status, so
 * a running status from the move keeps this node running.
 */
using System;

namespace behaviac
{
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_NormalPetBTree_langren_03d_node42 : behaviac.Action
    {
        public Action_bt_NormalPetBTree_langren_03d_node42()
            : base()
        {
            m_resultOption = EBTStatus.BT_INVALID;
        }

        protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus result = ((RootAgent)pAgent).MoveToTarget();

            return result;
        }
    }
}
