/*
 * Action leaf that calls TransferToHero on the agent, cast to RootAgent, and returns the method's
 * status as the node's own status without remapping it.
 */
using System;

namespace behaviac
{
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_NormalPetBTree_langren_03d_node67 : behaviac.Action
    {
        public Action_bt_NormalPetBTree_langren_03d_node67()
            : base()
        {
            m_resultOption = EBTStatus.BT_INVALID;
        }

        protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus result = ((RootAgent)pAgent).TransferToHero();

            return result;
        }
    }
}
