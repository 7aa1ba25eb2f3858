/*
 * Exposes Debugger's Log, LogWarning and LogError to Lua as static calls, along with GetClassType
 * and a constructor that only raises an error. Each log binding requires a string at index 1,
 * gathers every later argument into an object array and forwards both to the matching Debugger
 * method. Any other call raises an error naming the method.
 */
using System;
using LuaInterface;

public class DebuggerWrap
{
	static Type classType = typeof(Debugger);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Log", Log),
			new LuaMethod("LogWarning", LogWarning),
			new LuaMethod("LogError", LogError),
			new LuaMethod("New", _CreateDebugger),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "Debugger", typeof(Debugger), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateDebugger(IntPtr L)
	{
		LuaDLL.luaL_error(L, "Debugger class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Log(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Called with a dot, so index 1 is the message itself. A call with no arguments or a
		// non-string first argument falls through to the error below.
		if (count >= 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(string)))
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			// Collects count - 1 values starting at index 2. Debugger.Log("hp", 5, 7) has count 3
			// and passes a two-element array, while a lone message passes 0 as the length.
			object[] arg1 = LuaScriptMgr.GetParamsObject(L, 2, count - 1);
			Debugger.Log(arg0, arg1);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Debugger.Log");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogWarning(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count >= 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(string)))
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			object[] arg1 = LuaScriptMgr.GetParamsObject(L, 2, count - 1);
			Debugger.LogWarning(arg0, arg1);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Debugger.LogWarning");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogError(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count >= 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(string)))
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			object[] arg1 = LuaScriptMgr.GetParamsObject(L, 2, count - 1);
			Debugger.LogError(arg0, arg1);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Debugger.LogError");
		return 0;
	}
}
