/*
 * Action leaf that calls CastSkill with the fixed value 301802, set in the constructor, and
 * returns the call's status; it differs from node4 and node33 only in that value.
 */
using System;

namespace behaviac
{
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Action_bt_NormalPetBTree_langren_03d_node46 : behaviac.Action
    {
        int method_p0;
        public Action_bt_NormalPetBTree_langren_03d_node46()
            : base()
        {
            m_resultOption = EBTStatus.BT_INVALID;
            method_p0 = 301802;
        }

        protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus result = ((RootAgent)pAgent).CastSkill((int)method_p0);

            return result;
        }
    }
}
