/*
 * Condition leaf that calls TargetTimeSinceLastBeAttackTimeCmp with 1 and 5.0 and keeps only
 * BT_SUCCESS as success; every other status, BT_RUNNING included, is returned as BT_FAILURE.
 */
namespace behaviac
{
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Condition_bt_NormalPetBTree_langren_03d_node34 : behaviac.Condition
    {
        int opl_p0 = 1;
        double opl_p1 = 5.000000;
        public Condition_bt_NormalPetBTree_langren_03d_node34()
            : base()
        {
        }

        protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus result = ((RootAgent)pAgent).TargetTimeSinceLastBeAttackTimeCmp((int)opl_p0, opl_p1);

            return (result == EBTStatus.BT_SUCCESS) ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
        }
    }
}
