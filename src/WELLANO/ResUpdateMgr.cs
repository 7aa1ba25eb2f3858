/*
 * Owns the single ResUpdateContext that the update operations share, and wires those operations
 * into a chain. The constructor registers, for each operation type, a route that takes a finished
 * operation of that type and returns the next operation for GSEG.OperationCtrl. The main path runs
 * environment init, package extraction, an optional OBB branch, patch prefix, the remote and local
 * patch lists, the download check, download and unzip, validation, restart check, shader warmup
 * and login. Most failures route to RUOPWaitRetry wrapping a new RUOPInitUpdateEnvironment, so a
 * retry restarts the chain from the beginning.
 */
namespace WELLANO
{
    using UnityEngine;

    public class ResUpdateMgr
    {
        public const bool WINDOWS_TEST_MODE = false;
        public const string VerManifestFileName = "res.man";
        /// <summary>
        /// File name under the writable path. RUOPDownloadRemoteMD5 reads the previous copy from it
        /// before downloading the new one over it.
        /// </summary>
        public const string DEFAULT_REMOTE_PATCHLIST = "patchlist_r.dat";
        public const string DEFAULT_LOCAL_PATCHLIST = "tmpdata/patchlist_l.dat";
        public const string DEBUG_PATCH_INFO_PATH = "debugPatchInfo.dat";
        public const string FAST_CHECK_REGEX = "patch_fast_check.list";
        public const string FIX_CLIENT_TXT = "fixclient.txt";

        /// <summary>
        /// Created with the manager and handed to the first operation by StartInit or
        /// TestForceEnterGame; later operations receive it through the routes.
        /// </summary>
        private ResUpdateContext mContext = new ResUpdateContext();
        /// <summary>
        /// Holds an operation stored by InternalWaitRetry or InternalWaitAccept until RetryOP or
        /// AcceptNextOP starts it once and clears it.
        /// </summary>
        private OperationBase mWaitRetry;
        private OperationBase mWaitAccept;
        private Callback mCallback;
        private UpdateStatus mStatus;

        public ResUpdateMgr()
        {
            RouterRegs();
        }

        /// <summary>
        /// These manifest paths point into the same three folders that
        /// ResUpdateHelper.GetFileLocalPath searches.
        /// </summary>
        public static string GetPatchResManPath()
        {
            return GSEFileUtil.CombinePath(new string[] { GSEFileUtil.GetPatchPath(), VerManifestFileName });
        }

        public static string GetobbResManPath()
        {
            return GSEFileUtil.CombinePath(new string[] { GSEFileUtil.GetObbDataPath(), VerManifestFileName });
        }

        public static string GetPkgResManPath()
        {
            return GSEFileUtil.CombinePath(new string[] { GSEFileUtil.GetStreamingAssetsPath(), VerManifestFileName });
        }

        public bool IsUpdateDone()
        {
            return mStatus == UpdateStatus.Done;
        }

        /// <summary>
        /// Has an effect only in debug builds. skipGetPrefix makes the RUOPExtractPkgRes and
        /// OBBOPFinish routes go straight to RUOPDownloadRemoteMD5 with the list URL and CDN prefix
        /// set here, skipping RUOPGetPatchPrefix. It also makes RUOPGenerateLocalMD5 mark every
        /// size-matching file needcheck. luaOnly limits the local and check passes to the lua
        /// package files.
        /// </summary>
        public void SetTestUPdatePatchInfo(string patchSuffix, bool luaOnly)
        {
            if (Debug.isDebugBuild)
            {
                mContext.skipGetPrefix = true;
                mContext.testGetLuaonly = luaOnly;
                mContext.PatchlistPrefixInfo.patchlistUrl = "http://cdn.patchhost.example/files/patchlist_game_" + patchSuffix + ".txt";
                mContext.PatchlistPrefixInfo.cdnPrifix = LitJson.JsonMapper.ToObject("{\"cdn\":[\"http://cdn.patchhost.example/files\"]}");
            }
        }

        /// <summary>
        /// Returns true when LuaUtil.NeedUseCSharpUpgradeLogic() is false. In that case a
        /// successful package extraction goes straight to shader warmup, and patch-prefix errors do
        /// not lead to the retry screen.
        /// </summary>
        public static bool CanIgnoreResUpdateLogic()
        {
            return !LuaUtil.NeedUseCSharpUpgradeLogic() && true;
        }

