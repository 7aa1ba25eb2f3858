/*
 * Action leaf that calls IsTargetPassiveMonster and returns its status unchanged; the cast to
 * RootAgent throws InvalidCastException for any other agent type.
 */
using System;

namespace behaviac
{
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_NormalPetBTree_langren_03d_node47 : behaviac.Action
    {
        public Action_bt_NormalPetBTree_langren_03d_node47()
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
