/*
 * Action leaf that calls MoveToHero on the agent, cast to RootAgent, and returns its status
 * directly, so a running or failed move reaches the parent.
 */
using System;

namespace behaviac
{
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_NormalPetBTree_langren_03d_node9 : behaviac.Action
    {
        public Action_bt_NormalPetBTree_langren_03d_node9()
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
