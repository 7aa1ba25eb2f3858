/*
 * Condition leaf that calls IsPetTargetFarawayFromHero with 11.0 and maps the status to two
 * outcomes: BT_SUCCESS stays success, and anything else, BT_RUNNING included, becomes BT_FAILURE.
 */
namespace behaviac
{
    [behaviac.GeneratedTypeMetaInfoAttribute()]
    internal class Condition_bt_NormalPetBTree_langren_03d_node65 : behaviac.Condition
    {
        double opl_p0 = 11.000000;
        public Condition_bt_NormalPetBTree_langren_03d_node65()
            : base()
        {
        }

        protected override EBTStatus update_impl(Agent pAgent, EBTStatus childStatus)
        {
            EBTStatus result = ((RootAgent)pAgent).IsPetTargetFarawayFromHero(opl_p0);

            return (result == EBTStatus.BT_SUCCESS) ? EBTStatus.BT_SUCCESS : EBTStatus.BT_FAILURE;
        }
    }
}
