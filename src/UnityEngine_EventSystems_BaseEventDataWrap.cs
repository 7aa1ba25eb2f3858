/*
 * Makes BaseEventData available to Lua under its full .NET name. New builds one from an
 * EventSystem, GetClassType returns the wrapped Type, and no fields are exposed. Register installs
 * both functions into the given Lua state, with object as the base type.
 */
using System;
using LuaInterface;

public class UnityEngine_EventSystems_BaseEventDataWrap
{
	static Type classType = typeof(UnityEngine.EventSystems.BaseEventData);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateBaseEventData),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.EventSystems.BaseEventData", typeof(UnityEngine.EventSystems.BaseEventData), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBaseEventData(IntPtr L)
	{
		// Exactly one argument is accepted, the EventSystem in slot 1, and the new data object is
		// pushed as the single result.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.EventSystems.EventSystem arg0 = (UnityEngine.EventSystems.EventSystem)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.EventSystems.EventSystem));
		UnityEngine.EventSystems.BaseEventData obj = new UnityEngine.EventSystems.BaseEventData(arg0);
		LuaScriptMgr.PushObject(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
