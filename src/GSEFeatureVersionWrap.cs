/*
 * Exposes GSEFeatureVersion to Lua as a library with static Get and Set, plus New and
 * GetClassType. Get reads a string key from stack index 1 and pushes the int it returns; Set reads
 * a key and a number and forwards them, pushing nothing.
 */
using System;
using LuaInterface;
using Object = UnityEngine.Object;

#pragma warning disable format

public class GSEFeatureVersionWrap
{
    /// <summary>
    /// Pushed as-is by GetClassType.
    /// </summary>
    static Type classType = typeof(GSEFeatureVersion);

    public static void Register(IntPtr L)
    {
        LuaMethod[] regs = new LuaMethod[]
        {
            new LuaMethod("Get", Get),
            new LuaMethod("Set", Set),
            new LuaMethod("New", _CreateGSEFeatureVersion),
            new LuaMethod("GetClassType", GetClassType),
		};

        LuaField[] fields = new LuaField[]
        {
		};

        LuaScriptMgr.RegisterLib(L, "GSEFeatureVersion", typeof(GSEFeatureVersion), regs, fields, typeof(object));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateGSEFeatureVersion(IntPtr L)
    {
        // Zero arguments creates an instance; anything else is reported to Lua as an error.
        int count = LuaDLL.lua_gettop_32(L);

        if (count == 0)
        {
            GSEFeatureVersion obj = new GSEFeatureVersion();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }
        else
        {
            LuaDLL.luaL_error(L, "invalid arguments to method: GSEFeatureVersion.New");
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
    static int Get(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        // The int result is pushed back as a Lua number.
        int o = GSEFeatureVersion.Get(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Set(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        // The Lua number is a double, and the cast truncates toward zero, so Set("k", 2.7) stores
        // 2 and -2.7 becomes -2.
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
        GSEFeatureVersion.Set(arg0, arg1);
        // Returns 0 because Set pushes no result.
        return 0;
    }
}
