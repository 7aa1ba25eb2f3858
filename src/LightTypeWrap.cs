/*
 * Exposes UnityEngine.LightType to Lua in the same way as the other enum wrappers. Four getters
 * each push one fixed member. IntToEnum converts a Lua number by truncating it to int and casting
 * to LightType without a range check.
 */
using System;
using LuaInterface;

public class LightTypeWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Spot", GetSpot),
		new LuaMethod("Directional", GetDirectional),
		new LuaMethod("Point", GetPoint),
		new LuaMethod("Area", GetArea),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.LightType", typeof(UnityEngine.LightType), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSpot(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.LightType.Spot);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDirectional(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.LightType.Directional);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPoint(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.LightType.Point);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetArea(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.LightType.Area);
		return 1;
	}

	/// <summary>
	/// The values pushed here suit LightWrap's set_type and GetLights, which both unbox their
	/// argument as LightType.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.LightType o = (UnityEngine.LightType)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
