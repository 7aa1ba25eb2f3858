/*
 * Exposes GSELog to Lua under the global name "GSELog" and registers GSELogBase, not object, as
 * its base type. New builds an instance only when given no arguments.
 */
using System;
using LuaInterface;

public class GSELogWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("LogMemoryInfo", LogMemoryInfo),
			new LuaMethod("New", _CreateGSELog),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// Passing typeof(GSELogBase) links this registration to the base type that GSELogBaseWrap
		// registers.
		LuaScriptMgr.RegisterLib(L, "GSELog", typeof(GSELog), regs, fields, typeof(GSELogBase));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateGSELog(IntPtr L)
	{
		// A call with any argument raises an error instead of constructing.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			GSELog obj = new GSELog();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: GSELog.New");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LogMemoryInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		return 0;
	}

	/// <summary>
	/// Cached Type that GetClassType pushes.
	/// </summary>
	static Type classType = typeof(GSELog);
}