        private void RouterRegs()
        {
            // Every finished init is reported. An error retries the init itself; otherwise package
            // resources are extracted next.
            GSEG.OperationCtrl.RegisterRouterMap(typeof(RUOPInitUpdateEnvironment), (op) =>
            {
                var c = (RUOPInitUpdateEnvironment)op;
                GSELog.LogImpt("RUOPInitUpdateEnvironment end");
                U1ReportMgr.reportHotUpdateInfo((int)UpdateReport.REPORT_INIT_ENV, "RUOPInitUpdateEnvironment");
                if (c.ErrCode != 0)
                {
                    GSELog.LogImpt("RUOPInitUpdateEnvironment -> RUOPWaitRetry(RUOPInitUpdateEnvironment)");
                    return new RUOPWaitRetry(new RUOPInitUpdateEnvironment(mContext), c.ErrCode);
                }
                else
                {
                    GSELog.LogImpt("RUOPInitUpdateEnvironment -> RUOPExtractPkgRes");
                    return new RUOPExtractPkgRes(c.UpdateContext);
                }

            });


            GSEG.OperationCtrl.RegisterRouterMap(typeof(RUOPGetPatchPrefix), (op) =>
            {
                var r = (RUOPGetPatchPrefix)op;
                GSELog.LogImpt("RUOPGetPatchPrefix end remote version " + r.UpdateContext.PatchVerManifest.GetVersionString() + "  local version " + r.UpdateContext.LocalVerManifest.GetVersionString());
                U1ReportMgr.reportHotUpdateInfo((int)UpdateReport.REPORT_GET_PREFIX, "RUOPGetPatchPrefix");
                // The checks run in order: an error, the review flag, a patch base version above
                // the installed package, and then whether the patch version differs from the local
                // one or is 0, which needs the remote list. Equal, nonzero versions mean the patch
                // is current, so the chain skips to warmup.
                if (r.ErrorCode > 0 && !CanIgnoreResUpdateLogic())
                {
                    var waitRetry = new RUOPWaitRetry(new RUOPInitUpdateEnvironment(r.UpdateContext), r.ErrorCode);
                    waitRetry.SetHttpErrMsg(r.httpErrMsg);
                    GSELog.LogImpt("RUOPGetPatchPrefix -> RUOPWaitRetry(RUOPInitUpdateEnvironment)");
                    return waitRetry;
                }
                else if (r.isReview)
                {
                    GSELog.LogImpt("RUOPGetPatchPrefix -> RUOPShaderWarmup");
                    return new RUOPShaderWarmup();
                }
                else if (r.UpdateContext.PatchBaseVerManifest.isVersionHigherThan(r.UpdateContext.PkgVerManifest))
                {
                    GSELog.LogImpt("RUOPGetPatchPrefix -> RUOPShowJumpToAppstoreConfirm");
                    return new RUOPShowJumpToAppstoreConfirm(r.UpdateContext);
                }
                else if (r.UpdateContext.PatchVerManifest.GetVersionCode() != r.UpdateContext.LocalVerManifest.GetVersionCode()
                              || r.UpdateContext.PatchVerManifest.GetVersionCode() == 0)
                {
                    GSELog.LogImpt("OBBOPFinish -> RUOPDownloadRemoteMD5");
                    return new RUOPDownloadRemoteMD5(r.UpdateContext);

                }
                else
                {
                    GSELog.LogImpt("RUOPGetPatchPrefix -> RUOPShaderWarmup");
                    return new RUOPShaderWarmup();

                }
            });


            GSEG.OperationCtrl.RegisterRouterMap(typeof(RUOPDownloadRemoteMD5), (op) =>
            {
                var r = (RUOPDownloadRemoteMD5)op;
                U1ReportMgr.reportHotUpdateInfo((int)UpdateReport.REPORT_DL_MD5, "RUOPDownloadRemoteMD5");
                // A nonzero ErrCode, including a patch-list parse failure, shows the retry screen
                // with the downloader's HTTP message.
                if (r.ErrCode != 0)
                {
                    var waitRetry = new RUOPWaitRetry(new RUOPInitUpdateEnvironment(r.updateContext), r.ErrCode);
                    waitRetry.SetHttpErrMsg(r.httpErrMsg);
                    GSELog.LogImpt("RUOPDownloadRemoteMD5 -> RUOPWaitRetry(RUOPInitUpdateEnvironment)");
                    return waitRetry;
                }
                else
                {
                    GSELog.LogImpt("RUOPDownloadRemoteMD5 -> RUOPGenerateLocalMD5");
                    return new RUOPGenerateLocalMD5(r.updateContext);

                }
            });

            // Runs unconditionally, because building the local list does not set an error.
            GSEG.OperationCtrl.RegisterRouterMap(typeof(RUOPGenerateLocalMD5), (op) =>
            {
                var c = (RUOPGenerateLocalMD5)op;
                GSELog.LogImpt("RUOPGenerateLocalMD5 -> RUOPCheckUpdate");
                return new RUOPCheckUpdate(c.updateContext);
            });

            GSEG.OperationCtrl.RegisterRouterMap(typeof(RUOPCheckUpdate), (op) =>
            {
                var c = (RUOPCheckUpdate)op;
                U1ReportMgr.reportHotUpdateInfo((int)UpdateReport.REPORT_CHECK_UPDATE, "RUOPCheckUpdate");
                // A nonempty resultlist means files must be downloaded. On a carrier data network
                // the user is asked first through RUOPWaitNetwork; otherwise the download speed
                // counter is reset and the download starts. An empty list skips straight to
                // validation.
                if (c.updateContext.resultlist.getFiles().Count > 0)
                {

                    if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
                    {
                        GSELog.LogImpt("RUOPCheckUpdate -> RUOPWaitNetwork");
                        return new RUOPWaitNetwork(c.updateContext);
                    }
                    else
                    {
                        GSEFileDownloader.ResetDownloadSpeed();
                        GSELog.LogImpt("RUOPCheckUpdate -> RUOPDownloadPatchAndUnzip");
                        return new RUOPDownloadPatchAndUnzip(c.updateContext);
                    }
                }
                else
                {
                    GSELog.LogImpt("RUOPCheckUpdate -> RUOPValidateAllFast");
                    return new RUOPValidateAllFast(c.updateContext);
                }
            });

            // This is reached only after networkConfirm was set, so the download starts without
            // another network check.
            GSEG.OperationCtrl.RegisterRouterMap(typeof(RUOPWaitNetwork), (op) =>
            {
                var c = (RUOPWaitNetwork)op;
                GSEFileDownloader.ResetDownloadSpeed();
                GSELog.LogImpt("RUOPWaitNetwork -> RUOPDownloadPatchAndUnzip");
                return new RUOPDownloadPatchAndUnzip(c.updateContext);
            });






            GSEG.OperationCtrl.RegisterRouterMap(typeof(RUOPExtractPkgRes), (op) =>
            {
                GSELog.LogImpt("RUOPExtractPkgRes end");
                var c = (RUOPExtractPkgRes)op;
                // An error shows the retry screen with subErrorCode in parentheses as its message.
                // Otherwise the first matching case wins: ignorable update logic goes to warmup,
                // and a package with an OBB version above 0 runs the OBB branch. skipGetPrefix
                // downloads the remote list directly, and a package manifest that skips patch
                // downloads goes to warmup. Only after those checks is the patch prefix fetched.
                if (c.ErrorCode != 0)
                {
                    var waitRetry = new RUOPWaitRetry(new RUOPInitUpdateEnvironment(mContext), c.ErrorCode);
                    waitRetry.SetHttpErrMsg("(" + c.subErrorCode + ")");
                    GSELog.LogImpt("RUOPExtractPkgRes -> RUOPWaitRetry(RUOPInitUpdateEnvironment)");
                    return waitRetry;
                }
                else
                {
                    if (CanIgnoreResUpdateLogic())
                    {
                        GSELog.LogImpt("RUOPExtractPkgRes -> RUOPShaderWarmup");
                        return new RUOPShaderWarmup();
                    }
                    else if (c.UpdateContext.PkgVerManifest.GetObbVersion() > 0)
                    {
                        GSELog.LogImpt("RUOPExtractPkgRes -> OBBOPCheckObb");
                        return new OBBOPCheckObb(c.UpdateContext);
                    }
                    else if (c.UpdateContext.skipGetPrefix)
                    {
                        GSELog.LogImpt("RUOPExtractPkgRes -> RUOPDownloadRemoteMD5");
                        return new RUOPDownloadRemoteMD5(c.UpdateContext);
                    }
                    else
                    {
                        if (mContext.PkgVerManifest.SkipPatchDownload())
                        {
                            GSELog.LogImpt("RUOPExtractPkgRes -> RUOPShaderWarmup");
                            return new RUOPShaderWarmup();
                        }
                        else
                        {
                            GSELog.LogImpt("RUOPExtractPkgRes -> RUOPGetPatchPrefix");
                            return new RUOPGetPatchPrefix(c.UpdateContext);
                        }
                    }
                }
            });

            GSEG.OperationCtrl.RegisterRouterMap(typeof(RUOPDownloadPatchAndUnzip), (op) =>
            {
                GSELog.LogImpt("RUOPDownloadPatchAndUnzip end");
                U1ReportMgr.reportHotUpdateInfo((int)UpdateReport.REPORT_DL_AND_UNZIP, "RUOPDownloadPatchAndUnzip");
                var c = (RUOPDownloadPatchAndUnzip)op;
                // Download errors restart from init through the retry screen; success always
                // revalidates the installed files.
                if (c.ErrorCode > 0)
                {
                    var waitRetry = new RUOPWaitRetry(new RUOPInitUpdateEnvironment(mContext), c.ErrorCode);
                    waitRetry.SetHttpErrMsg(c.httpErrMsg);
                    GSELog.LogImpt("RUOPDownloadPatchAndUnzip -> RUOPWaitRetry(RUOPInitUpdateEnvironment)");
                    return waitRetry;
                }
                else
                {
                    GSELog.LogImpt("RUOPDownloadPatchAndUnzip -> RUOPValidateAllFast");
                    return new RUOPValidateAllFast(mContext);
                }
            });

            GSEG.OperationCtrl.RegisterRouterMap(typeof(RUOPValidateAllFast), (op) =>
            {
                var c = (RUOPValidateAllFast)op;
                U1ReportMgr.reportHotUpdateInfo((int)UpdateReport.REPORT_VALIDATE_ALL, "RUOPValidateAllFast");
                // Validation errors carry no HTTP message, unlike the download routes.
                if (c.ErrorCode != 0)
                {
                    GSELog.LogImpt("RUOPValidateAllFast -> RUOPWaitRetry(RUOPInitUpdateEnvironment)");
                    return new RUOPWaitRetry(new RUOPInitUpdateEnvironment(mContext), c.ErrorCode);
                }
                else
                {
                    GSELog.LogImpt("RUOPValidateAllFast -> RUOPCheckRestart");
                    return new RUOPCheckRestart(c.UpdateCtx);
                }
            });

            GSEG.OperationCtrl.RegisterRouterMap(typeof(RUOPCheckRestart), (op) =>
            {
                GSELog.LogImpt("RUOPCheckRestart -> RUOPShaderWarmup");
                return new RUOPShaderWarmup();
            });

            // RUOPEnterLogin is the last operation these routes create.
            GSEG.OperationCtrl.RegisterRouterMap(typeof(RUOPShaderWarmup), (op) =>
            {
                U1ReportMgr.reportHotUpdateInfo((int)UpdateReport.REPORT_SHADERWARMUP, "RUOPShaderWarmup");
                GSELog.LogImpt("RUOPShaderWarmup -> RUOPEnterLogin");
                return new RUOPEnterLogin();
            });


            GSEG.OperationCtrl.RegisterRouterMap(typeof(OBBOPCheckObb), (op) =>
            {
                var c = (OBBOPCheckObb)op;
                // A failed OBB check goes straight to OBBOPFinish, skipping extraction, so it does
                // not stop the update.
                if (c.ErrCode != 0)
                {
                    GSELog.LogImpt("OBBOPCheckObb -> OBBOPFinish");
                    return new OBBOPFinish(c.UpdateContext);
                }
                else
                {
                    GSELog.LogImpt("OBBOPCheckObb -> OBBOPExtractRes");
                    return new OBBOPExtractRes(c.UpdateContext);
                }
            });


            GSEG.OperationCtrl.RegisterRouterMap(typeof(OBBOPExtractRes), (op) =>
            {
                var c = (OBBOPExtractRes)op;
                // ErrCode 2 retries the extraction itself through the retry screen with code
                // 21006. Any other error deletes the OBB folder and ends the branch.
                if (c.ErrCode == 2)
                {
                    GSELog.LogImpt("OBBOPExtractRes -> RUOPWaitRetry(OBBOPDeleteObbFolder)");
                    return new RUOPWaitRetry(new OBBOPExtractRes(mContext), 21006);
                }
                else if (c.ErrCode != 0)
                {
                    GSELog.LogImpt("OBBOPExtractRes -> OBBOPDeleteObbFolder");
                    return new OBBOPDeleteObbFolder(c.UpdateContext);
                }
                else
                {
                    GSELog.LogImpt("OBBOPExtractRes -> OBBOPCheckPatchVersion");
                    return new OBBOPCheckPatchVersion(c.UpdateContext);
                }
            });


            GSEG.OperationCtrl.RegisterRouterMap(typeof(OBBOPDeleteObbFolder), (op) =>
            {
                var c = (OBBOPDeleteObbFolder)op;
                GSELog.LogImpt("OBBOPDeleteObbFolder -> OBBOPFinish");
                return new OBBOPFinish(c.UpdateContext);
            });

            GSEG.OperationCtrl.RegisterRouterMap(typeof(OBBOPCheckPatchVersion), (op) =>
            {
                var c = (OBBOPCheckPatchVersion)op;
                // An error skips deleting the patch folder; success deletes it before finishing.
                if (c.ErrCode != 0)
                {
                    GSELog.LogImpt("OBBOPCheckPatchVersion -> OBBOPFinish");
                    return new OBBOPFinish(c.UpdateContext);
                }
                else
                {
                    GSELog.LogImpt("OBBOPCheckPatchVersion -> OBBOPDeletePatchFolder");
                    return new OBBOPDeletePatchFolder(c.UpdateContext);
                }
            });

            GSEG.OperationCtrl.RegisterRouterMap(typeof(OBBOPDeletePatchFolder), (op) =>
            {
                var c = (OBBOPDeletePatchFolder)op;
                GSELog.LogImpt("OBBOPDeletePatchFolder -> OBBOPFinish");
                return new OBBOPFinish(c.UpdateContext);
            });

            GSEG.OperationCtrl.RegisterRouterMap(typeof(OBBOPFinish), (op) =>
            {
                var c = (OBBOPFinish)op;
                // Mirrors the last three cases of the RUOPExtractPkgRes route, so the OBB branch
                // rejoins the main path at the remote-list or patch-prefix step.
                if (c.UpdateContext.skipGetPrefix)
                {
                    GSELog.LogImpt("OBBOPFinish -> RUOPDownloadRemoteMD5");
                    return new RUOPDownloadRemoteMD5(c.UpdateContext);
                }
                else
                {
                    if (mContext.PkgVerManifest.SkipPatchDownload())
                    {
                        GSELog.LogImpt("OBBOPFinish -> RUOPShaderWarmup");
                        return new RUOPShaderWarmup();
                    }
                    else
                    {
                        GSELog.LogImpt("OBBOPFinish -> RUOPGetPatchPrefix");
                        return new RUOPGetPatchPrefix(c.UpdateContext);
                    }
                }
            });

        }

