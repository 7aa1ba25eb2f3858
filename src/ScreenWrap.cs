/*
 * Exposes UnityEngine.Screen to Lua as "UnityEngine.Screen": SetResolution, plus properties that
 * are each a getter and setter pair of callbacks. Getters push the current Screen value and return
 * 1. Setters read the new value from stack slot 3 and return 0. safeArea and currentResolution are
 * registered with a null setter, so Lua can only read them. Screen has no instances, so "New" only
 * raises an error.
 */
using System;
using LuaInterface;

public class ScreenWrap
{
	static Type classType = typeof(UnityEngine.Screen);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetResolution", SetResolution),
			new LuaMethod("New", _CreateScreen),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("width", get_width, set_width),
			new LuaField("height", get_height, set_height),
			new LuaField("dpi", get_dpi, set_dpi),
			new LuaField("fullScreen", get_fullScreen, set_fullScreen),
			new LuaField("fullScreenMode", get_fullScreenMode, set_fullScreenMode),
			new LuaField("orientation", get_orientation, set_orientation),
			new LuaField("sleepTimeout", get_sleepTimeout, set_sleepTimeout),
			new LuaField("safeArea", get_safeArea, null),
			new LuaField("currentResolution", get_currentResolution, null),
			new LuaField("resolutions", get_resolutions, set_resolutions),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Screen", typeof(UnityEngine.Screen), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateScreen(IntPtr L)
	{
		LuaDLL.luaL_error(L, "Screen class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_width(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Screen.width);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_width(IntPtr L)
	{
		// Lua numbers are cast to int, so a fraction is truncated, and 1280.6 becomes 1280.
		UnityEngine.Screen.width = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_height(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Screen.height);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_height(IntPtr L)
	{
		UnityEngine.Screen.height = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_dpi(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Screen.dpi);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_dpi(IntPtr L)
	{
		UnityEngine.Screen.dpi = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fullScreen(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Screen.fullScreen);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fullScreen(IntPtr L)
	{
		UnityEngine.Screen.fullScreen = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fullScreenMode(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Screen.fullScreenMode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fullScreenMode(IntPtr L)
	{
		// Enum-typed setters take the value through GetNetObject and cast it to the enum type,
		// unlike the numeric setters, which use GetNumber.
		UnityEngine.Screen.fullScreenMode = (UnityEngine.FullScreenMode)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.FullScreenMode));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_orientation(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Screen.orientation);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_orientation(IntPtr L)
	{
		UnityEngine.Screen.orientation = (UnityEngine.ScreenOrientation)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.ScreenOrientation));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sleepTimeout(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Screen.sleepTimeout);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sleepTimeout(IntPtr L)
	{
		UnityEngine.Screen.sleepTimeout = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_safeArea(IntPtr L)
	{
		// Rect and Resolution are structs, so they go out through PushValue rather than Push.
		LuaScriptMgr.PushValue(L, UnityEngine.Screen.safeArea);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_currentResolution(IntPtr L)
	{
		LuaScriptMgr.PushValue(L, UnityEngine.Screen.currentResolution);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_resolutions(IntPtr L)
	{
		LuaScriptMgr.PushArray(L, UnityEngine.Screen.resolutions);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_resolutions(IntPtr L)
	{
		// GetArrayObject reads a Lua-side array of Resolution from slot 3.
		UnityEngine.Screen.resolutions = LuaScriptMgr.GetArrayObject<UnityEngine.Resolution>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetResolution(IntPtr L)
	{
		// SetResolution chooses an overload from the argument count and, for three arguments, from
		// the type of the third. For example, (1280, 720, true) passes the first CheckTypes and
		// calls the bool overload.
		int count = LuaDLL.lua_gettop(L);

		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(int), typeof(int), typeof(bool)))
		{
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			bool arg2 = LuaScriptMgr.GetBoolean(L, 3);
			UnityEngine.Screen.SetResolution(arg0, arg1, arg2);
			return 0;
		}

		// A third argument that is not a bool but a FullScreenMode reaches this branch, because
		// the bool test runs first.
		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(int), typeof(int), typeof(UnityEngine.FullScreenMode)))
		{
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			UnityEngine.FullScreenMode arg2 = (UnityEngine.FullScreenMode)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.FullScreenMode));
			UnityEngine.Screen.SetResolution(arg0, arg1, arg2);
			return 0;
		}

		// Four arguments go to the overload with an int refresh rate, with no type check; any
		// other count reports an error.
		if (count == 4)
		{
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			bool arg2 = LuaScriptMgr.GetBoolean(L, 3);
			int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
			UnityEngine.Screen.SetResolution(arg0, arg1, arg2, arg3);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Screen.SetResolution");
		return 0;
	}
}
