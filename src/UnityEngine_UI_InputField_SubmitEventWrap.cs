/*
 * Lets Lua create and identify UnityEngine.UI.InputField.SubmitEvent objects. UnityEvent<string>
 * is named as the base type, and no fields are bound here.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_InputField_SubmitEventWrap
{
	static Type classType = typeof(UnityEngine.UI.InputField.SubmitEvent);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateSubmitEvent),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.InputField.SubmitEvent", typeof(UnityEngine.UI.InputField.SubmitEvent), regs, fields, typeof(UnityEngine.Events.UnityEvent<string>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSubmitEvent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Takes no arguments, constructs a new SubmitEvent and returns it to Lua through
		// PushObject.
		UnityEngine.UI.InputField.SubmitEvent obj = new UnityEngine.UI.InputField.SubmitEvent();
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
