/*
 * Checks the downloaded patch files on a worker task. The task parses the remote patch list saved
 * in the writable path. Files whose path matches any regex from the validate_fast_list resource
 * get an MD5 check; the rest get only a size check. Files that fail the MD5 check and lie under
 * the patch folder are deleted after the loop, and the context is flagged. OnUpdate reports
 * progress while the task runs. When the task is done with no error and a positive version code,
 * OnUpdate refreshes the version manifest and sends a report, then finishes.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;

namespace WELLANO
{
    internal class RUOPValidateAllFast : OperationBase
    {
        /// <summary>
        /// 0 means every file passed. Any failure sets 21005, which later files never clear. The
        /// worker writes it, and OnUpdate reads it only after the task is done.
        /// </summary>
        public int ErrorCode;
        public ResUpdateContext UpdateCtx;
        ThreadPoolTask mTask;
        /// <summary>
        /// Written by the worker and read by OnUpdate for progress. totalCheckIdx stays 0 until the
        /// list is parsed, so no progress is sent before that.
        /// </summary>
        int checkingIdx;
        int totalCheckIdx;
        public RUOPValidateAllFast(ResUpdateContext context)
        {
            UpdateCtx = context;
        }

        public override void OnBegin()
        {
            TextAsset txt = Resources.Load<TextAsset>("Prefab/ResUpdator/validate_fast_list");
            // The regex text and the formalized patch path are read here, before the worker
            // starts. Split(null) splits on whitespace and leaves empty entries where whitespace
            // repeats; the worker skips those.
            string[] check_regex_strs = txt.text.Split(null);
            string patchpath = GSEFileUtil.FormalizePath(GSEFileUtil.GetPatchPath());
            mTask = new ThreadPoolTask(delegate()
            {
                FileMD5PatchList patchlist = new FileMD5PatchList();
                patchlist.parseFile(GSEFileUtil.CombinePath(GSEFileUtil.GetWritablePath(), ResUpdateMgr.DEFAULT_REMOTE_PATCHLIST));
                List<string> delPatchFile = new List<string>();

                List<FileMD5PatchList.Item> items = patchlist.getFiles();
                // An empty or unparsable list counts as a failure, with no files checked.
                if (items.Count == 0)
                {
                    ErrorCode = 21005;
                    return;
                }
                totalCheckIdx = items.Count;
                List<Regex> check_regexs = new List<Regex>();
                foreach (string re in check_regex_strs)
                {
                    if (0 < re.Length)
                    {
                        check_regexs.Add(new Regex(re));
                    }
                }
                // The loop keeps going after a failure, so every bad file is found and logged in
                // one pass.
                for (int i = 0; i < items.Count; i++)
                {
                    string localPath = ResUpdateHelper.GetFileLocalPath(items[i].localpath);
                    bool should_check_md5 = false;
                    checkingIdx = i;
                    foreach (Regex r in check_regexs)
                    {
                        if (r.IsMatch(items[i].localpath))
                        {
                            should_check_md5 = true;
                            break;
                        }
                    }
                    if (false == should_check_md5)
                    {
                        // A size mismatch only sets the error; the file is not deleted and
                        // validateAllErrorLastTime is not set.
                        if (GSEFileUtil.GetFileSize(localPath) != items[i].filesize)
                        {
                            GSELogBase.LogErr("File Size check error" + localPath);
                            ErrorCode = 21005;
                        }
                    }
                    else
                    {
                        if (false == GSEPatchUnzipper.CheckFileMD5(localPath, items[i].md5))
                        {
                            GSELogBase.LogErr("File MD5 check error" + localPath);
                            // Both sides are formalized, so Contains compares paths in the same
                            // form; a file outside the patch folder is reported but kept.
                            localPath = GSEFileUtil.FormalizePath(localPath);
                            if (localPath.Contains(patchpath))
                            {
                                delPatchFile.Add(localPath);
                            }
                            UpdateCtx.validateAllErrorLastTime = true;
                            ErrorCode = 21005;
                        }
                    }
                }
                // Deletion waits until the loop ends, so no file is removed while the list is
                // still being checked.
                foreach (string path in delPatchFile)
                {
                    GSEFileUtil.RemoveFile(path);
                }
            });
        }
        public override float OnUpdate(float deltaTime)
        {
            if (mTask.IsDone())
            {
                // The version comes from the context's remotePatchList, not from the list parsed
                // by the worker.
                GSEResVerInfo ver = UpdateCtx.remotePatchList.patchlistVersion;
                if (0 == ErrorCode
                   && ver.GetVersionCode() > 0)
                {
                    UpdateCtx.RefreshVerManifest(ver.ToString(), true);
                    U1ReportMgr.reportNewDeviceLaunches("Validateres");
                }
                DoFinish();
            }
            else if (totalCheckIdx > 0)
            {
                // Uses the index of the file being checked, so 50 of 200 gives 25, and the last of
                // 100 files gives 99 rather than 100.
                GSEG.ResUpdateMgr.InternalSendMessageToCallback(ResUpdatorEvent.RUE_VALIDATE_ALL_PROGRESS, checkingIdx * 100 / totalCheckIdx, 0);
            }
            return deltaTime;
        }

        public override void OnCancel()
        {
        }

    }
}
