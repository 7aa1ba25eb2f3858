/*
 * Lets Lua construct UIFadeController, read its Type, compare instances, and call FadeTrigger with
 * three numbers. Unlike the GSEMonoBehaviour wrappers, it registers with UnityEngine.MonoBehaviour
 * as its base type.
 */
using System;
using LuaInterface;

public class UIFadeControllerWrap
{
	static Type classType = typeof(UIFadeController);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("FadeTrigger", FadeTrigger),
			new LuaMethod("New", _CreateUIFadeController),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UIFadeController", typeof(UIFadeController), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUIFadeController(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UIFadeController obj = new UIFadeController();
		LuaScriptMgr.Push(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FadeTrigger(IntPtr L)
	{
		// Four stack values are expected: the component and three numbers. Each number is narrowed
		// from double to float before FadeTrigger runs.
		LuaScriptMgr.CheckArgsCount(L, 4);
		UIFadeController obj = (UIFadeController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIFadeController");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		obj.FadeTrigger(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Non-UnityEngine.Object values become null through as, and destroyed objects compare
		// equal to null.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
