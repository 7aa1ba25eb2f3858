/*
 * Gives Lua scripts a set of static platform services: unzipping with progress, memory and device
 * queries, opening URLs and files, screen and restart control, and build and storage information.
 * Each callback checks for an exact argument count, converts Lua values to the C# parameter types,
 * calls the static method and pushes any result. No fields are bound, and every callback except
 * New and GetClassType calls a static method, so scripts call them on the class name. Register
 * must run on a Lua state before any of these names can be called.
 */
using System;
using LuaInterface;
using UnityEngine;

public class GSEPlatformWrap
{
    public static void Register(IntPtr L)
    {
        // Most Lua names match their C# methods; gse_csharp_log_register is the exception and
        // forwards to a method with a different name.
        LuaMethod[] regs = new LuaMethod[]{
            new LuaMethod("zipfile_unzip_to", zipfile_unzip_to),
            new LuaMethod("zipfile_unzip_to_get_progress", zipfile_unzip_to_get_progress),
            new LuaMethod("gse_csharp_log_register", gse_csharp_log_register),
            new LuaMethod("GetPlatform", GetPlatform),
            new LuaMethod("GetAppUsedMemoryMB", GetAppUsedMemoryMB),
            new LuaMethod("GetSystemMemoryMB", GetSystemMemoryMB),
            new LuaMethod("GetMachineModelName", GetMachineModelName),
            new LuaMethod("GetMachinePerformanceLevelByIndex", GetMachinePerformanceLevelByIndex),
            new LuaMethod("CheckLowMemoryWarning", CheckLowMemoryWarning),
            new LuaMethod("OpenUrlInBrowser", OpenUrlInBrowser),
            new LuaMethod("ScreenKeepBright", ScreenKeepBright),
            new LuaMethod("RestartApplication", RestartApplication),
            new LuaMethod("IsRunning64BitMode", IsRunning64BitMode),
            new LuaMethod("OpenFileWithApplication", OpenFileWithApplication),
            new LuaMethod("GetBuildVersion", GetBuildVersion),
            new LuaMethod("UnityLowMemoryTrigger", UnityLowMemoryTrigger),
            new LuaMethod("GetWritableRoot", GetWritableRoot),
            new LuaMethod("New", _CreateGSEPlatform),
            new LuaMethod("GetClassType", GetClassType),
		};

        // Left empty, so no fields of the class are visible to Lua.
        LuaField[] fields = new LuaField[]{
        };

        LuaScriptMgr.RegisterLib(L, "GSEPlatform", typeof(GSEPlatform), regs, fields, typeof(System.Object));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateGSEPlatform(IntPtr L)
    {
        // New takes no arguments; passing any leads to the Lua error below.
        int count = LuaDLL.lua_gettop_32(L);

        if (count == 0)
        {
            GSEPlatform obj = new GSEPlatform();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }

        LuaDLL.luaL_error(L, "invalid arguments to method: GSEPlatform.New");
        return 0;
    }

    static Type classType = typeof(GSEPlatform);

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int zipfile_unzip_to(IntPtr L)
    {
        // Both arguments are strings from slots 1 and 2, and the integer result goes back to Lua
        // as a number.
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
        System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
        System.Int32 o = GSEPlatform.zipfile_unzip_to(arg0, arg1);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int zipfile_unzip_to_get_progress(IntPtr L)
    {
        // Zero arguments are required, so a call that passes any value fails the count check.
        LuaScriptMgr.CheckArgsCount(L, 0);
        System.Int32 o = GSEPlatform.zipfile_unzip_to_get_progress();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int gse_csharp_log_register(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // The pointer arrives as a Lua number, read as a double, truncated to long and then
        // converted to IntPtr. It is therefore exact only for integers that a double represents
        // exactly, up to 2^53 in magnitude.
        System.IntPtr arg0 = (System.IntPtr)(long)LuaScriptMgr.GetNumber(L, 1);
        GSEPlatform.wellano_csharp_log_register(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetPlatform(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        GSEPlatformDef o = GSEPlatform.GetPlatform();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetAppUsedMemoryMB(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        // Single-precision results reach Lua as numbers.
        System.Single o = GSEPlatform.GetAppUsedMemoryMB();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetSystemMemoryMB(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        System.Single o = GSEPlatform.GetSystemMemoryMB();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetMachineModelName(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        System.String o = GSEPlatform.GetMachineModelName();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetMachinePerformanceLevelByIndex(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // The index is truncated toward zero, so 2.7 selects index 2.
        System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
        System.Int32 o = GSEPlatform.GetMachinePerformanceLevelByIndex(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CheckLowMemoryWarning(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        System.Boolean o = GSEPlatform.CheckLowMemoryWarning();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OpenUrlInBrowser(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
        // The integer status returned by the call reaches Lua as a number.
        System.Int32 o = GSEPlatform.OpenUrlInBrowser(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ScreenKeepBright(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // The single argument is read as a Lua boolean.
        System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 1);
        GSEPlatform.ScreenKeepBright(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RestartApplication(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        // No result is pushed, so the callback reports zero return values to Lua.
        GSEPlatform.RestartApplication();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsRunning64BitMode(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        System.Boolean o = GSEPlatform.IsRunning64BitMode();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OpenFileWithApplication(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
        // The path string is passed on unchanged, and nothing is returned to Lua.
        GSEPlatform.OpenFileWithApplication(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetBuildVersion(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        System.String o = GSEPlatform.GetBuildVersion();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int UnityLowMemoryTrigger(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        // No result is pushed, so the callback reports zero return values to Lua.
        GSEPlatform.UnityLowMemoryTrigger();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetWritableRoot(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        // The string result reaches Lua as a Lua string.
        System.String o = GSEPlatform.GetWritableRoot();
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
