/*
 * On begin, puts the patch folder at the front of the file search path when C# upgrade logic is in
 * use, and sends RUE_SHADER_WARMUP. The first update clears the file cache, initialises
 * ResWarmupMgr and finishes.
 */
using UnityEngine;

namespace WELLANO
{
    internal class RUOPShaderWarmup : OperationBase
    {
        public RUOPShaderWarmup ()
        {
        }

        public override void OnBegin ()
        {
            if (LuaUtil.NeedUseCSharpUpgradeLogic ())
                GSEG.GSEFileSystem.AddSearchFolderInFront (GSEFileUtil.GetPatchPath ());
	    
            GSEG.ResUpdateMgr.InternalSendMessageToCallback (ResUpdatorEvent.RUE_SHADER_WARMUP);
        }

        public override float OnUpdate (float deltaTime)
        {
            GSEG.GSEFileSystem.ClearCache ();
            ResWarmupMgr.Init ();
            DoFinish ();
            return 0;
        }

        public override void OnCancel ()
        {
        }

    }
}
