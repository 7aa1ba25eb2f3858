/*
 * Exposes LuaUtil's operations to Lua scripts as native callbacks that all follow one pattern.
 * Each callback reads its arguments from the Lua stack by 1-based position, converts numbers to
 * int or float and Unity objects to the expected type, and calls the matching LuaUtil method. It
 * then pushes any results back and returns how many it pushed. Methods whose target has an out
 * parameter push the returned object first and the out value second, so Lua receives two results
 * in that order. A few entries accept an optional trailing argument and pick an overload by
 * counting the stack. No state is kept between calls; everything passes through the Lua state
 * pointer given to each callback.
 */
using System;
using LuaInterface;
using UnityEngine;

public partial class LuaUtilWrap
{
    /// <summary>
    /// The MonoPInvokeCallback attribute marks a static method that native Lua code calls through a
    /// LuaCSFunction pointer; ahead-of-time builds need it to generate the reverse-call entry,
    /// which is why every callback here carries it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SystemSleep(IntPtr L)
    {
        // The argument count is checked before any slot is read, so the reads below assume slot 1
        // exists.
        LuaScriptMgr.CheckArgsCount(L, 1);
        // Lua numbers arrive as double, and the cast to float narrows them; a sleep value such as
        // 0.1 becomes the nearest float.
        float arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
        LuaUtil.SystemSleep(arg0);
        // Returning 0 tells Lua this call produced no results.
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int TaskGraphSetEnableThread(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // GetBoolean reads slot 1 as a Lua boolean.
        bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
        LuaUtil.TaskGraphSetEnableThread(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SetTargetForBezierController(IntPtr L)
    {
        // lua_gettop_32 gives the number of values on the stack, which at entry equals the
        // argument count; it selects between the three- and four-argument overloads.
        int count = LuaDLL.lua_gettop_32(L);

        if (count == 3)
        {
            // Slot 1 must hold a GameObject and slot 2 a Transform; GetUnityObject is given the
            // expected type for each, and the result is cast to that type.
            GameObject arg0 = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
            Transform arg1 = (Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(Transform));
            Vector3 arg2 = LuaScriptMgr.GetVector3(L, 3);
            LuaUtil.SetTargetForBezierController(arg0, arg1, arg2);
            return 0;
        }
        else if (count == 4)
        {
            GameObject arg0 = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
            Transform arg1 = (Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(Transform));
            Vector3 arg2 = LuaScriptMgr.GetVector3(L, 3);
            // The optional fourth argument is narrowed to float and is used only by the
            // four-argument overload.
            float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
            LuaUtil.SetTargetForBezierController(arg0, arg1, arg2, arg3);
            return 0;
        }

        // Any other count, such as 2 or 5, ends here; in standard Lua, luaL_error raises a Lua
        // error and does not return, so the return below only completes the C# path.
        LuaDLL.luaL_error(L, "invalid arguments to method: LuaUtil.SetTargetForBezierController");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SetTargetPosForBezierController(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // Takes the GameObject from slot 1 and a Vector3 from slot 2; no optional arguments are
        // accepted here.
        GameObject arg0 = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
        Vector3 arg1 = LuaScriptMgr.GetVector3(L, 2);
        LuaUtil.SetTargetPosForBezierController(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SetCtrlPointForBezierCtrl(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        GameObject arg0 = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
        // The two Vector3 values come from consecutive slots, 2 then 3, and reach LuaUtil in that
        // same order.
        Vector3 arg1 = LuaScriptMgr.GetVector3(L, 2);
        Vector3 arg2 = LuaScriptMgr.GetVector3(L, 3);
        LuaUtil.SetCtrlPointForBezierCtrl(arg0, arg1, arg2);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetEfxDisapearDelay(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        GameObject arg0 = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
        // The double result needs no narrowing; it is pushed as a Lua number, and returning 1
        // reports one result.
        double o = LuaUtil.GetEfxDisapearDelay(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SetWaveCountDownFxText(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        GameObject arg0 = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
        // Slot 2 is read as a string with GetLuaString and passed unchanged.
        string arg1 = LuaScriptMgr.GetLuaString(L, 2);
        LuaUtil.SetWaveCountDownFxText(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int StopTrailEffect(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        GameObject arg0 = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
        LuaUtil.StopTrailEffect(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int TrailSetQuality(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // The cast to int truncates toward zero, so 2.9 from Lua becomes 2 and -0.5 becomes 0.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
        LuaUtil.TrailSetQuality(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SetScrollRectInertia(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // The object is requested as the base type UnityEngine.Object and no narrower cast is made
        // here, so any Unity object can be passed through.
        UnityEngine.Object arg0 = LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Object));
        bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
        LuaUtil.SetScrollRectInertia(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SetColorForParticles(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        GameObject arg0 = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
        // GetColor reads slot 2 as a Color.
        Color arg1 = LuaScriptMgr.GetColor(L, 2);
        LuaUtil.SetColorForParticles(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SetCursorVisible(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
        LuaUtil.SetCursorVisible(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SetQualityLevel(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // The level arrives as a Lua number and is truncated to int like every other integer
        // argument in this class.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
        LuaUtil.SetQualityLevel(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int ScaleResolution(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // The single numeric argument is truncated to int before it reaches
        // LuaUtil.ScaleResolution.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
        LuaUtil.ScaleResolution(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SetShaderLOD(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
        LuaUtil.SetShaderLOD(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int EnableImageBloom(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // EnableImageBloom takes an int, not a boolean, so Lua passes a number;
        // EnableImageAntialiasing below follows the same shape.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
        LuaUtil.EnableImageBloom(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int EnableImageAntialiasing(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
        LuaUtil.EnableImageAntialiasing(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetQualityPlatform(IntPtr L)
    {
        // No arguments are expected; the int result goes back as a Lua number.
        LuaScriptMgr.CheckArgsCount(L, 0);
        int o = LuaUtil.GetQualityPlatform();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SetCurrentRaceID(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // The number is truncated to int, so 12.8 arrives as 12.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
        LuaUtil.SetCurrentRaceID(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int EnableMarkedObjects(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // EnableMarkedObjects and DisableMarkedObjects take the same single GameObject argument
        // and return nothing.
        GameObject arg0 = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
        LuaUtil.EnableMarkedObjects(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int DisableMarkedObjects(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        GameObject arg0 = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
        LuaUtil.DisableMarkedObjects(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int PerfTest(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        // Three numbers, each truncated to int, are passed in slot order.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
        int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
        LuaUtil.PerfTest(arg0, arg1, arg2);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int IsLowMemoryDanger(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        // The bool result is pushed as a Lua boolean.
        bool o = LuaUtil.IsLowMemoryDanger();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int PerfGetLowMemoryLine(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        // The float result is pushed as a Lua number; ResetLowMemoryLine below takes no arguments
        // and returns nothing.
        float o = LuaUtil.PerfGetLowMemoryLine();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int ResetLowMemoryLine(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        LuaUtil.ResetLowMemoryLine();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int PerfGetAppUsedMemory(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        // The float result is widened back to a Lua number when pushed.
        float o = LuaUtil.PerfGetAppUsedMemory();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int AsyncCreateEffectByQuality(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        // Argument order is number, string, number; the last is narrowed to float.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
        string arg1 = LuaScriptMgr.GetLuaString(L, 2);
        float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
        AsyncPoolCreateObjectRequest o = LuaUtil.AsyncCreateEffectByQuality(arg0, arg1, arg2);
        // The request goes back through PushObject, the push used here for a non-Unity C# object,
        // so Lua receives it as a single result.
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int AsyncLoaderCreateEffectByQuality(IntPtr L)
    {
        // Four slots are checked but only three are read; slot 4 is never converted.
        LuaScriptMgr.CheckArgsCount(L, 4);
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
        string arg1 = LuaScriptMgr.GetLuaString(L, 2);
        float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
        // o receives the out value that LuaUtil fills in.
        int o;
        GameObject ret = LuaUtil.AsyncLoaderCreateEffectByQuality(arg0, arg1, arg2, out o);
        // The GameObject is pushed first and the out int second, so local go, n = ... in Lua
        // receives them in that order; returning 2 reports both.
        LuaScriptMgr.Push(L, ret);
        LuaScriptMgr.Push(L, o);
        return 2;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SwitchCameraState(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // The number is truncated to int before the camera state is switched.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
        LuaUtil.SwitchCameraState(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int CreateEffectByQuality(IntPtr L)
    {
        // Like the asynchronous loader variant above, four slots are checked and the first three
        // are read; the results come back as GameObject then int.
        LuaScriptMgr.CheckArgsCount(L, 4);
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
        string arg1 = LuaScriptMgr.GetLuaString(L, 2);
        float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
        int o;
        GameObject ret = LuaUtil.CreateEffectByQuality(arg0, arg1, arg2, out o);
        LuaScriptMgr.Push(L, ret);
        LuaScriptMgr.Push(L, o);
        return 2;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int CreateEffect(IntPtr L)
    {
        // Three slots are checked and two are read: the string from slot 1 and the number from
        // slot 2.
        LuaScriptMgr.CheckArgsCount(L, 3);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
        int o;
        GameObject ret = LuaUtil.CreateEffect(arg0, arg1, out o);
        LuaScriptMgr.Push(L, ret);
        LuaScriptMgr.Push(L, o);
        return 2;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int PreloadUnitPrefab(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        // Slot 1 holds the LuaUtil instance the call runs on, fetched by GetNetObjectSelf with the
        // type name "LuaUtil"; the Lua caller must supply that instance first, so the real
        // arguments sit in slots 2 and 3.
        LuaUtil obj = (LuaUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "LuaUtil");
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
        obj.PreloadUnitPrefab(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int CreateUnit(IntPtr L)
    {
        // Two slots are checked and only the string in slot 1 is read; the out int is pushed after
        // the GameObject.
        LuaScriptMgr.CheckArgsCount(L, 2);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        int o;
        GameObject ret = LuaUtil.CreateUnit(arg0, out o);
        LuaScriptMgr.Push(L, ret);
        LuaScriptMgr.Push(L, o);
        return 2;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int CreateUnitWithLevel(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        // Unlike CreateUnit, this call has no out value and returns a single GameObject.
        GameObject o = LuaUtil.CreateUnitWithLevel(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int CreateUnitByResID(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // Slot 1 is truncated to int; two slots are checked, and the results are pushed as
        // GameObject then the out int.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
        int o;
        GameObject ret = LuaUtil.CreateUnitByResID(arg0, out o);
        LuaScriptMgr.Push(L, ret);
        LuaScriptMgr.Push(L, o);
        return 2;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int CreateUnitBySkinID(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // Same shape as CreateUnitByResID: one int read, two results pushed.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
        int o;
        GameObject ret = LuaUtil.CreateUnitBySkinID(arg0, out o);
        LuaScriptMgr.Push(L, ret);
        LuaScriptMgr.Push(L, o);
        return 2;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int CreateObject(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        // String then float are read from slots 1 and 2 out of the three checked; the out int
        // follows the GameObject.
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
        int o;
        GameObject ret = LuaUtil.CreateObject(arg0, arg1, out o);
        LuaScriptMgr.Push(L, ret);
        LuaScriptMgr.Push(L, o);
        return 2;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int CreateObjectByBundleRes(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // Any Unity object is accepted as the bundle resource, since the requested type is the
        // base UnityEngine.Object.
        UnityEngine.Object arg0 = LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Object));
        GameObject o = LuaUtil.CreateObjectByBundleRes(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int CreateObjectByBundle(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        // Two strings are read in slot order; CreateObjectByBundleWithoutPooled takes the same
        // arguments, and only the LuaUtil method called differs.
        string arg1 = LuaScriptMgr.GetLuaString(L, 2);
        GameObject o = LuaUtil.CreateObjectByBundle(arg0, arg1);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int CreateObjectByBundleWithoutPooled(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        string arg1 = LuaScriptMgr.GetLuaString(L, 2);
        GameObject o = LuaUtil.CreateObjectByBundleWithoutPooled(arg0, arg1);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int CreateUIObject(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        // The second argument is a boolean read from slot 2.
        bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
        GameObject o = LuaUtil.CreateUIObject(arg0, arg1);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int CreateResource(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
        // The result is a base UnityEngine.Object and is pushed without a narrower cast.
        UnityEngine.Object o = LuaUtil.CreateResource(arg0, arg1);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int RecycleRes(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // Takes one Unity object; DelayRecycleRes below adds a second, numeric argument narrowed
        // to float.
        UnityEngine.Object arg0 = LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Object));
        LuaUtil.RecycleRes(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int DelayRecycleRes(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UnityEngine.Object arg0 = LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Object));
        float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
        LuaUtil.DelayRecycleRes(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int ReleaseRes(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        // String then boolean, read from slots 1 and 2 in that order.
        bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
        LuaUtil.ReleaseRes(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int RemoveInBundleEntry(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // The single string is passed unchanged to LuaUtil.RemoveInBundleEntry.
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        LuaUtil.RemoveInBundleEntry(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int PreloadObject(IntPtr L)
    {
        // The stack count chooses the overload: one argument passes only the string, two also pass
        // slot 2 truncated to int.
        int count = LuaDLL.lua_gettop_32(L);

        if (count == 1)
        {
            string arg0 = LuaScriptMgr.GetLuaString(L, 1);
            LuaUtil.PreloadObject(arg0);
            return 0;
        }
        else if (count == 2)
        {
            string arg0 = LuaScriptMgr.GetLuaString(L, 1);
            int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
            LuaUtil.PreloadObject(arg0, arg1);
            return 0;
        }

        // Zero or three or more arguments end here with a Lua error naming LuaUtil.PreloadObject.
        LuaDLL.luaL_error(L, "invalid arguments to method: LuaUtil.PreloadObject");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int PreloadResources(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        // String then two numbers, both truncated to int.
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
        int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
        LuaUtil.PreloadResources(arg0, arg1, arg2);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int PreloadEffect(IntPtr L)
    {
        // Same dispatch as PreloadObject: a string alone, or a string plus an int.
        int count = LuaDLL.lua_gettop_32(L);

        if (count == 1)
        {
            string arg0 = LuaScriptMgr.GetLuaString(L, 1);
            LuaUtil.PreloadEffect(arg0);
            return 0;
        }
        else if (count == 2)
        {
            string arg0 = LuaScriptMgr.GetLuaString(L, 1);
            int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
            LuaUtil.PreloadEffect(arg0, arg1);
            return 0;
        }

        LuaDLL.luaL_error(L, "invalid arguments to method: LuaUtil.PreloadEffect");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int PreloadUnit(IntPtr L)
    {
        // Same one-or-two-argument dispatch; other counts raise a Lua error naming
        // LuaUtil.PreloadUnit.
        int count = LuaDLL.lua_gettop_32(L);

        if (count == 1)
        {
            string arg0 = LuaScriptMgr.GetLuaString(L, 1);
            LuaUtil.PreloadUnit(arg0);
            return 0;
        }
        else if (count == 2)
        {
            string arg0 = LuaScriptMgr.GetLuaString(L, 1);
            int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
            LuaUtil.PreloadUnit(arg0, arg1);
            return 0;
        }

        LuaDLL.luaL_error(L, "invalid arguments to method: LuaUtil.PreloadUnit");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int AsyncPreload(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        // String followed by two ints, matching PreloadResources' argument shape.
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
        int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
        LuaUtil.AsyncPreload(arg0, arg1, arg2);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int PreOrderGameObject(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // String then one int; AsyncPreOrderGameObject below adds a second int.
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
        LuaUtil.PreOrderGameObject(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int AsyncPreOrderGameObject(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
        int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
        LuaUtil.AsyncPreOrderGameObject(arg0, arg1, arg2);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int AsyncPreOrderEffect(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // Only two arguments, string then int, unlike the three taken by AsyncPreOrderGameObject.
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
        LuaUtil.AsyncPreOrderEffect(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int AsyncPreOrderUnit(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        // The order here is number, string, number, with the string in slot 2, unlike the
        // string-first calls above; swapping them in Lua would hand GetNumber a string.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
        string arg1 = LuaScriptMgr.GetLuaString(L, 2);
        int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
        LuaUtil.AsyncPreOrderUnit(arg0, arg1, arg2);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int PreOrderUnit(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        // Same number, string, number order as AsyncPreOrderUnit.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
        string arg1 = LuaScriptMgr.GetLuaString(L, 2);
        int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
        LuaUtil.PreOrderUnit(arg0, arg1, arg2);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int LoadMaterial(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // One string in, one Material out; LoadTexture below follows the same shape.
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        Material o = LuaUtil.LoadMaterial(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int LoadTexture(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        Texture o = LuaUtil.LoadTexture(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int LoadShader(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        // Two strings in slot order, with one Shader pushed back.
        string arg1 = LuaScriptMgr.GetLuaString(L, 2);
        Shader o = LuaUtil.LoadShader(arg0, arg1);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int LoadSprite(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        // String then boolean; the Sprite result is pushed as a single value.
        bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
        Sprite o = LuaUtil.LoadSprite(arg0, arg1);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int UnloadAsset(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        // String then boolean; no result is returned.
        bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
        LuaUtil.UnloadAsset(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetAssetBundleNameWithSceneName(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        // The string result is pushed as a Lua string.
        string o = LuaUtil.GetAssetBundleNameWithSceneName(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SetLowMemoryMode(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // The mode is a number truncated to int, so 1.0 and 1.9 both arrive as 1.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
        LuaUtil.SetLowMemoryMode(arg0);
        return 0;
    }
}
