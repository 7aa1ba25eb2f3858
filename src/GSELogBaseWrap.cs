/*
 * Exposes GSELogBase's static logging API to Lua under the global name "GSELogBase", with no
 * properties. Each callback checks the argument count, converts the positional stack values and
 * forwards them to a static member. LogErr and LogImpt accept either one or two strings and choose
 * the matching overload by argument count, raising a Lua error for any other count. Only New and
 * GetClassType push a result; the other callbacks return 0.
 */
using System;
using LuaInterface;

public class GSELogBaseWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("LogInit", LogInit),
			new LuaMethod("LogClose", LogClose),
			new LuaMethod("SetLogLevel", SetLogLevel),
			new LuaMethod("LogDbg", LogDbg),
			new LuaMethod("LogInfo", LogInfo),
			new LuaMethod("LogWarn", LogWarn),
			new LuaMethod("LogErr", LogErr),
			new LuaMethod("LogImpt", LogImpt),
			new LuaMethod("LogException", LogException),
			new LuaMethod("TODO", TODO),
			new LuaMethod("New", _CreateGSELogBase),
			new LuaMethod("GetClassType", GetClassType),
		};

		// No properties are exposed, so Lua sees only the methods listed above.
		LuaField[] fields = new LuaField[]
		{
		};

		// The base type here is object, and GSELogWrap passes GSELogBase in the same slot.
		LuaScriptMgr.RegisterLib(L, "GSELogBase", typeof(GSELogBase), regs, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateGSELogBase(IntPtr L)
	{
		// As in the other wrappers, only a call with zero arguments constructs an object.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			GSELogBase obj = new GSELogBase();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: GSELogBase.New");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LogInit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		GSELogBase.LogInit();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LogClose(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		GSELogBase.LogClose();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetLogLevel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The level arrives as a Lua double and is truncated, so 2.7 becomes level 2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		GSELogBase.SetLogLevel(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LogDbg(IntPtr L)
	{
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 1)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			return 0;
		}
		else if (count == 2)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: GSELogBase.LogDbg");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LogInfo(IntPtr L)
	{
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 1)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			return 0;
		}
		else if (count == 2)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			GSELogBase.LogInfo(arg0,arg1);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: GSELogBase.LogInfo");
		return 0;
	}


	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LogWarn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LogErr(IntPtr L)
	{
		// A count of 1 calls LogErr(string) and a count of 2 calls LogErr(string, string). For
		// example, GSELogBase.LogErr("a", "b") takes the second branch.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 1)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			GSELogBase.LogErr(arg0);
			return 0;
		}
		else if (count == 2)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			GSELogBase.LogErr(arg0,arg1);
			return 0;
		}

		// This line is reached with zero arguments or with three or more.
		LuaDLL.luaL_error(L, "invalid arguments to method: GSELogBase.LogErr");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LogImpt(IntPtr L)
	{
		// Uses the same one-or-two-string dispatch as LogErr.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 1)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			GSELogBase.LogImpt(arg0);
			return 0;
		}
		else if (count == 2)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			GSELogBase.LogImpt(arg0,arg1);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: GSELogBase.LogImpt");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LogException(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The argument must be a userdata that wraps a System.Exception, and the result is cast to
		// that type.
		System.Exception arg0 = (System.Exception)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Exception));
		GSELogBase.LogException(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int TODO(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		return 0;
	}

	/// <summary>
	/// Cached Type that GetClassType pushes.
	/// </summary>
	static Type classType = typeof(GSELogBase);
}
