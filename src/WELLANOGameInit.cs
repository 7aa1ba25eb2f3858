using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
#if UNITY_IOS
using U1FullCloudSDKWrapper;
#endif

public class WELLANOGameInit
{
    public const bool ENABLE_UPDATE_UI = true;
    public const bool IS_UI_DEBUG = false;

    private bool mIsInitDone = false;
    private bool mIsMobilePlatform = false;

    GSEVerManifest verMan = new GSEVerManifest();

    public WELLANOGameInit()
    {
    }

    /// <summary>
    /// 这个基本相当于入口函数
    /// </summary>
    public void Start()
    {
        mIsMobilePlatform = Application.isMobilePlatform;
        ShaderConst.Init();

        // 1.清理临时文件夹
        string tmpPath = GSEFileUtil.GetTmpPath();
        try
        {
            // 每次删除文件夹，确保里面没有残留文件
            if (Directory.Exists(tmpPath))
            {
                Directory.Delete(tmpPath, true);
            }
            if (!Directory.Exists(tmpPath))
            {
                Directory.CreateDirectory(tmpPath);
            }
        }
        catch
        {
            GSELogBase.LogErr("fail to create or remove tmp dir");
        }
        mIsInitDone = false;

        // 0.需要先释放Res软更资源到对应的目录中
        if (!LuaUtil.NeedUseCSharpUpgradeLogic())
        {
            BeginExtractRes();
        }
    }

    public bool IsGameInitDone()
    {
        return GSEG.ResUpdateMgr.IsUpdateDone();
    }

    public string GetGameChannel()
    {
        if (!LuaUtil.NeedUseCSharpUpgradeLogic())
        {
            return verMan.GetChannel();
        }

        return GSEG.ResUpdateMgr.GetAppChannel();
    }

    public ulong GetGameVersion()
    {
        if (!LuaUtil.NeedUseCSharpUpgradeLogic())
        {
            return verMan.GetVersionCode();
        }

        return GSEG.ResUpdateMgr.GetFinalVersionCode();
    }

    public int GetGameVersionForServer()
    {
        if (!LuaUtil.NeedUseCSharpUpgradeLogic())
        {
            return verMan.GetVersionCodeForServer();
        }

        return GSEG.ResUpdateMgr.GetFinalVersionCodeForServer();
    }

    public string GetGameVersionString()
    {
        if (!LuaUtil.NeedUseCSharpUpgradeLogic())
        {
            return verMan.GetVersionString();
        }

        return GSEG.ResUpdateMgr.GetFinalVersionString();
    }

    private void OnExtractDone()
    {
        GSELog.LogImpt("WELLANO OnExtractDone");

        this.mIsInitDone = true;
    }

    public void OnGameRestart()
    {
        UnityVerAdapt.Caching_ClearCache();

        ShaderConst.OnGameRestart();
        BGCUFastDecalCtrl.Instance.OnGameRestart();
        BGObjectPoolManager.Instance.OnGameRestart();
        BGAssetBundleManager.OnGameRestart();
        BGResCacheManager.Instance.OnGameRestart();
        mIsInitDone = false;
        mIsMobilePlatform = false;

        Start();
    }

