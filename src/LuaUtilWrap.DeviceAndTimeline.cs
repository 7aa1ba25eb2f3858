/*
 * Exposes the static LuaUtil utilities to Lua scripts, with one uLua callback for each method.
 * Each callback first checks how many arguments are on the Lua stack. It then reads them by
 * 1-based stack index, converts them to C# types and forwards them to the LuaUtil method of the
 * same name. Last, it pushes any results and returns how many it pushed. The callbacks keep no
 * state of their own, and any ordering between calls, such as starting touch input before updating
 * it, is left to LuaUtil.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.Playables;

public partial class LuaUtilWrap
{
    /// <summary>
    /// The attribute marks the static method as a native-callable LuaCSFunction target, which
    /// Mono's ahead-of-time builds need before Lua can invoke it. The int returned is the number of
    /// results left on the Lua stack; 0 means the Lua call yields nothing.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetSceneCubemap(IntPtr L)
    {
        // CheckArgsCount rejects a call whose stack holds a different number of arguments, so a
        // Lua call with a missing or extra argument fails before LuaUtil runs.
        LuaScriptMgr.CheckArgsCount(L, 1);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        LuaUtil.SetSceneCubemap(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RemoveSceneCubemap(IntPtr L)
    {
        // Zero-argument callbacks still check the count, so a Lua call that passes any value at
        // all is rejected rather than silently ignored.
        LuaScriptMgr.CheckArgsCount(L, 0);
        LuaUtil.RemoveSceneCubemap();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int AutoSetDisplayQuality(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        LuaUtil.AutoSetDisplayQuality();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetBatteryLevel(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        // Returning 1 tells Lua that the single float just pushed is the call's result.
        float o = LuaUtil.GetBatteryLevel();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetBatteryStatus(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        int o = LuaUtil.GetBatteryStatus();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetUnitResQualityLevel(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // The cast narrows the Lua number to int by dropping the fraction toward zero, so 2.7
        // arrives as 2 and -1.5 as -1.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
        LuaUtil.SetUnitResQualityLevel(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetEfxResQualityLevel(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
        LuaUtil.SetEfxResQualityLevel(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ShowCustomString(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        string arg1 = LuaScriptMgr.GetLuaString(L, 2);
        LuaUtil.ShowCustomString(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsSupportTextureFormat(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
        // The int argument goes through the same truncating cast, and the bool answer is pushed as
        // one Lua boolean result.
        bool o = LuaUtil.IsSupportTextureFormat(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int EnSpace2NoBreakSpace(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        // Lua strings are immutable, so the converted text comes back as a separate return value
        // and the caller's own string is left as it was.
        string o = LuaUtil.EnSpace2NoBreakSpace(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int EnableMultiSameBuff(IntPtr L)
    {
        // The three limit setters that follow each take one integer; a fractional Lua value is
        // truncated before LuaUtil sees it, and a Lua 0 reaches LuaUtil as exactly 0.
        LuaScriptMgr.CheckArgsCount(L, 1);
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
        LuaUtil.EnableMultiSameBuff(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int LimitedBuffSameTime(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
        LuaUtil.LimitedBuffSameTime(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int EnableMaxEfxLimit(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
        LuaUtil.EnableMaxEfxLimit(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int StartHuaweiOpSync(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        LuaUtil.StartHuaweiOpSync();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int StopHuaweiOpSync(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        LuaUtil.StopHuaweiOpSync();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int UpdateHuaweiOpInfo(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        string arg1 = LuaScriptMgr.GetLuaString(L, 2);
        LuaUtil.UpdateHuaweiOpInfo(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetAmbient(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        LuaUtil.SetAmbient(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SceneEffectQuality(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
        LuaUtil.SceneEffectQuality(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetCrashWord(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        LuaUtil.SetCrashWord(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int StartUseTouchAnxis(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // GetVector2 reads the first argument as a Vector2. Start, Update and Stop keep nothing
        // here, so any pairing between them is kept by LuaUtil.
        Vector2 arg0 = LuaScriptMgr.GetVector2(L, 1);
        LuaUtil.StartUseTouchAnxis(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int StopUseTouchAnxis(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        LuaUtil.StopUseTouchAnxis();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int UpdateTouchAnxis(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        Vector2 arg0 = LuaScriptMgr.GetVector2(L, 1);
        LuaUtil.UpdateTouchAnxis(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetAxis(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        float arg0;
        float arg1;
        // The two out parameters are filled by LuaUtil before anything is pushed.
        LuaUtil.GetAxis(out arg0, out arg1);
        // Pushing arg0 then arg1 and returning 2 gives Lua two results in that order, so `local a,
        // b = GetAxis(x, y)` receives arg0 in a.
        LuaScriptMgr.Push(L, arg0);
        LuaScriptMgr.Push(L, arg1);
        return 2;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int FlyFontMgrRelease(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        LuaUtil.FlyFontMgrRelease();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RaycastObjs(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        // GetUnityObject reads index 1 with a Camera type check; a Vector2 and a number follow at
        // indices 2 and 3, and the number is narrowed to float.
        Camera arg0 = (Camera)LuaScriptMgr.GetUnityObject(L, 1, typeof(Camera));
        Vector2 arg1 = LuaScriptMgr.GetVector2(L, 2);
        float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
        RaycastHit[] o = LuaUtil.RaycastObjs(arg0, arg1, arg2);
        // PushArray hands the whole RaycastHit array back as one Lua value, so the callback
        // returns 1 however many hits the array holds.
        LuaScriptMgr.PushArray(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int EnableCamera(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        // EnableCamera takes a string at index 1 where EnableCameraByRef below takes a Camera
        // object; both pass the bool and the trailing string on unchanged.
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
        string arg2 = LuaScriptMgr.GetLuaString(L, 3);
        LuaUtil.EnableCamera(arg0, arg1, arg2);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int EnableCameraByRef(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        Camera arg0 = (Camera)LuaScriptMgr.GetUnityObject(L, 1, typeof(Camera));
        bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
        string arg2 = LuaScriptMgr.GetLuaString(L, 3);
        LuaUtil.EnableCameraByRef(arg0, arg1, arg2);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DebugNavigationCrowdPath(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
        LuaUtil.DebugNavigationCrowdPath(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetTimelineBinding(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 4);
        // Four arguments are read in order: a GameObject, an int narrowed from the Lua number, a
        // string and a second GameObject. They reach SetTimelineBinding in that same order.
        GameObject arg0 = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
        string arg2 = LuaScriptMgr.GetLuaString(L, 3);
        GameObject arg3 = (GameObject)LuaScriptMgr.GetUnityObject(L, 4, typeof(GameObject));
        LuaUtil.SetTimelineBinding(arg0, arg1, arg2, arg3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsExistTimeline(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // The argument is read with a PlayableDirector type check, and the bool from
        // IsExistTimeline is pushed as the single result.
        PlayableDirector arg0 = (PlayableDirector)LuaScriptMgr.GetUnityObject(L, 1, typeof(PlayableDirector));
        bool o = LuaUtil.IsExistTimeline(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OpenOrCloseCullingMask(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        GameObject arg0 = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
        bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
        LuaUtil.OpenOrCloseCullingMask(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ResetWaypoint(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // The Transform comes from index 1 and a Vector3 from index 2, both passed straight to
        // ResetWaypoint.
        Transform arg0 = (Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(Transform));
        Vector3 arg1 = LuaScriptMgr.GetVector3(L, 2);
        LuaUtil.ResetWaypoint(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetTimelineMsgInfo(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        TimeLineMsg o = LuaUtil.GetTimelineMsgInfo();
        // TimeLineMsg goes out through PushValue rather than Push, which is the route these
        // wrappers use for this type; Lua gets one result.
        LuaScriptMgr.PushValue(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CloseTimelineRewind(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        LuaUtil.CloseTimelineRewind();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DestroyCloneObj(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        GameObject arg0 = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
        LuaUtil.DestroyCloneObj(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int AddMatToSkinnedMeshRenderer(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        Transform arg0 = (Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(Transform));
        string arg1 = LuaScriptMgr.GetLuaString(L, 2);
        // The Material returned by LuaUtil is pushed back so Lua can hold a reference to it.
        // DelMatToSkinnedMeshRenderer below takes the same Transform and string pair and returns
        // nothing.
        Material o = LuaUtil.AddMatToSkinnedMeshRenderer(arg0, arg1);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DelMatToSkinnedMeshRenderer(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        Transform arg0 = (Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(Transform));
        string arg1 = LuaScriptMgr.GetLuaString(L, 2);
        LuaUtil.DelMatToSkinnedMeshRenderer(arg0, arg1);
        return 0;
    }

    /// <summary>
    /// Holds the type of the static LuaUtil class that every callback in this class forwards to.
    /// </summary>
    static Type classType = typeof(LuaUtil);
}
