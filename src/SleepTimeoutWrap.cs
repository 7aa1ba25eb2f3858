/*
 * Exposes UnityEngine.SleepTimeout to Lua with its NeverSleep and SystemSetting constants as
 * read-only fields, a zero-argument New, and GetClassType. It is registered with object as the
 * base type.
 */
using System;
using LuaInterface;

public class SleepTimeoutWrap
{
	static Type classType = typeof(UnityEngine.SleepTimeout);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateSleepTimeout),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("NeverSleep", get_NeverSleep, null),
			new LuaField("SystemSetting", get_SystemSetting, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.SleepTimeout", typeof(UnityEngine.SleepTimeout), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSleepTimeout(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.SleepTimeout obj = new UnityEngine.SleepTimeout();
		// The instance is pushed with PushObject rather than Push, and no __eq is registered, so
		// Lua equality is not routed through UnityEngine.Object's operator.
		LuaScriptMgr.PushObject(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NeverSleep(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.SleepTimeout.NeverSleep);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SystemSetting(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.SleepTimeout.SystemSetting);
		return 1;
	}
}
