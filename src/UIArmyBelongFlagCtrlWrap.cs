/*
 * Exposes UIArmyBelongFlagCtrl to Lua through static callbacks. Register installs them in a
 * library table. Each method callback checks how many values are on the Lua stack and takes the
 * component from slot 1. It then converts the remaining slots to C# types in parameter order and
 * calls the component. The return value is the number of results left on the Lua stack.
 */
using System;
using LuaInterface;

public class UIArmyBelongFlagCtrlWrap
{
	static Type classType = typeof(UIArmyBelongFlagCtrl);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Clear", Clear),
			new LuaMethod("Display", Display),
			new LuaMethod("New", _CreateUIArmyBelongFlagCtrl),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// The library is registered with UnityEngine.MonoBehaviour as its base type. Its field
		// table is empty, so the entries in regs are all this table adds.
		LuaScriptMgr.RegisterLib(L, "UIArmyBelongFlagCtrl", typeof(UIArmyBelongFlagCtrl), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUIArmyBelongFlagCtrl(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UIArmyBelongFlagCtrl obj = new UIArmyBelongFlagCtrl();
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
	static int Clear(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIArmyBelongFlagCtrl obj = (UIArmyBelongFlagCtrl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIArmyBelongFlagCtrl");
		obj.Clear();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Display(IntPtr L)
	{
		// Eight stack values are expected: the component plus Display's seven parameters. Lua
		// numbers arrive as doubles and the (int) cast truncates toward zero, so 2.9 becomes 2 and
		// -2.9 becomes -2.
		LuaScriptMgr.CheckArgsCount(L, 8);
		UIArmyBelongFlagCtrl obj = (UIArmyBelongFlagCtrl)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIArmyBelongFlagCtrl");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.Camera arg1 = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Camera));
		UnityEngine.Transform arg2 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 4, typeof(UnityEngine.Transform));
		UnityEngine.Transform arg3 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 5, typeof(UnityEngine.Transform));
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 6);
		float arg5 = (float)LuaScriptMgr.GetNumber(L, 7);
		float arg6 = (float)LuaScriptMgr.GetNumber(L, 8);
		obj.Display(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// as yields null for anything that is not a UnityEngine.Object. Unity's == also treats a
		// destroyed object as null, so a destroyed component compares equal to a missing value.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
