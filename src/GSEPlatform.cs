/*
 * Answers platform questions for an Android build. Several calls go through GSEJavaBridge to
 * static Java methods: an AndroidUtil class for memory, browser and screen-brightness requests,
 * and android.util.Log for the log helpers. Others return fixed values, such as Android_High, or
 * false for 64-bit mode. Three functions are bound from the native ulua library, for unzipping and
 * for registering a log callback pointer.
 */
using UnityEngine;
using System.Runtime.InteropServices;



public class GSEPlatform
{
    public delegate void f_v_s(string str);

    /// <summary>
    /// Every import below binds to this native library with the C calling convention, so their
    /// signatures must match its exports.
    /// </summary>
    const string LUADLL = "ulua";
    [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern int zipfile_unzip_to(string zipfilename, string czOutputpath);
    [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern int zipfile_unzip_to_get_progress();
    [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern void wellano_csharp_log_register(System.IntPtr funcptr);

    public static GSEPlatformDef GetPlatform()
    {
        return GSEPlatformDef.Android_High;
    }

    public static string GetMachineModelName()
    {
        string ret = tordetra.Helper.getDeviceModel();
        return ret;
    }

    /// <summary>
    /// Clamps into 0 to 4 without reading any hardware, so 7 gives 4 and -2 gives 0.
    /// </summary>
    public static int GetMachinePerformanceLevelByIndex(int index)
    {
        index = Mathf.Min(index, 4);
        index = Mathf.Max(index, 0);
        return index;
    }

    [System.ObsoleteAttribute("WELLANOQualityLevel is obsoleted!")]
    public static WELLANOQualityLevel GetMachinePerformanceLevel()
    {
        WELLANOQualityLevel ret = WELLANOQualityLevel.MID;
        
        return ret;
    }

    public static float GetAppUsedMemoryMB()
    {
        float ret = 0;
        ret = GSEJavaBridge.CallStaticRetMethod<float>("com.jaltenex.wellano.AndroidUtil", "getAppUsedMemoryMB");
        return ret;
    }

    public static float GetSystemMemoryMB()
    {
        // Unity reports system memory in megabytes, so the int converts to float unchanged.
        return SystemInfo.systemMemorySize;
    }

    public static int OpenUrlInBrowser(string url)
    {
        return GSEJavaBridge.CallStaticRetMethod<int>("com.jaltenex.wellano.AndroidUtil", "openUrlInBrowser", url);
    }

    public static void ScreenKeepBright(bool enable)
    {
        GSEJavaBridge.CallStaticVoidMethod("com.jaltenex.wellano.AndroidUtil", "screenKeepBright", enable);
    }

    public static void RestartApplication()
    {
    }

    public static bool CheckLowMemoryWarning()
    {
        return GSEJavaBridge.CallStaticRetMethod<bool>("com.jaltenex.wellano.AndroidUtil", "checkLowMemory");
    }

    public static bool IsRunning64BitMode()
    {
        return false;
    }

    public static void OpenFileWithApplication(string path)
    {
    }

    /// <summary>
    /// The Java log methods return an int, which is fetched and discarded; GSELog sends main-thread
    /// messages here with the tag Unity, bypassing GSELogBase's level and open checks.
    /// </summary>
    public static void LogD(string tag, string str)
    {
        GSEJavaBridge.CallStaticRetMethod<int>("android.util.Log", "d", tag, str);
    }

    public static void LogI(string tag, string str)
    {
        GSEJavaBridge.CallStaticRetMethod<int>("android.util.Log", "i", tag, str);
    }

    public static void LogW(string tag, string str)
    {
        GSEJavaBridge.CallStaticRetMethod<int>("android.util.Log", "w", tag, str);
    }

    public static void LogE(string tag, string str)
    {
        GSEJavaBridge.CallStaticRetMethod<int>("android.util.Log", "e", tag, str);
    }

    public static string GetBuildVersion()
    {
        return U1G.GSEGameInit.GetGameVersionString();
    }

    public static void UnityLowMemoryTrigger()
    {
    }

    /// <summary>
    /// Unity's persistentDataPath, a folder the app can write to.
    /// </summary>
    public static string GetWritableRoot()
    {
        return Application.persistentDataPath;
    }
}
