/*
 * Exposes the ScreenOrientation enum to Lua. Each named entry in the static enums table maps to a
 * getter that pushes that one value, and IntToEnum turns a number back into the enum. The table is
 * built once, and Register passes it to RegisterLib with no fields or base type.
 */
using System;
using LuaInterface;

public class ScreenOrientationWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Unknown", GetUnknown),
		new LuaMethod("Portrait", GetPortrait),
		new LuaMethod("PortraitUpsideDown", GetPortraitUpsideDown),
		new LuaMethod("LandscapeLeft", GetLandscapeLeft),
		new LuaMethod("LandscapeRight", GetLandscapeRight),
		new LuaMethod("AutoRotation", GetAutoRotation),
		new LuaMethod("Landscape", GetLandscape),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.ScreenOrientation", typeof(UnityEngine.ScreenOrientation), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUnknown(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.ScreenOrientation.Unknown);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPortrait(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.ScreenOrientation.Portrait);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPortraitUpsideDown(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.ScreenOrientation.PortraitUpsideDown);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLandscapeLeft(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.ScreenOrientation.LandscapeLeft);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLandscapeRight(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.ScreenOrientation.LandscapeRight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAutoRotation(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.ScreenOrientation.AutoRotation);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLandscape(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.ScreenOrientation.Landscape);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields a double, so the cast truncates, and 3.9 becomes 3. The result is
		// cast to the enum without a range check, so a number with no named member still comes
		// back as an enum value.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.ScreenOrientation o = (UnityEngine.ScreenOrientation)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
