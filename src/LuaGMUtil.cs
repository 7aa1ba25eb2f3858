/*
 * Static debug and test commands exposed to script. They hide terrain, dump or tune pool and cache
 * managers, drive the leak detector and both the Lua and .NET garbage collectors, load scenes,
 * toggle renderers, and run small benchmarks and crash tests. The shared state is static:
 * LuaBeginGCProfiler must be called before LuaEndGCProfiler on sLuaGCProfiler, and InitILRunTime
 * must set appdomain before TestILRunTime runs. testCsharpVal and testarr receive the results of
 * the benchmark loops.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Linq;

using Object = UnityEngine.Object;
using LuaInterface;
using static GSEG;
public class LuaGMUtil
{
    private static IntPtr testarr;
    static LuaGCProfiler sLuaGCProfiler = new LuaGCProfiler();
    public static void TerrainHide()
    {
        // Needs an active terrain; Terrain.activeTerrain is null otherwise and this line throws.
        Terrain.activeTerrain.gameObject.SetActive(false);
    }

    public static void PrintBGPool()
    {
        BGObjectPoolManager.GetInstance().PrintDebugInfo();
    }
    
    public static void ParticleLodSet()
    {
        BGObjectPoolManager.GetInstance().SetParticleLod();
    }

    public static void DetectLeakSetMode(int mode)
    {
        // If no detector is found the call does nothing; otherwise the detector is activated and
        // enabled before the mode is set.
        GSEDetectLeak detectLeak = UnityEngine.Object.FindObjectOfType<GSEDetectLeak>();
        if(detectLeak != null)
        {
            detectLeak.gameObject.SetActive(true);
            detectLeak.enabled = true;
            detectLeak.detectMode = mode;
        }
    }
    
    public static void DetectLeakSetLuaInfo(int luaMemKB, int classCount, int luaobjCount, int csobjCount)
    {
        GSEDetectLeak detectLeak = UnityEngine.Object.FindObjectOfType<GSEDetectLeak>();
        if(detectLeak != null)
            detectLeak.SetLuaInfo(luaMemKB, classCount, luaobjCount,csobjCount);
    }

    public static void DetectLeakFullGC()
    {
        // Runs a full Lua collection, then collects all .NET generations.
        LuaInterface.LuaDLL.lua_gc_32(GSEG.LuaScriptMgr.GetL(), LuaGCOptions.LUA_GCCOLLECT, 0);
        GC.Collect();
    }
    public static void DetectLeakStepGC()
    {
        // Runs a single incremental Lua step with argument 1 and only a generation-0 .NET
        // collection, which is lighter than DetectLeakFullGC.
        LuaInterface.LuaDLL.lua_gc_32(GSEG.LuaScriptMgr.GetL(), LuaGCOptions.LUA_GCSTEP, 1);
        GC.Collect(0);
    }
    public static void LogPoolErr()
    {
        BGObjectPoolManager.Instance.LogErrEntry();
    }
    public static void ClearMem()
    {
        GC.Collect();
        // UnloadUnusedAssets starts an asynchronous operation that is not waited on here, so
        // assets may still be unloading when this returns.
        Resources.UnloadUnusedAssets();
        LuaScriptMgr.ClearObjectTranslator();
    }

    /// <summary>
    /// Same as ClearMem but without unloading assets.
    /// </summary>
    public static void FastClearMem()
    {
        GC.Collect();
        LuaScriptMgr.ClearObjectTranslator();
    }

    public static void ClearLuaFunctionRef(LuaFunction func)
    {
        // Releases the Lua reference held by func; func must not be null.
        func.Dispose();
    }

    public static void PrintObjectPoolStat()
    {
        BGObjectPoolManager.Instance.PrintState();
    }

    //输出gse文件还未释放的物理内存
    public static void PrintLogMemUse()
    {
        BGObjectPoolManager.Instance.LogMemUse();
    }

    public static void CheckAssetBundleDependenciesConflict(LuaTable conflicts)
    {
    }

    public static void GetRelateBundles(string bundleName)
    {
    }

    public static void SceneLoad(string path)
    {
        // Single mode unloads every loaded scene before the new one opens.
        SceneManager.LoadScene(path, LoadSceneMode.Single);
    }
    
    public static void PrintLuaObjectTranslator()
    {
        ObjectTranslator.PrintObjectsCount();
    }

    public static void PrintRefrencedAssetBetweenBundle(string bundleA, string bundleB)
    {
        AssetBundleTools.GetRefrencedAssetBetweenBundle(bundleA, bundleB);
    }

    public static string[] GetAllUnitSkinPrefabs()
    {
        string[] prefabs = null;
        return prefabs;
    }
    public static void ForceLowMemory()
    {
        LowMemChecker.ForceLowMemory();
    }
    
    public static int LowMemoryCounter()
    {
        return LowMemChecker.MemoryWarningCounter;
    }

    public static void SetUnitGMQuality(string level)
    {
        BGResCacheManager.Instance.SetUnitGMQuality(level);
    }

    public static void SetEfxGMQuality(string level)
    {
        BGResCacheManager.Instance.SetEfxGMQuality(level);
    }

    public static void SetFOW(float updateFrequency, float textureBlendTime, int blurIter)
    {
        U1SceneObjs.FOW.updateFrequency = updateFrequency;
        U1SceneObjs.FOW.textureBlendTime = textureBlendTime;
        U1SceneObjs.FOW.blurIterations = blurIter;
    }

     public static void LuaBeginGCProfiler() 
     {
         // Pairs with LuaEndGCProfiler, which stops the profile and saves its result.
         sLuaGCProfiler.BeginProfile(LuaScriptMgr.lua.L);
     }

     public static void LuaEndGCProfiler() 
     {
         sLuaGCProfiler.EndProfile();
         sLuaGCProfiler.SaveReuslt();
     }

     public static void TestCSharpEmptyFunc()
     {

     }
    static int testCsharpVal = 1;
     public static void TestCSharpLoop(int count)
     {
         for (int i = 0; i < count; i++)
         {
             // Each pass computes -x + x - x = -x, so the value flips sign: starting at 1 it goes
             // to -1, then back to 1.
             testCsharpVal = testCsharpVal * -1 + testCsharpVal + testCsharpVal * -1;
         }
     }

     public static void TestScriptCrash()
     {
        GameObject u = null;
        // Reading transform through the null reference throws NullReferenceException, so the throw
        // below is never reached.
        u.transform.SetParent(null);

        throw new GSENullException();
     }

     public static void TestScriptCrashEx(int type)
     {
        // Type 1 logs a caught NullReferenceException, 2 logs a caught GSENullException, and 3
        // logs it and then rethrows it to the caller as a LuaScriptException; other values do
        // nothing.
        if(type == 1)
        {
             try 
             {
                 GameObject u = null;
                 u.transform.SetParent(null);
             }
             catch (Exception e) 
             {
                 GSELogBase.LogErr( e.ToString());
             }
        }
    
        else if (type == 2)
        {
            try
            {
                throw new GSENullException();
            }
            catch (Exception e)
            {
                GSELogBase.LogErr(e.ToString());
            }
        }
        else if(type == 3)
        {
            try
            {
                throw new GSENullException();
            }
            catch (Exception e)
            {
                GSELogBase.LogErr(e.ToString());
                throw new LuaScriptException(e.ToString(), "src TestScriptCrashEx");
            }
        }
     }
     public static void TestCSharpLoopCallC(int count)
     {
         for (int i = 0; i < count; i++)
         {
             testarr = LuaJitAdapter.gse_c_get_pinned_array(1);
         }
     }

     public static void TestCallByLuaTableMessageQueue(int x, int y)
     {
     }

     static ILRuntime.Runtime.Enviorment.AppDomain appdomain;
     public static void InitILRunTime()
     {
         // Later calls keep the first AppDomain and do not load the assembly again.
         if(appdomain!=null)
         {
             return;
         }
        appdomain = new ILRuntime.Runtime.Enviorment.AppDomain();
        appdomain.LoadAssemblyFile(GSEFileUtil.GetFileAbsPath("c.dat"));
     }

     public static void TestILRunTime(int count)
     {
         // appdomain stays null until InitILRunTime runs, so calling this first throws; the null
         // instance invokes the method statically with arguments 1 and count.
         appdomain.Invoke("testlib.ILRunTimeTestPerf", "DoSomeThing", null, 1,count);
     }
     
     public static void EnableRendererWithLayer(string layerName, bool enable)
     {
        // NameToLayer returns -1 for an unknown name, which no object's layer matches, so nothing
        // changes.
        int layer = LayerMask.NameToLayer(layerName);
        // FindObjectsOfType returns active objects only, and only a Renderer on the object itself
        // is toggled, not one on its children.
        GameObject[] objs = UnityEngine.Object.FindObjectsOfType<GameObject>();
        for (int i = 0; i < objs.Length; i++)
        {
            if (objs[i].layer == layer)
            {
                Renderer ren = objs[i].GetComponent<Renderer>();
                if (ren != null)
                {
                    ren.enabled = enable;
                }
            }
        }
     }
     
     public static void StopFastDecalRendering(bool stop)
     {
         BGCUFastDecalCtrl.stopRendering = stop;
         BGCUFastDecalSpawner.stopRendering = stop;
         FastDecalsRenderer.stopRendering = stop;
         FastDecalsAtlasRenderer.stopRendering = stop;
     }

     public static void EnableEnvRendererInScene(bool enable)
     {
         // A default-constructed Scene; objects that belong to loaded scenes compare unequal to it
         // and pass the check below.
         Scene firstScene = new Scene();
         Scene lastScene = firstScene;
         GameObject[] objs = UnityEngine.Object.FindObjectsOfType<GameObject>();
         for (int i = 0; i < objs.Length; i++)
         {
             if (objs[i].scene != firstScene)
             {
                 lastScene = objs[i].scene;
                 // Renderers are toggled only in scenes whose name contains "Demo".
                 if(lastScene.name.Contains("Demo"))
                 {
                     Renderer ren = objs[i].GetComponent<Renderer>();
                     if(ren != null)
                     {
                         ren.enabled = enable;
                     }
                 }
             }
         }
     }

     public static void CreateEmptyEffect(bool enable)
     {
         BGResCacheManager.Instance.createEmptyEfx = enable;
     }

     public static void EnableLuaDeadloopCheck(bool enable)
     {
         LuaFunction.CheckDeadLoop = enable;
     }

     public static void EnableCSharpDeadloopCheck(bool enable)
     {
         // Only enabling has an effect; passing false leaves the detector as it is.
         if (enable)
             GSEDeadlockDetector.Init();
     }
}