        /// <summary>
        /// Only a call made while the status is Waiting starts the chain; later calls, including
        /// those after Done, do nothing.
        /// </summary>
        public void StartInit()
        {
            if (mStatus == UpdateStatus.Waiting)
            {
                mStatus = UpdateStatus.InProgress;
                GSEG.OperationCtrl.Start(new RUOPInitUpdateEnvironment(mContext));
            }
        }

        /// <summary>
        /// Starts the stored operation at most once. The field is cleared after Start, so a second
        /// call with nothing stored does nothing.
        /// </summary>
        public void RetryOP()
        {
            if (mWaitRetry != null)
            {
                GSEG.OperationCtrl.Start(mWaitRetry);
                mWaitRetry = null;
            }
        }
        /// <summary>
        /// Has the same effect as RetryOP: it starts whatever InternalWaitRetry or
        /// InternalWaitAccept last stored.
        /// </summary>
        public void AcceptNextOP()
        {
            if (mWaitRetry != null)
            {
                GSEG.OperationCtrl.Start(mWaitRetry);
                mWaitRetry = null;
            }
        }

        /// <summary>
        /// Sets InProgress without checking the current status, then starts at package extraction
        /// with IgnoreValidate set, skipping RUOPInitUpdateEnvironment. The routes then continue as
        /// usual.
        /// </summary>
        public void TestForceEnterGame()
        {
            mStatus = UpdateStatus.InProgress;
            var rUOPExtractPkgRes = new RUOPExtractPkgRes(mContext);
            rUOPExtractPkgRes.IgnoreValidate = true;
            GSEG.OperationCtrl.Start(rUOPExtractPkgRes);
        }

