/*
 * Publishes the three ScreenMatchMode values to Lua as getter functions, plus IntToEnum. They are
 * registered through the RegisterLib overload that takes only the method list.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_CanvasScaler_ScreenMatchModeWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("MatchWidthOrHeight", GetMatchWidthOrHeight),
		new LuaMethod("Expand", GetExpand),
		new LuaMethod("Shrink", GetShrink),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.CanvasScaler.ScreenMatchMode", typeof(UnityEngine.UI.CanvasScaler.ScreenMatchMode), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMatchWidthOrHeight(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.CanvasScaler.ScreenMatchMode.MatchWidthOrHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetExpand(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.CanvasScaler.ScreenMatchMode.Expand);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetShrink(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.UI.CanvasScaler.ScreenMatchMode.Shrink);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// The Lua number is truncated toward zero and cast without checking that it names a
		// member. For example, 2.7 gives 2 and 9 gives an unnamed ScreenMatchMode, while a
		// non-number reads as 0.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.UI.CanvasScaler.ScreenMatchMode o = (UnityEngine.UI.CanvasScaler.ScreenMatchMode)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
