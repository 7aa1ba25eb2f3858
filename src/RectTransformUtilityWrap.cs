/*
 * Exposes two static UnityEngine.RectTransformUtility functions to Lua.
 * RectangleContainsScreenPoint is dispatched by argument count, and WorldToScreenPoint takes a
 * fixed pair. New always raises a Lua error, and no fields are registered.
 */
using System;
using LuaInterface;

public class RectTransformUtilityWrap
{
	static Type classType = typeof(UnityEngine.RectTransformUtility);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("RectangleContainsScreenPoint", RectangleContainsScreenPoint),
			new LuaMethod("WorldToScreenPoint", WorldToScreenPoint),
			new LuaMethod("New", _CreateRectTransformUtility),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.RectTransformUtility", typeof(UnityEngine.RectTransformUtility), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateRectTransformUtility(IntPtr L)
	{
		// luaL_error raises the error before the return below, which only satisfies the C#
		// signature.
		LuaDLL.luaL_error(L, "RectTransformUtility class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RectangleContainsScreenPoint(IntPtr L)
	{
		// The overload is chosen purely by count. Two arguments call the form without a camera,
		// three pass slot 3 as the Camera, and any other count raises an error. Types are not
		// checked before conversion.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.RectTransform));
			UnityEngine.Vector2 arg1 = LuaScriptMgr.GetVector2(L, 2);
			bool o = UnityEngine.RectTransformUtility.RectangleContainsScreenPoint(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 3)
		{
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.RectTransform));
			UnityEngine.Vector2 arg1 = LuaScriptMgr.GetVector2(L, 2);
			UnityEngine.Camera arg2 = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Camera));
			bool o = UnityEngine.RectTransformUtility.RectangleContainsScreenPoint(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: RectTransformUtility.RectangleContainsScreenPoint");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WorldToScreenPoint(IntPtr L)
	{
		// Requires exactly two arguments: the camera in slot 1 and the world position in slot 2.
		// The resulting Vector2 is the single return value.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Camera arg0 = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Camera));
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 2);
		UnityEngine.Vector2 o = UnityEngine.RectTransformUtility.WorldToScreenPoint(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
