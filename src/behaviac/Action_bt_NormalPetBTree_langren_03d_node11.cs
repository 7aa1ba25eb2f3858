/*
 * Action leaf that calls MoveToHero on the agent, cast to RootAgent, and passes the status
 * straight back, so a running move keeps this node running.
 */
using System;

namespace behaviac
{
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_NormalPetBTree_langren_03d_node11 : behaviac.Action
    {
        public Action_bt_NormalPetBTree_langren_03d_node11()
            : base()
        {
            m_resultOption = EBTStatus.BT_INVALID;
        }

        protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus result = ((RootAgent)pAgent).MoveToHero();

            return result;
        }
    }
}
