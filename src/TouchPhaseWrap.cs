/*
 * Publishes the UnityEngine.TouchPhase enum to Lua as a table. Its five named entries each push
 * one enum value, and IntToEnum converts a number. The method table is static and built once;
 * Register only hands it to RegisterLib, without a field table.
 */
using System;
using LuaInterface;

public class TouchPhaseWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Began", GetBegan),
		new LuaMethod("Moved", GetMoved),
		new LuaMethod("Stationary", GetStationary),
		new LuaMethod("Ended", GetEnded),
		new LuaMethod("Canceled", GetCanceled),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.TouchPhase", typeof(UnityEngine.TouchPhase), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBegan(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TouchPhase.Began);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMoved(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TouchPhase.Moved);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStationary(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TouchPhase.Stationary);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnded(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TouchPhase.Ended);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCanceled(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TouchPhase.Canceled);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields 0 for a slot that is not numeric, and the int cast truncates, so 2.9
		// becomes 2. The enum cast accepts any int, including values outside the five named
		// members.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.TouchPhase o = (UnityEngine.TouchPhase)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
