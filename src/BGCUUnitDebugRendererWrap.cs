/*
 * Registers the BGCUUnitDebugRenderer component with Lua, with GSEMonoBehaviour as its base. It
 * exposes only class-type lookup, equality and a New that raises an error, and its own field table
 * is empty.
 */
using System;
using LuaInterface;
using UnityEngine;

public class BGCUUnitDebugRendererWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateBGCUUnitDebugRenderer),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			
		};

		LuaScriptMgr.RegisterLib(L, "BGCUUnitDebugRenderer", typeof(BGCUUnitDebugRenderer), regs, fields, typeof(GSEMonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBGCUUnitDebugRenderer(IntPtr L)
	{
		// Any script call to New fails with this message.
		LuaDLL.luaL_error(L, "BGCUUnitDebugRenderer class does not have a constructor function");
		return 0;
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
		// Same rule as the other wrappers: exactly two operands, both cast to Unity objects before
		// comparing.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	static Type classType = typeof(BGCUUnitDebugRenderer);
}
