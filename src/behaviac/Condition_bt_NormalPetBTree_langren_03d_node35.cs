/*
 * Condition leaf that calls TargetTimeSinceLastAttackTimeCmp with the same 1 and 5.0 as node34,
 * differing only in the method called, and reports BT_FAILURE for anything but BT_SUCCESS.
 */
namespace behaviac
{
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Condition_bt_NormalPetBTree_langren_03d_node35 : behaviac.Condition
    {
        int opl_p0 = 1;
        double opl_p1 = 5.000000;
        public Condition_bt_NormalPetBTree_langren_03d_node35()
            : base()
        {
        }

        protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus result = ((RootAgent)pAgent).TargetTimeSinceLastAttackTimeCmp((int)opl_p0, opl_p1);

            return (result == EBTStatus.BT_SUCCESS) ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
        }
    }
}
