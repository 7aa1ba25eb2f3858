/*
 * Builds the list of files to download by comparing the remote patch list with the local list that
 * RUOPGenerateLocalMD5 prepared, both held in the shared ResUpdateContext. OnBegin empties
 * resultlist and runs the comparison on a ThreadPoolTask. OnUpdate polls that task each frame and
 * reports progress from percentProgress, which the worker writes. When the task is done, OnUpdate
 * sends the success event and calls DoFinish; the router in ResUpdateMgr then picks the next step
 * by whether resultlist is empty.
 */
using UnityEngine;

namespace WELLANO
{
    class RUOPCheckUpdate : OperationBase
    {
        ThreadPoolTask mTask;
        int percentProgress = 0;
        public ResUpdateContext updateContext = null;

        public RUOPCheckUpdate(ResUpdateContext updateContext)
        {
            this.updateContext = updateContext;
        }

        public override void OnCancel()
        {
            if (U1G.GSEGameInit.GetGameChannel() == "herog")
                U1ReportMgr.reportUpdateGameBdc(202, false, GetTime());
        }

        /// <summary>
        /// Returns true when the file on disk already matches the remote entry. The size check runs
        /// first, so only same-size files get hashed. For entries marked needcheck, lItem.filesize
        /// is the size measured on disk.
        /// </summary>
        public bool DontDownload(FileMD5PatchList.Item lItem, FileMD5PatchList.Item rItem)
        {
            if (lItem.filesize != rItem.filesize)
                return false;

            var fileLocalPath = ResUpdateHelper.GetFileLocalPath(lItem.localpath);
            string mFileMD5 = GSEFileUtil.GetFileMD5(fileLocalPath);

            return (mFileMD5 == rItem.md5) ? true : false;
        }

        public override void OnBegin()
        {
            updateContext.resultlist.clear();

            mTask = new ThreadPoolTask(delegate
            {

                var serverPatchList = updateContext.remotePatchList;
                var resFiles = updateContext.localPatchList;
                var result = updateContext.resultlist;

                var l = resFiles.getFiles();
                var r = serverPatchList.getFiles();
                for (int i = 0; i < r.Count; i++)
                {
                    var ritem = r[i];
                    bool add2Download = true;

                    // In lua-only test mode, entries outside the two lua packages are never
                    // compared or added, and they do not advance percentProgress.
                    if (updateContext.testGetLuaonly && !ritem.localpath.Contains(LuaPkg.LuaPkgName) && !ritem.localpath.Contains(LuaPkg.LuaPkg64Name))
                        continue;

                    // This is a linear search by localpath. If no entry matches, add2Download
                    // stays true, so a file missing from the local list is downloaded.
                    for (int j = 0; j < l.Count; j++)
                    {
                        var litem = l[j];
                        if (litem.localpath == ritem.localpath)
                        {
                            if (litem.md5 == "mustdownload")
                            {
                                add2Download = true;
                            }
                            else if (litem.md5 == "md5" || DontDownload(litem, ritem))
                            {
                                add2Download = false;
                            }
                            break;
                        }
                    }
                    // Maps the loop to 1..100. For example, item 50 of 200 gives 25, which
                    // OnUpdate reports as 20 + 25 / 5 = 25. This phase therefore fills 20..40,
                    // after the 0..20 from RUOPGenerateLocalMD5. An empty remote list skips the
                    // loop, so nothing is divided by zero.
                    percentProgress = (i + 1) * 100 / r.Count;

                    if (add2Download)
                    {
                        GSELog.LogImpt(string.Format("RUOPCheckUpdate additem {0} {1} {2} {3}", ritem.localpath, ritem.downloadPath, ritem.md5, ritem.zipedmd5));
                        result.addItem(ritem.localpath, ritem.downloadPath, ritem.md5, ritem.zipFilesize, ritem.zipedmd5, ritem.filesize);
                    }
                }
            });

            // Start and end reports go to U1ReportMgr only for the channel compared here.
            if (U1G.GSEGameInit.GetGameChannel() == "herog")
                U1ReportMgr.reportUpdateGameBdc(201, true, 0f);
        }

        public override float OnUpdate(float deltaTime)
        {
            if (mTask.IsDone())
            {
                // The success event goes out before DoFinish hands control to the router.
                GSEG.ResUpdateMgr.InternalSendMessageToCallback(ResUpdatorEvent.RUE_CHECK_UPDATE_SUCCESS, 0, 0);
                DoFinish();

                if (U1G.GSEGameInit.GetGameChannel() == "herog")
                    U1ReportMgr.reportUpdateGameBdc(202, true, GetTime());
            }
            else
            {
                GSEG.ResUpdateMgr.InternalSendMessageToCallback(ResUpdatorEvent.RUE_CHECK_UPDATE_PROGRESS, 20 + percentProgress / 5, 0);
            }
            return deltaTime;
        }
    }
}
