/*
 * Downloads the remote patch list to the writable path and parses it into
 * updateContext.remotePatchList, retrying across CDNs on failure. OnBegin first parses the copy
 * left by the previous run into remotePatchListLast, then starts the download. OnUpdate polls the
 * downloader and waits between retries. At the end it sets ErrCode, which the ResUpdateMgr router
 * reads to choose between a retry screen and RUOPGenerateLocalMD5.
 */
using WELLANO;
using UnityEngine;

namespace WELLANO
{
    class RUOPDownloadRemoteMD5 : OperationBase
    {
        private GSEFileDownloader mFD;
        private FileMD5PatchList remotePatchList;
        private string remoteurl;
        private string urlprefix;
        private string localpath;
        public ResUpdateContext updateContext = null;
        public int ErrCount = 0;
        public int ErrCode = 0;
        public string httpErrMsg = string.Empty;
        /// <summary>
        /// Seconds left before the next retry; it is reset to 2 after each restart.
        /// </summary>
        protected float retryWait = 2;

        public RUOPDownloadRemoteMD5(ResUpdateContext updateContext)
        {
            this.updateContext = updateContext;
        }

        public override void OnCancel()
        {

        }

        private void StartDownload()
        {
            remoteurl = updateContext.PatchlistPrefixInfo.patchlistUrl;
            urlprefix = updateContext.PatchlistPrefixInfo.GetCdnPrifix();

            mFD = new GSEFileDownloader();
            localpath = GSEFileUtil.CombinePath(GSEFileUtil.GetWritablePath(), ResUpdateMgr.DEFAULT_REMOTE_PATCHLIST);
            mFD.Start(remoteurl, localpath);
            mFD.SetRetryCount(1);

            GSELog.LogImpt("RUOPDownloadRemoteMD5 OnBegin");
            // This event is sent again on every retry, because each retry calls StartDownload.
            GSEG.ResUpdateMgr.InternalSendMessageToCallback(ResUpdatorEvent.RUE_CHECK_UPDATE_BEGIN, 0, 0, null);
        }

        public override void OnBegin()
        {
            updateContext.remotePatchList.clear();
            updateContext.remotePatchListLast.clear();
            localpath = GSEFileUtil.CombinePath(GSEFileUtil.GetWritablePath(), ResUpdateMgr.DEFAULT_REMOTE_PATCHLIST);
            urlprefix = updateContext.PatchlistPrefixInfo.GetCdnPrifix();
            // This must run before StartDownload, because StartDownload writes the new list to the
            // same path.
            updateContext.remotePatchListLast.parseFile(localpath, urlprefix);

            StartDownload();
            ErrCount = 0;
        }

        public override float OnUpdate(float deltaTime)
        {
            if (!mFD.IsDone() && !mFD.HasError())
                return deltaTime;

            if (mFD.HasError())
            {
                // Allows one retry more than the CDN count. With 2 CDNs, failures at ErrCount 0, 1
                // and 2 each restart the download, and the fourth failure finishes with an error.
                if (ErrCount <= updateContext.PatchlistPrefixInfo.GetAllCDNs().Count)
                {
                    // The countdown advances only on frames where the error is seen, so each
                    // restart begins about 2 seconds after the failure.
                    retryWait -= deltaTime;
                    if (retryWait <= 0)
                    {
                        ErrCount++;
                        updateContext.PatchlistPrefixInfo.OnError();
                        retryWait = 2;
                        StartDownload();
                    }
                }
                else
                {
                    // With all retries used, a failure to write the local file gives 21006 and any
                    // other failure gives 21001. The downloader's message is kept for the retry
                    // screen.
                    if (mFD.mainErrorCode == GSEFileDownloader.ErrMainFileCantWrite)
                        this.ErrCode = 21006;
                    else
                        this.ErrCode = 21001;
                    this.httpErrMsg = mFD.errorMsg;
                    DoFinish();
                }
                GSELog.LogImpt("RUOPDownloadRemoteMD5 HasError:" + ErrCode);
                return 0;
            }

            // Reached only after a successful download. A parse failure still finishes, but its
            // ErrCode of 21002 sends the router to the retry screen.
            if (!updateContext.remotePatchList.parseFile(localpath, urlprefix))
            {
                ErrCode = 21002;
            }
            else
            {
                U1ReportMgr.reportNewDeviceLaunches("Getpatchlist");
            }

            DoFinish();
            return 0;
        }
    }

}
