/*
 * Boots the Lua side after updating. It creates the LuaScriptMgr if none exists, loads the game
 * audio bank, starts Lua and runs the "U1/U1Main" entry script. It then queues a delegate through
 * the scheduler that sets mDone. OnUpdate waits for that flag, then sends RUE_UPDATE_SUCCESS and
 * finishes. OnBegin also sends a "prelogin" report at the "enter_login" stage with device, region,
 * language and channel fields.
 */
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

namespace WELLANO
{
    internal class RUOPEnterLogin : OperationBase
    {
        ThreadPoolTask mTask;
        /// <summary>
        /// Set only by the scheduler delegate, so the operation completes only after the scheduler
        /// has run it.
        /// </summary>
        bool mDone = false;
        public RUOPEnterLogin()
        {
        }

        public override void OnBegin()
        {
            SetTimeout(-1);

            if (GSEG.LuaScriptMgr == null)
            {
                GSEG.LuaScriptMgr = new LuaScriptMgr();
            }
            AudioManager.Initialize_GameBank();
            GSEG.LuaScriptMgr.Start();
            string entry = "U1/U1Main";
            GSEG.LuaScriptMgr.DoFile(entry); 
            GSEG.Scheduler.RunFunctionOnMainThread(delegate () {
                mDone = true;
            });

            Dictionary<string, string> prop = new Dictionary<string, string>();
            prop.Add("type", "prelogin");
            prop.Add("stage", "enter_login");
            prop.Add("udid", tordetra.Helper.getUDID());
            prop.Add("region", tordetra.Helper.getRegion());
            prop.Add("language", tordetra.Helper.getLanguage());
            prop.Add("deviceModel", tordetra.Helper.getDeviceModel());
            prop.Add("platform", tordetra.Helper.getPlatform());
            prop.Add("os", tordetra.Helper.getOS());
            prop.Add("osVer", tordetra.Helper.getOSVer());
            prop.Add("channel", U1G.GSEGameInit.GetGameChannel());
            
            // The context's old and local manifests, result list and CDN prefix are read only on
            // this path, adding version, patch size, download speed and CDN fields to the report.
            if (LuaUtil.NeedUseCSharpUpgradeLogic())
            {
                prop.Add("oldversion", GSEG.ResUpdateMgr.GetContext().OldVerManifest.GetVersionString());
                prop.Add("version", GSEG.ResUpdateMgr.GetContext().LocalVerManifest.GetVersionString());
                prop.Add("pkgver", GSEG.ResUpdateMgr.GetPkgVersionString());
                prop.Add("patchsize", GSEG.ResUpdateMgr.GetContext().resultlist.getFileSizeTotal().ToString());
                prop.Add("downloadspeed", GSEFileDownloader.s_DownloadSpeed.ToString());
                prop.Add("cdn", GSEG.ResUpdateMgr.GetContext().PatchlistPrefixInfo.GetCdnPrifix());
            }
            
            if (Application.platform == RuntimePlatform.Android)
            {
                // The "ddwr" field, from AndroidFileReader.CheckDataPathPermission, is added on
                // Android only. Each key is added once, since Dictionary.Add throws on a
                // duplicate.
                prop.Add("ddwr", AndroidFileReader.CheckDataPathPermission());
            }
            
            U1ReportMgr.reportCbuLog(prop);
        }
        
        public override float OnUpdate(float deltaTime)
        {
            if (mDone)
            {
                GSEG.ResUpdateMgr.InternalSendMessageToCallback(ResUpdatorEvent.RUE_UPDATE_SUCCESS);
                DoFinish();
            }
            return deltaTime;
        }
        public override void OnCancel()
        {
        }

    }
}
