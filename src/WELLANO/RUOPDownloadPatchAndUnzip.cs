/*
 * Downloads and unzips every file in the context's result list through PatchDownloadAndUnZipMgr.
 * Each update reports progress until the manager finishes, then sends a success or failure event
 * and finishes. For the "herog" channel it also sends report codes 204 and 211 at start and 212 at
 * the end, with the success flag and GetTime().
 */
using System.Collections.Generic;
using LuaInterface;


namespace WELLANO
{
    internal class RUOPDownloadPatchAndUnzip : OperationBase
    {
        PatchDownloadAndUnZipMgr downloadAndUnZipMgr = new PatchDownloadAndUnZipMgr();
        /// <summary>
        /// Set from the manager when it finishes: 0 for success, otherwise the failure code. It is
        /// public, together with httpErrMsg, for code that reads this operation afterwards.
        /// </summary>
        public int ErrorCode;
        public ResUpdateContext updateContext;
		public string httpErrMsg;

        public RUOPDownloadPatchAndUnzip(ResUpdateContext updateContext)
        {
            this.updateContext = updateContext;
            SetTimeout(-1);
        }

        public override void OnBegin()
        {
            List<FileMD5PatchList.Item> files = updateContext.resultlist.getFiles();
            foreach (FileMD5PatchList.Item item in files)
            {
                downloadAndUnZipMgr.AddDownloadItem(item);
            }
            
            downloadAndUnZipMgr.Start();

			if (U1G.GSEGameInit.GetGameChannel() == "herog")
			{
				U1ReportMgr.reportUpdateGameBdc(204, true, 0);
				U1ReportMgr.reportUpdateGameBdc(211, true, 0);
			}
        }

        public override float OnUpdate(float deltaTime)
        {
            if (downloadAndUnZipMgr.IsFinished())
            {
                ErrorCode = downloadAndUnZipMgr.errCode;
                httpErrMsg = downloadAndUnZipMgr.mFd.errorMsg;
                GSELog.LogImpt("download use time ms:" + downloadAndUnZipMgr.downloadTimeMS + "  unzip use time ms:" + downloadAndUnZipMgr.unzipTimeMS);
                // The failure event carries the bytes read so far, the current file's read size
                // plus the finished downloads' total.
                if (ErrorCode != 0)
                {
                    GSEG.ResUpdateMgr.InternalSendMessageToCallback(ResUpdatorEvent.RUE_DOWNLOAD_FAIL, (int)(downloadAndUnZipMgr.mFd.mReadSize + downloadAndUnZipMgr.totalDownloadByte), 0);
					if (U1G.GSEGameInit.GetGameChannel() == "herog")
					{
						U1ReportMgr.reportUpdateGameBdc(212, false, GetTime());
					}
                }
                else
                {
                    GSEG.ResUpdateMgr.InternalSendMessageToCallback(ResUpdatorEvent.RUE_DOWNLOAD_SUCCESS);
                    
					if (U1G.GSEGameInit.GetGameChannel() == "herog")
					{
						U1ReportMgr.reportUpdateGameBdc(212, true, GetTime());
					}
                }
                DoFinish();
                return 0;
            }
            else
            {
                // The count of files waiting to unzip is captured once, at the first update after
                // downloading ends, and serves as the base of the percentage. If it is still 0 at
                // that point, it is read again on each update.
                if (downloadAndUnZipMgr.downloadFinish && unzipCountAfterDownload == 0)
                {
                    unzipCountAfterDownload = downloadAndUnZipMgr.GetUnzipWaitCount();
                }
                int unzipPercent = 0;
                if (downloadAndUnZipMgr.downloadFinish && unzipCountAfterDownload > 0)
                {
                    // For 40 files waiting when the download ended and 10 still waiting, the
                    // percentage is (40 - 10) * 100 / 40 = 75.
                    unzipPercent = (unzipCountAfterDownload - downloadAndUnZipMgr.GetUnzipWaitCount()) * 100 / unzipCountAfterDownload;
                }
                GSEG.ResUpdateMgr.InternalSendMessageToCallback(ResUpdatorEvent.RUE_DOWNLOAD_PROGRESS, (int)(downloadAndUnZipMgr.mFd.mReadSize + downloadAndUnZipMgr.totalDownloadByte), unzipPercent, downloadAndUnZipMgr.mFd);
                return deltaTime;
            }
        }

        /// <summary>
        /// Only ends the operation; the haserror argument of Finish is not read.
        /// </summary>
        public override void OnCancel()
        {
            Finish(false);
        }

        private void Finish(bool haserror)
        {
            DoFinish();
        }

        protected int unzipCountAfterDownload = 0;
    }

}
