/*
 * Sends a "prelogin" report at the "wait_retry" stage with device, channel, game version, error
 * code and HTTP error message. It then passes the wrapped operation to
 * ResUpdateMgr.InternalWaitRetry, sends RUE_WAIT_RETRY with the code and message, and finishes at
 * once.
 */
using UnityEngine;
using System.Collections.Generic;

namespace WELLANO
{
    internal class RUOPWaitRetry : OperationBase
    {
        OperationBase mOP;
        int mErrCode;
        string httpErrMsg = string.Empty;
        public RUOPWaitRetry(OperationBase op, int errCode)
        {
            mOP = op;
            mErrCode = errCode;
        }

        /// <summary>
        /// The message is read only in OnBegin, so it must be set before the operation begins;
        /// otherwise the report and event carry an empty string.
        /// </summary>
        public void SetHttpErrMsg(string msg)
        {
            httpErrMsg = msg;
        }
        
        public override float OnUpdate(float deltaTime)
        {
            return deltaTime;
        }

        public override void OnBegin()
        {
            Dictionary<string, string> prop = new Dictionary<string, string>();
            prop.Add("type", "prelogin");
            prop.Add("stage", "wait_retry");
            prop.Add("udid", tordetra.Helper.getUDID());
            prop.Add("region", tordetra.Helper.getRegion());
            prop.Add("language", tordetra.Helper.getLanguage());
            prop.Add("deviceModel", tordetra.Helper.getDeviceModel());
            prop.Add("platform", tordetra.Helper.getPlatform());
            prop.Add("os", tordetra.Helper.getOS());
            prop.Add("osVer", tordetra.Helper.getOSVer());
            prop.Add("channel", U1G.GSEGameInit.GetGameChannel());
            prop.Add("version", U1G.GSEGameInit.GetGameVersion().ToString());
            prop.Add("errcode", mErrCode.ToString());
            prop.Add("httperrmsg", httpErrMsg);
            U1ReportMgr.reportCbuLog(prop);


            SetTimeout(-1);
            GSEG.ResUpdateMgr.InternalWaitRetry(mOP);
            GSEG.ResUpdateMgr.InternalSendMessageToCallback(ResUpdatorEvent.RUE_WAIT_RETRY, mErrCode, 0, httpErrMsg);
            DoFinish();
        }
        public override void OnCancel()
        {
        }
    }
}
