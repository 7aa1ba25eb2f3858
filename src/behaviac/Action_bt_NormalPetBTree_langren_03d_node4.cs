/*
 * Action leaf that calls CastSkill with the fixed value 301801 from its constructor and returns
 * that call's status unchanged, so a failed or running cast reaches the parent.
 */
using System;

namespace behaviac
{
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_NormalPetBTree_langren_03d_node4 : behaviac.Action
    {
        int method_p0;
        public Action_bt_NormalPetBTree_langren_03d_node4()
            : base()
        {
            m_resultOption = EBTStatus.BT_INVALID;
            method_p0 = 301801;
        }

        protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus result = ((RootAgent)pAgent).CastSkill((int)method_p0);

            return result;
        }
    }
}
