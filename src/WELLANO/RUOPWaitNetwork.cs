/*
 * Pauses the update until the user agrees to download. OnBegin sends RUE_WAIT_NETWORK_CONFIRM, and
 * OnUpdate finishes only once updateContext.networkConfirm has been set, after which the router
 * starts RUOPDownloadPatchAndUnzip.
 */
namespace WELLANO
{
    class RUOPWaitNetwork : OperationBase
    {
        public ResUpdateContext updateContext;

        public RUOPWaitNetwork(ResUpdateContext updateContext)
        {
            this.updateContext = updateContext;
        }

        public override void OnCancel()
        {

        }

        public override void OnBegin()
        {
            GSEG.ResUpdateMgr.InternalSendMessageToCallback(ResUpdatorEvent.RUE_WAIT_NETWORK_CONFIRM, 0, 0, null);
        }

        public override float OnUpdate(float deltaTime)
        {
            if (updateContext.networkConfirm)
            {
                DoFinish();
            }
            return deltaTime;
        }
    }
}
