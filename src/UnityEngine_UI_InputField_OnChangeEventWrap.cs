/*
 * Lets Lua create and identify UnityEngine.UI.InputField.OnChangeEvent objects. UnityEvent<string>
 * is named as the base type, and no fields are bound of its own.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_InputField_OnChangeEventWrap
{
	static Type classType = typeof(UnityEngine.UI.InputField.OnChangeEvent);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateOnChangeEvent),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.InputField.OnChangeEvent", typeof(UnityEngine.UI.InputField.OnChangeEvent), regs, fields, typeof(UnityEngine.Events.UnityEvent<string>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateOnChangeEvent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Takes no arguments, builds the event with its constructor and pushes it through
		// PushObject as the single result.
		UnityEngine.UI.InputField.OnChangeEvent obj = new UnityEngine.UI.InputField.OnChangeEvent();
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
