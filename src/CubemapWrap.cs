/*
 * Exposes UnityEngine.Cubemap to Lua with only a zero-argument constructor, GetClassType and an
 * __eq that compares Unity objects, and with no fields. Register names Texture as the parent type.
 */
using System;
using LuaInterface;

public class CubemapWrap
{
	static Type classType = typeof(UnityEngine.Cubemap);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCubemap),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// The field table is empty but is still passed to RegisterLib.
		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Cubemap", typeof(UnityEngine.Cubemap), regs, fields, typeof(UnityEngine.Texture));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCubemap(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.Cubemap obj = new UnityEngine.Cubemap();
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
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// UnityEngine.Object's == overload treats a destroyed cubemap as null. Values that are not
		// Unity objects become null through as.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
