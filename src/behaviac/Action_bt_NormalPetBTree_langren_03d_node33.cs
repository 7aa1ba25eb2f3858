/*
 * Action leaf that calls CastSkill with the fixed value 301801, the same value node4 uses, and
 * returns the status CastSkill gives without change.
 */
using System;

namespace behaviac
{
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_NormalPetBTree_langren_03d_node33 : behaviac.Action
    {
        int method_p0;
        public Action_bt_NormalPetBTree_langren_03d_node33()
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
