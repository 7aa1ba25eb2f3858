/*
 * Action leaf that calls IsTargetInSpecialRange with 4.0, 2.0 and 0, set once in the constructor,
 * and returns the status it gets; only the first two values differ from the 2.0 and 0.0 that node3
 * uses.
 */
using System;

namespace behaviac
{
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_NormalPetBTree_langren_03d_node39 : behaviac.Action
    {
        double method_p0;
        double method_p1;
        int method_p2;
        public Action_bt_NormalPetBTree_langren_03d_node39()
            : base()
        {
            m_resultOption = EBTStatus.BT_INVALID;
            method_p0 = 4.000000;
            method_p1 = 2.000000;
            method_p2 = 0;
        }

        protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus result = ((RootAgent)pAgent).IsTargetInSpecialRange(method_p0, method_p1, (int)method_p2);

            return result;
        }
    }
}