        public void SetCallback(Callback cb)
        {
            mCallback = cb;
        }

        /// <summary>
        /// A later call replaces an earlier operation that was never started.
        /// </summary>
        public void InternalWaitRetry(OperationBase op)
        {
            mWaitRetry = op;
        }

        /// <summary>
        /// Stores into the same field as InternalWaitRetry, so whichever of the two is called later
        /// wins.
        /// </summary>
        public void InternalWaitAccept(OperationBase op)
        {
            mWaitRetry = op;
        }

        /// <summary>
        /// The callback runs before the success bookkeeping, so it is called before ClearPatchList.
        /// With no callback set, events are dropped, but success is still recorded.
        /// </summary>
        public void InternalSendMessageToCallback(ResUpdatorEvent evt, int param0 = 0, int param1 = 0, object param3 = null)
        {
            if (mCallback != null)
                mCallback(evt, param0, param1, param3);

            // record
            if (evt == ResUpdatorEvent.RUE_UPDATE_SUCCESS)
            {
                mStatus = UpdateStatus.Done;
                mContext.ClearPatchList();
            }
        }

        public ResUpdateContext GetContext()
        {
            return mContext;
        }

        public delegate void Callback(ResUpdatorEvent evt, int param0, int param1, object param3);

        public string GetAppChannel()
        {
            return mContext.PkgVerManifest.GetChannel();
        }

