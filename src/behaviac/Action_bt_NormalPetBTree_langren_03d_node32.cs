/*
 * Action leaf that calls IsTargetInSpecialRange with 2.0, 0.0 and 0 from its constructor, the same
 * three values as node3, and returns the status as it is; casting the int field to int again at
 * the call has no effect.
 */
using System;

namespace behaviac
{
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_NormalPetBTree_langren_03d_node32 : behaviac.Action
    {
        double method_p0;
        double method_p1;
        int method_p2;
        public Action_bt_NormalPetBTree_langren_03d_node32()
            : base()
        {
            m_resultOption = EBTStatus.BT_INVALID;
            method_p0 = 2.000000;
            method_p1 = 0.000000;
            method_p2 = 0;
        }

        protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus result = ((RootAgent)pAgent).IsTargetInSpecialRange(method_p0, method_p1, (int)method_p2);

            return result;
        }
    }
}
