/*
 * The expansion-file (obb) steps of the update flow, reached when the package manifest names an
 * obb version. The obb is a zip archive "main.<obbv>.<identifier>.obb" beside the writable folder.
 * CheckObb: ErrCode 0 when it must be extracted, else the step goes on to OBBOPFinish.
 * ExtractRes: unpacks it into the obb data folder and writes its res.man there (ErrCode 2 on a
 * disk error, 1 on any other). CheckPatchVersion: ErrCode 0 when the obb is newer than the patch
 * folder, whose files it then replaces (DeletePatchFolder). Finish: puts the obb data folder in
 * the file search path.
 */
using System.IO;
using UnityEngine;

namespace WELLANO
{
    /// <summary>
    /// What the obb steps share: the context, the error code their router reads, and no work after
    /// OnBegin unless a step has some.
    /// </summary>
    public abstract class OBBOperation : OperationBase
    {
        public int ErrCode = 0;
        public ResUpdateContext UpdateContext;

        public override float OnUpdate(float deltaTime)
        {
            return deltaTime;
        }

        public override void OnCancel()
        {
        }
    }

    public class OBBOPCheckObb : OBBOperation
    {
        public OBBOPCheckObb(ResUpdateContext ctx)
        {
            UpdateContext = ctx;
        }

        public static string GetObbFilePath(ResUpdateContext ctx)
        {
            return GSEFileUtil.CombinePath(GSEFileUtil.GetWritablePath(), "main." + ctx.PkgVerManifest.GetObbVersion() + "." + Application.identifier + ".obb");
        }

        public override void OnBegin()
        {
            int obbv = UpdateContext.PkgVerManifest.GetObbVersion();
            GSEVerManifest extracted = new GSEVerManifest();
            byte[] man = GSEFileUtil.GetBytesData(GSEFileUtil.CombinePath(GSEFileUtil.GetObbDataPath(), ResUpdateMgr.VerManifestFileName));
            if (man != null)
            {
                extracted.ParseFromBytes(man);
            }

            if (extracted.GetObbVersion() == obbv)
            {
                // Already extracted.
                UpdateContext.ObbVerManifest = extracted;
                UpdateContext.validObbZipVersionCode = obbv;
                ErrCode = 1;
            }
            else if (!File.Exists(GetObbFilePath(UpdateContext)))
            {
                GSELog.LogImpt("OBBOPCheckObb no obb " + GetObbFilePath(UpdateContext));
                ErrCode = 1;
            }
            DoFinish();
        }
    }

    public class OBBOPExtractRes : OBBOperation
    {
        private ThreadPoolTask mTask;

        public OBBOPExtractRes(ResUpdateContext ctx)
        {
            UpdateContext = ctx;
        }

        public override void OnBegin()
        {
            string obbFile = OBBOPCheckObb.GetObbFilePath(UpdateContext);
            string obbPath = GSEFileUtil.GetObbDataPath();
            GSEVerManifest obbMan = new GSEVerManifest();
            obbMan.CopyFrom(UpdateContext.PkgVerManifest);
            GSEG.ResUpdateMgr.InternalSendMessageToCallback(ResUpdatorEvent.RUE_EXTRACT_BEGIN);
            mTask = new ThreadPoolTask(delegate ()
            {
                try
                {
                    GSEFileUtil.RemoveFolder(obbPath);
                    GSEFileUtil.CreateFolder(obbPath);
                    if (!GSEPatchUnzipper.UnzipFile(obbFile, obbPath))
                    {
                        ErrCode = 1;
                        return;
                    }
                    File.WriteAllText(GSEFileUtil.CombinePath(obbPath, ResUpdateMgr.VerManifestFileName), obbMan.ToString());
                }
                catch (IOException e)
                {
                    GSELogBase.LogErr("OBBOPExtractRes " + e.Message);
                    ErrCode = 2;
                }
            });
            UpdateContext.ObbVerManifest = obbMan;
        }

        public override float OnUpdate(float deltaTime)
        {
            if (mTask.IsDone())
            {
                if (ErrCode == 0)
                {
                    UpdateContext.validObbZipVersionCode = UpdateContext.ObbVerManifest.GetObbVersion();
                    GSEG.ResUpdateMgr.InternalSendMessageToCallback(ResUpdatorEvent.RUE_EXTRACT_SUCCESS);
                }
                DoFinish();
            }
            return deltaTime;
        }
    }

    public class OBBOPDeleteObbFolder : OBBOperation
    {
        public OBBOPDeleteObbFolder(ResUpdateContext ctx)
        {
            UpdateContext = ctx;
        }

        public override void OnBegin()
        {
            GSEFileUtil.RemoveFolder(GSEFileUtil.GetObbDataPath());
            UpdateContext.ObbVerManifest = new GSEVerManifest();
            UpdateContext.validObbZipVersionCode = -1;
            DoFinish();
        }
    }

    public class OBBOPCheckPatchVersion : OBBOperation
    {
        public OBBOPCheckPatchVersion(ResUpdateContext ctx)
        {
            UpdateContext = ctx;
        }

        public override void OnBegin()
        {
            UpdateContext.RefreshVerManifest();
            if (!UpdateContext.ObbVerManifest.isVersionHigherThan(UpdateContext.PatchVerManifest))
            {
                ErrCode = 1;
            }
            DoFinish();
        }
    }

    public class OBBOPDeletePatchFolder : OBBOperation
    {
        public OBBOPDeletePatchFolder(ResUpdateContext ctx)
        {
            UpdateContext = ctx;
        }

        public override void OnBegin()
        {
            GSEFileUtil.RemoveFolder(GSEFileUtil.GetPatchPath());
            GSEFileUtil.CreateFolder(GSEFileUtil.GetPatchPath());
            UpdateContext.RefreshVerManifest();
            DoFinish();
        }
    }

    public class OBBOPFinish : OBBOperation
    {
        public OBBOPFinish(ResUpdateContext ctx)
        {
            UpdateContext = ctx;
        }

        public override void OnBegin()
        {
            if (UpdateContext.validObbZipVersionCode > 0)
            {
                GSEG.GSEFileSystem.AddSearchFolderInFront(GSEFileUtil.GetObbDataPath());
                GSEG.GSEFileSystem.AddSearchFolderInFront(GSEFileUtil.GetPatchPath());
            }
            DoFinish();
        }
    }
}
