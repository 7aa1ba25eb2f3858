/*
 * Action leaf that calls HeroPathFinding on the agent and returns that status as it is; the cast
 * throws InvalidCastException if the agent is not a RootAgent.
 */
using System;

namespace behaviac
{
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_NormalPetBTree_langren_03d_node10 : behaviac.Action
    {
        public Action_bt_NormalPetBTree_langren_03d_node10()
            : base()
        {
            m_resultOption = EBTStatus.BT_INVALID;
        }

        protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus result = ((RootAgent)pAgent).HeroPathFinding();

            return result;
        }
    }
}
