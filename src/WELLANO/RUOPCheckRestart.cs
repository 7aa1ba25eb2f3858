/*
 * Decides whether an Android restart is needed after patching. It restarts when the MD5 of a.dat
 * under the patch path differs from the copy under the app's data directory, the parsed a.dat.man
 * manifest is valid and newer than the package manifest, and more than ten minutes have passed
 * since the last restart. In that case it stores the time, sends RUE_NEED_RESTART and stays
 * running, so OnUpdate triggers the restart about three seconds later. Otherwise it finishes at
 * once.
 */
using System;

using LuaInterface;

namespace WELLANO
{
    internal class RUOPCheckRestart : OperationBase
    {
        ResUpdateContext UpdateCtx;
        private float RestartCountDonwn = 3;

        public RUOPCheckRestart(ResUpdateContext context)
        {
            UpdateCtx = context;
        }
        
        /// <summary>
        /// Whole seconds since the Unix epoch in UTC, truncated to int.
        /// </summary>
        private int GetTimeStamp()
        {
            DateTime ts = new DateTime(1970, 1, 1);
            DateTime now = DateTime.UtcNow;
            return (int) (now - ts).TotalSeconds;
        }
        
        public override void OnBegin()
        {
            string adatMD5PatchPath = GSEFileUtil.CombinePath(GSEFileUtil.GetPatchPath(), "a.dat");
            string adatMD5DataPath = "/data/data/" + UnityEngine.Application.identifier + "/files/patch/a.dat";
            string adatMD5Patch = GSEFileUtil.GetFileMD5(adatMD5PatchPath);
            string adatMD5Data = GSEFileUtil.GetFileMD5(adatMD5DataPath);

            GSEVerManifest mani = new GSEVerManifest();
            byte[] adatManBytes = GSEFileUtil.GetBytesData(GSEFileUtil.CombinePath(GSEFileUtil.GetPatchPath(), "a.dat.man"));
            if (null == adatManBytes)
            {
                GSELog.LogImpt("adatManvytes = null");
                DoFinish();
                return;
            }
            mani.ParseFromBytes(adatManBytes);
            
            bool patchVersionHigher = mani.IsValid() && mani.isVersionHigherThan(UpdateCtx.PkgVerManifest);
            // The limit is 600 seconds, ten minutes. With no stored value the default 0 makes this
            // true.
            bool moreThan10Min = GetTimeStamp() - UnityEngine.PlayerPrefs.GetInt("LAST_ANDROID_RESTART_TIME", 0) > 600;
            if (adatMD5Patch != adatMD5Data && moreThan10Min && patchVersionHigher)
            {
                // The time is written before restarting. If the files still differ after the
                // restart, the next check fails the ten-minute rule and finishes instead of
                // restarting again.
                UnityEngine.PlayerPrefs.SetInt("LAST_ANDROID_RESTART_TIME", GetTimeStamp());
                GSEG.ResUpdateMgr.InternalSendMessageToCallback(ResUpdatorEvent.RUE_NEED_RESTART);
				GSELog.LogImpt("adatMD5Patch != adatMD5Data " + adatMD5PatchPath + ":" + adatMD5Patch + "   " + adatMD5DataPath + ":" + adatMD5Data);
            }
            else
            {
                DoFinish();
            }
        }

        /// <summary>
        /// This never calls DoFinish. Once the countdown passes zero, the Java restart call repeats
        /// on every later update.
        /// </summary>
        public override float OnUpdate(float deltaTime)
        {
            RestartCountDonwn -= deltaTime;
            if (RestartCountDonwn <= 0)
            {
                GSEJavaBridge.CallStaticVoidMethod("com.jaltenex.wellano.AndroidUtil", "restartActivity");
            }
            
            return deltaTime;
        }

        public override void OnCancel()
        {
        }
    }
}