    //------------------------------------------------------------
    static void CopyFileOverwrite(string srcpath, string dstpath)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            GSEAndroidUtil.ExtractFileFromApk(AndroidFileReader.PathInApk2RelPath(srcpath), dstpath);
        }
        else
        {
            if (File.Exists(dstpath))
            {
                File.Delete(dstpath);
            }
            File.Copy(srcpath, dstpath, true);
        }
    }

    static void RunTestLuaDownloader()
    {
        bool bEnable = false;
        string url = "http://203.0.113.82:8088/s.dat";

        if (bEnable)
        {
            GSELogBase.LogErr("Using RunTestLuaDownloader Begin");
            GSEFileDownloader downloader = new GSEFileDownloader();
            downloader.Start(url, GSEFileUtil.CombinePath(GSEFileUtil.GetPatchPath(), LuaPkg.LuaPkgName));
            while (!downloader.IsDone() && !downloader.HasError())
            {
                System.Threading.Thread.Sleep(100);
            }
            GSELogBase.LogErr("Using RunTestLuaDownloader End");
        }
    }
    //------------------------------------------------------------
    void BeginExtractRes()
    {
        GSELog.LogImpt("WELLANO Begin Extract Res");

        GSEG.GSEFileSystem.ResetAll();
        GSEG.GSEFileSystem.AddSearchFolderInFront(Application.dataPath);
        GSEG.GSEFileSystem.AddSearchFolderInFront(GSEFileUtil.GetStreamingAssetsPath());

        ProcExtractRes(this);
    }

    static void ProcExtractResMobile(WELLANOGameInit selfObj)
    {
        bool useStreamMan = false;
        GSEVerManifest manInPkg = new GSEVerManifest();

        byte[] manInPkgContent = GSEG.GSEFileSystem.ReadFileInPackage(WELLANO.ResUpdateMgr.VerManifestFileName);
        GSEVerManifest manOnDisk = new GSEVerManifest();
        byte[] manOnDiskContent = GSEG.GSEFileSystem.ReadFile(WELLANO.ResUpdateMgr.GetPatchResManPath());

        if (manInPkgContent != null)
        {
            manInPkg.ParseFromBytes(manInPkgContent);
        }
        if (manInPkgContent != null && manOnDiskContent != null)
        {
            manOnDisk.ParseFromBytes(manOnDiskContent);

            // 本机磁盘上的版本比包内版本新
            if (manOnDisk.isVersionHigherThan(manInPkg))
                useStreamMan = true;
        } // else 当res.man不存在时，重新覆盖文件

        if (!useStreamMan)
        {
            string patchPath = GSEFileUtil.GetPatchPath();
            string streamingAssetPath = GSEFileUtil.GetStreamingAssetsPath();
            // 1.1 删除本地的patch文件夹
            if (Directory.Exists(patchPath))
            {
                Directory.Delete(patchPath, true);
            }
            if (!Directory.Exists(patchPath))
            {
                Directory.CreateDirectory(patchPath);
            }

            string fromFileName = streamingAssetPath + "files.txt";
            string toFileName = patchPath + "files.txt";
            // 删除原来的
            if (File.Exists(toFileName))
            {
                File.Delete(toFileName);
            }
            // 把新的复制过去
            string curProcessingFile = "Extract Files:>files.txt";
            GSELog.LogImpt(fromFileName);
            GSELog.LogImpt(toFileName);
            CopyFileOverwrite(fromFileName, toFileName);

            IList<string> lines = new List<string>(File.ReadAllLines(toFileName));

            // 1.2 extract all file from package into patch folder
            for (int idx = 0; idx < lines.Count; idx++)
            {
                string strLine = lines[idx];
                string[] contents = strLine.Split(new char[] { '|' });
                fromFileName = streamingAssetPath + contents[0];
                toFileName = patchPath + contents[0];
                curProcessingFile = "Extract File:>" + contents[0];

                GSELog.LogImpt("Extract File:>" + fromFileName + " >> " + toFileName);

                // 检查创建目录
                string pathDir = Path.GetDirectoryName(toFileName);
                if (!Directory.Exists(pathDir))
                {
                    Directory.CreateDirectory(pathDir);
                }

                // do copy
                CopyFileOverwrite(fromFileName, toFileName);
            }

            GSELog.LogImpt("ProcExtractRes extract done");
            File.WriteAllText(WELLANO.ResUpdateMgr.GetPatchResManPath(), manInPkg.ToString());
        }

        GSEG.GSEFileSystem.AddSearchFolderInFront(GSEFileUtil.GetPatchPath());
    }

    public static void ProcExtractRes(object state)
    {
        GSELog.LogImpt("WELLANO ProcExtractRes begin");
        WELLANOGameInit selfObj = (WELLANOGameInit)state;

        if (LuaUtil.NeedUseCSharpUpgradeLogic())
        {
            ProcExtractResMobile(selfObj);
        }

        GSELog.LogImpt("WELLANO ProcExtractRes end");

        RunTestLuaDownloader();

        byte[] verManData = GSEG.GSEFileSystem.ReadFile(WELLANO.ResUpdateMgr.VerManifestFileName);
        if (verManData != null)
        {
            GSELog.LogImpt("ProcExtractRes parseverman " + verManData);
            selfObj.verMan.ParseFromBytes(verManData);
        }

        // 主线程中执行
        GSEG.Scheduler.RunFunctionOnMainThread(new Scheduler.ScheduleMethod(() =>
        {
            selfObj.OnExtractDone();
        }));
    }


}
