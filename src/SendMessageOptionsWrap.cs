/*
 * Exposes the two SendMessageOptions values to Lua as getters named after them, plus IntToEnum,
 * which casts a number to the enum.
 */
using System;
using LuaInterface;

public class SendMessageOptionsWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("RequireReceiver", GetRequireReceiver),
		new LuaMethod("DontRequireReceiver", GetDontRequireReceiver),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.SendMessageOptions", typeof(UnityEngine.SendMessageOptions), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRequireReceiver(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.SendMessageOptions.RequireReceiver);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDontRequireReceiver(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.SendMessageOptions.DontRequireReceiver);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The number is truncated to int and cast without a range check, so 5 gives a
		// SendMessageOptions value with no named member.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.SendMessageOptions o = (UnityEngine.SendMessageOptions)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
