/*
 * Action leaf that calls IsPetFarAwayFromPlayer with the fixed argument 15, set once in the
 * constructor, and returns the status unchanged; BT_INVALID as result option means no fixed result
 * replaces it.
 */
using System;

namespace behaviac
{
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_NormalPetBTree_langren_03d_node66 : behaviac.Action
    {
        int method_p0;
        public Action_bt_NormalPetBTree_langren_03d_node66()
            : base()
        {
            m_resultOption = EBTStatus.BT_INVALID;
            method_p0 = 15;
        }

        protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus result = ((RootAgent)pAgent).IsPetFarAwayFromPlayer((int)method_p0);

            return result;
        }
    }
}
