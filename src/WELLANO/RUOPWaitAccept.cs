/*
 * On begin, passes the wrapped operation to ResUpdateMgr.InternalWaitAccept, sends RUE_WAIT_ACCEPT
 * with the event code as its first argument, and finishes at once; update and cancel do nothing.
 */
using UnityEngine;
namespace WELLANO
{
    internal class RUOPWaitAccept : OperationBase
    {
        OperationBase mOP;
        ResUpdatorEvent mEvt;
        public RUOPWaitAccept(OperationBase op, ResUpdatorEvent evt)
        {
            mOP = op;
            mEvt = evt;
        }

        public override float OnUpdate(float deltaTime)
        {
            return deltaTime;
        }

        public override void OnBegin()
        {
            SetTimeout(-1);
            GSEG.ResUpdateMgr.InternalWaitAccept(mOP);
            GSEG.ResUpdateMgr.InternalSendMessageToCallback(ResUpdatorEvent.RUE_WAIT_ACCEPT, (int)mEvt, 0);
            DoFinish();
        }

        public override void OnCancel()
        {
        }
    }
}
