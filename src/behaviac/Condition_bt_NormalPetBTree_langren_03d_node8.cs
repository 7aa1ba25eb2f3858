/*
 * Condition leaf that calls IsPetFarAwayFromPlayer with 3 and folds every status other than
 * BT_SUCCESS, such as BT_RUNNING, into BT_FAILURE, so this node never stays running.
 */
namespace behaviac
{
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Condition_bt_NormalPetBTree_langren_03d_node8 : behaviac.Condition
    {
        int opl_p0 = 3;
        public Condition_bt_NormalPetBTree_langren_03d_node8()
            : base()
        {
        }

        protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus result = ((RootAgent)pAgent).IsPetFarAwayFromPlayer((int)opl_p0);

            return (result == EBTStatus.BT_SUCCESS) ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
        }
    }
}
