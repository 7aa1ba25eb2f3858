/*
 * Fills updateContext.localPatchList on a ThreadPoolTask, tagging each remote entry with how
 * RUOPCheckUpdate must treat it, without hashing any file. The tag goes in the md5 slot. It is
 * mustdownload when the on-disk size differs, md5 when the size matches and the local version
 * already covers the file, and needcheck otherwise. OnUpdate polls the task, sends percentProgress
 * / 5 as progress (0..20), and calls DoFinish once the task is done.
 */
using UnityEngine;

namespace WELLANO
{
    class RUOPGenerateLocalMD5 : OperationBase
    {
        ThreadPoolTask mTask;
        int percentProgress = 0;
        public ResUpdateContext updateContext = null;

        public RUOPGenerateLocalMD5(ResUpdateContext updateContext)
        {
            this.updateContext = updateContext;
        }

        public override void OnCancel()
        {

        }

        public override void OnBegin()
        {
            GSELog.LogImpt("RUOPGenerateLocalMD5 begin");
            percentProgress = 0;
            mTask = new ThreadPoolTask(delegate
            {
                var serverPatchList = updateContext.remotePatchList;
                var serverFiles = serverPatchList.getFiles();

                var resFiles = updateContext.localPatchList;
                updateContext.localPatchList.clear();

                // Uses the higher of the installed and package version codes. For example, local
                // 100 and package 120 give 120, so files with fileVersion up to 120 can skip
                // hashing.
                ulong localVer = updateContext.LocalVerManifest.GetVersionCode();
                if (localVer < updateContext.PkgVerManifest.GetVersionCode())
                    localVer = updateContext.PkgVerManifest.GetVersionCode();

                for (int i = 0; i < serverFiles.Count; i++)
                {
                    FileMD5PatchList.Item serritem = serverFiles[i];
                    int filesizeOfFile = 0;

                    if (updateContext.testGetLuaonly && !serritem.localpath.Contains(LuaPkg.LuaPkgName) && !serritem.localpath.Contains(LuaPkg.LuaPkg64Name))
                        continue;

                    string mPatchFile = ResUpdateHelper.GetFileLocalPath(serritem.localpath);
                    filesizeOfFile = GSEFileUtil.GetFileSize(mPatchFile);

                    if (serritem.filesize != filesizeOfFile)
                    {
                        // A size mismatch always means a download, so the stored sizes are left at
                        // 0.
                        resFiles.addItem(serritem.localpath, serritem.downloadPath, "mustdownload", 0, "md5", 0);
                        percentProgress = i * 100 / serverFiles.Count;
                    }
                    else
                    {
                        // If validation failed last time, or skipGetPrefix is set, every
                        // size-matching file is marked needcheck, so RUOPCheckUpdate hashes all of
                        // them.
                        if (!updateContext.validateAllErrorLastTime && localVer >= serritem.fileVersion && serritem.filesize == filesizeOfFile && !updateContext.skipGetPrefix)
                        {
                            resFiles.addItem(serritem.localpath, serritem.downloadPath, "md5", 0, "md5", 0);
                            percentProgress = i * 100 / serverFiles.Count;
                        }
                        else
                        {
                            // The measured size is stored as filesize so that the size check in
                            // DontDownload compares it with the remote size.
                            resFiles.addItem(serritem.localpath, serritem.downloadPath, "needcheck", 0, "md5", filesizeOfFile);
                            percentProgress = i * 100 / serverFiles.Count;
                            GSELog.LogImpt("RUOPGenerateLocalMD5 file not exist " + mPatchFile);
                        }
                    }
                }
            });
        }

        public override float OnUpdate(float deltaTime)
        {
            if (mTask.IsDone())
            {
                DoFinish();
            }
            else
            {
                GSEG.ResUpdateMgr.InternalSendMessageToCallback(ResUpdatorEvent.RUE_CHECK_UPDATE_PROGRESS, percentProgress / 5, 0);
            }
            return 0;
        }
    }

}
