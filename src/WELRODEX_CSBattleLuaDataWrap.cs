/*
 * Publishes WELRODEX.CSBattleLuaData to Lua with a no-argument constructor, a class-type query and
 * three instance methods, and exposes no fields. Each instance wrapper checks the exact argument
 * count and takes the receiving object from stack slot 1. It then converts any further number to
 * int, calls the method, and pushes the result if there is one.
 */
using System;
using UnityEngine;
using LuaInterface;

public class WELRODEX_CSBattleLuaDataWrap
{
	public static void Register(IntPtr L)
	{
        LuaMethod[] methods = new LuaMethod[]
        {
			new LuaMethod("InitPinLuaTable", InitPinLuaTable),
			new LuaMethod("GetMiscVal", GetMiscVal),
			new LuaMethod("IsSceneEleActive", IsSceneEleActive),
			new LuaMethod("New", _CreateWELRODEX_CSBattleLuaData),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[] 
		{
		};

		LuaScriptMgr.RegisterLib(L, "WELRODEX.CSBattleLuaData", typeof(WELRODEX.CSBattleLuaData), methods, fields, typeof(System.Object));
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateWELRODEX_CSBattleLuaData(IntPtr L)
	{
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			WELRODEX.CSBattleLuaData obj = new WELRODEX.CSBattleLuaData();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: WELRODEX.CSBattleLuaData.New");
		}

		return 0;
	}

	static Type classType = typeof(WELRODEX.CSBattleLuaData);

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int InitPinLuaTable(IntPtr L)
    {
        // The single counted argument is the object itself, so the Lua call is d:InitPinLuaTable()
        // with nothing else. It returns 0 because nothing is pushed.
        LuaScriptMgr.CheckArgsCount(L, 1);
        WELRODEX.CSBattleLuaData obj = (WELRODEX.CSBattleLuaData)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleLuaData");
        obj.InitPinLuaTable();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetMiscVal(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        WELRODEX.CSBattleLuaData obj = (WELRODEX.CSBattleLuaData)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleLuaData");
        // The argument is truncated to int, so d:GetMiscVal(3.7) passes 3.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        double o = obj.GetMiscVal(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsSceneEleActive(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        WELRODEX.CSBattleLuaData obj = (WELRODEX.CSBattleLuaData)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleLuaData");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        // The result is pushed as a Lua boolean, giving one result.
        bool o = obj.IsSceneEleActive(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
