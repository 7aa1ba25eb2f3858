/*
 * Publishes static GSEDownloadUtil helpers to Lua under the name GSEDownloadUtil, together with
 * New and GetClassType. The helpers take no receiver, so their argument slots start at stack index
 * 1; each callback checks the count, converts the arguments, calls the static method and pushes
 * its single result back. No fields are exposed, and the only state is the cached Type.
 */
using System;
using LuaInterface;
using Object = UnityEngine.Object;

#pragma warning disable format

public class GSEDownloadUtilWrap
{
    static Type classType = typeof(GSEDownloadUtil);

    public static void Register(IntPtr L)
    {
        LuaMethod[] regs = new LuaMethod[]
        {
            new LuaMethod("WriteWWWToFile", WriteWWWToFile),
            new LuaMethod("MatchBestCDN", MatchBestCDN),
            new LuaMethod("GetFileCachedTimeInHour", GetFileCachedTimeInHour),
            new LuaMethod("GetFilePathByUrl", GetFilePathByUrl),
            new LuaMethod("New", _CreateGSEDownloadUtil),
            new LuaMethod("GetClassType", GetClassType),
		};

        // Empty: the library exposes methods only.
        LuaField[] fields = new LuaField[]
        {
		};

        LuaScriptMgr.RegisterLib(L, "GSEDownloadUtil", typeof(GSEDownloadUtil), regs, fields, typeof(object));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateGSEDownloadUtil(IntPtr L)
    {
        // Only a call with no arguments constructs an instance; any argument is reported to Lua
        // through luaL_error.
        int count = LuaDLL.lua_gettop_32(L);

        if (count == 0)
        {
            GSEDownloadUtil obj = new GSEDownloadUtil();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }
        else
        {
            LuaDLL.luaL_error(L, "invalid arguments to method: GSEDownloadUtil.New");
        }

        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int WriteWWWToFile(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // The first argument must be a wrapped UnityEngine.WWW object and the second a string; the
        // int result goes back to Lua as a number.
        UnityEngine.WWW arg0 = (UnityEngine.WWW)LuaScriptMgr.GetNetObject(L, 1, typeof(UnityEngine.WWW));
        string arg1 = LuaScriptMgr.GetLuaString(L, 2);
        int o = GSEDownloadUtil.WriteWWWToFile(arg0, arg1);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int MatchBestCDN(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        string o = GSEDownloadUtil.MatchBestCDN(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetFileCachedTimeInHour(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        // The double result is pushed as a Lua number, so its fractional part is kept.
        double o = GSEDownloadUtil.GetFileCachedTimeInHour(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetFilePathByUrl(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // A single string at index 1, since there is no self slot.
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        string o = GSEDownloadUtil.GetFilePathByUrl(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
