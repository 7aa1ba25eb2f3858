/*
 * Exposes Button.ButtonClickedEvent to Lua with a zero-argument New and GetClassType. It adds no
 * methods or fields of its own and names UnityEvent as its base type, whose lib registers
 * AddListener, RemoveListener and Invoke.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_Button_ButtonClickedEventWrap
{
	static Type classType = typeof(UnityEngine.UI.Button.ButtonClickedEvent);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateButtonClickedEvent),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Button.ButtonClickedEvent", typeof(UnityEngine.UI.Button.ButtonClickedEvent), regs, fields, typeof(UnityEngine.Events.UnityEvent));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateButtonClickedEvent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.UI.Button.ButtonClickedEvent obj = new UnityEngine.UI.Button.ButtonClickedEvent();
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