        /// <summary>
        /// Reads LocalVerManifest, not the package manifest that GetPkgVersionString uses.
        /// </summary>
        public ulong GetFinalVersionCode()
        {
            return mContext.LocalVerManifest.GetVersionCode();
        }

        public int GetFinalVersionCodeForServer()
        {
            return mContext.LocalVerManifest.GetVersionCodeForServer();
        }

        public string GetFinalVersionString()
        {
            return mContext.LocalVerManifest.GetVersionString();
        }

        public string GetPkgVersionString()
        {
            return mContext.PkgVerManifest.GetVersionString();
        }

        /// <summary>
        /// Taken from resultlist, so it covers the files that RUOPCheckUpdate queued for download.
        /// </summary>
        public long GetTotalDownloadSize()
        {
            return mContext.resultlist.getFileSizeTotal();
        }

        public void OnGameRestart()
        {

        }

        /// <summary>
        /// TestForceEnterGame can set InProgress from any state; otherwise the status only moves
        /// forward.
        /// </summary>
        private enum UpdateStatus
        {
            Waiting,        // this is init state. 
            InProgress,     // started
            Done,           // final
        }

        /// <summary>
        /// Step numbers passed to U1ReportMgr.reportHotUpdateInfo by the routes that report.
        /// </summary>
        private enum UpdateReport
        {
            REPORT_INIT_ENV = 1,
            REPORT_GET_PREFIX = 2,
            REPORT_DL_MD5 = 3,
            REPORT_CHECK_UPDATE = 4,
            REPORT_DL_AND_UNZIP = 5,
            REPORT_VALIDATE_ALL = 6,
            REPORT_SHADERWARMUP = 7,
        }
    }

}
