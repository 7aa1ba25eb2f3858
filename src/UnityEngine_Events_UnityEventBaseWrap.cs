/*
 * Gives Lua RemoveAllListeners on any UnityEventBase, plus GetClassType. New raises an error
 * instead of building an instance, no fields are listed, and object is the base type.
 */
using System;
using LuaInterface;

public class UnityEngine_Events_UnityEventBaseWrap
{
	static Type classType = typeof(UnityEngine.Events.UnityEventBase);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("RemoveAllListeners", RemoveAllListeners),
			new LuaMethod("New", _CreateUnityEventBase),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Events.UnityEventBase", typeof(UnityEngine.Events.UnityEventBase), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEventBase(IntPtr L)
	{
		LuaDLL.luaL_error(L, "UnityEventBase class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAllListeners(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The receiver is fetched with GetNetObjectSelf because UnityEventBase is a plain .NET
		// object, not a Unity object. Entries that UnityEvent's wrapper keeps in luaListeners are
		// not touched here.
		UnityEngine.Events.UnityEventBase obj = (UnityEngine.Events.UnityEventBase)LuaScriptMgr.GetNetObjectSelf(L, 1, "UnityEventBase");
		obj.RemoveAllListeners();
		return 0;
	}
}
