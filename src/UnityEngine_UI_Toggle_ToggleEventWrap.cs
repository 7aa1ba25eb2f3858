/*
 * Exposes UnityEngine.UI.Toggle.ToggleEvent to Lua. Register installs a constructor and a type
 * getter under the class's full name and gives UnityEvent<bool> as its base type; each callback
 * reads from and pushes onto the Lua state L.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_Toggle_ToggleEventWrap
{
	static Type classType = typeof(UnityEngine.UI.Toggle.ToggleEvent);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateToggleEvent),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Toggle.ToggleEvent", typeof(UnityEngine.UI.Toggle.ToggleEvent), regs, fields, typeof(UnityEngine.Events.UnityEvent<bool>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateToggleEvent(IntPtr L)
	{
		// New must be called with no arguments, and the count is checked before the event is
		// built.
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.UI.Toggle.ToggleEvent obj = new UnityEngine.UI.Toggle.ToggleEvent();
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
