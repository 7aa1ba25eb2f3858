/*
 * Action leaf that calls IsTargetInSpecialRange with 8.0, 4.0 and 0, fixed in the constructor, and
 * passes the result back; the first two values are double the 4.0 and 2.0 used by node39.
 */
using System;

namespace behaviac
{
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_NormalPetBTree_langren_03d_node44 : behaviac.Action
    {
        double method_p0;
        double method_p1;
        int method_p2;
        public Action_bt_NormalPetBTree_langren_03d_node44()
            : base()
        {
            m_resultOption = EBTStatus.BT_INVALID;
            method_p0 = 8.000000;
            method_p1 = 4.000000;
            method_p2 = 0;
        }

        protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus result = ((RootAgent)pAgent).IsTargetInSpecialRange(method_p0, method_p1, (int)method_p2);

            return result;
        }
    }
}
