/*
 * Action leaf that calls IsTargetInSpecialRange with three arguments fixed in the constructor,
 * 2.0, 0.0 and 0, and returns the status unchanged; the fields are never reassigned, so every tick
 * passes the same values.
 */
using System;

namespace behaviac
{
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_NormalPetBTree_langren_03d_node3 : behaviac.Action
    {
        double method_p0;
        double method_p1;
        int method_p2;
        public Action_bt_NormalPetBTree_langren_03d_node3()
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
