/*
 * Action leaf that calls IsTargetInVisionRange with 2.0f and returns the status unchanged; unlike
 * the IsTargetInSpecialRange nodes, it stores its argument as a float.
 */
using System;

namespace behaviac
{
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_NormalPetBTree_langren_03d_node5 : behaviac.Action
    {
        float method_p0;
        public Action_bt_NormalPetBTree_langren_03d_node5()
            : base()
        {
            m_resultOption = EBTStatus.BT_INVALID;
            method_p0 = 2.000000f;
        }

        protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus result = ((RootAgent)pAgent).IsTargetInVisionRange(method_p0);

            return result;
        }
    }
}
