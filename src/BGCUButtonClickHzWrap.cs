/*
 * Exposes the BGCUButtonClickHz component to Lua with GSEMonoBehaviour as base: scripts can read
 * and write mMaxHz, compare two instances with ==, and query the class type, but cannot construct
 * it. Both field accessors run the same null check, which picks its error text from the Lua type
 * in slot 1.
 */
using System;
using LuaInterface;
using UnityEngine;

public class BGCUButtonClickHzWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateBGCUButtonClickHz),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq)
		};
		LuaField[] fields = new LuaField[]
		{
			new LuaField("mMaxHz", get_mMaxHz, set_mMaxHz)
		};
		LuaScriptMgr.RegisterLib(L, "BGCUButtonClickHz", typeof(BGCUButtonClickHz), regs, fields, typeof(GSEMonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateBGCUButtonClickHz(IntPtr L)
	{
		// Construction from Lua is refused outright, so any instance a script holds was pushed to
		// it from C#.
		LuaDLL.luaL_error(L, "BGCUButtonClickHz class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, BGCUButtonClickHzWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_mMaxHz(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUButtonClickHz bGCUButtonClickHz = (BGCUButtonClickHz)luaObject;
		if (bGCUButtonClickHz == null)
		{
			LuaTypes result = LuaDLL.lua_type_32(L, 1);
			// A table in slot 1 means the receiver is a plain Lua table rather than a wrapped
			// object, so the member is reported as unknown; any other type is reported as indexing
			// nil.
			if (result == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mMaxHz");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mMaxHz on a nil value");
			}
		}
		LuaScriptMgr.Push(L, bGCUButtonClickHz.mMaxHz);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_mMaxHz(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUButtonClickHz bGCUButtonClickHz = (BGCUButtonClickHz)luaObject;
		if (bGCUButtonClickHz == null)
		{
			LuaTypes result = LuaDLL.lua_type_32(L, 1);
			if (result == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mMaxHz");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mMaxHz on a nil value");
			}
		}
		// For an assignment Lua passes object, key and value, so the value sits in slot 3; the
		// double is truncated toward zero, so 2.9 becomes 2.
		bGCUButtonClickHz.mMaxHz = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Values that are not UnityEngine.Object become null here, and the comparison uses Unity's
		// overloaded equality operator.
		UnityEngine.Object @object = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object object2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = @object == object2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	private static Type classType = typeof(BGCUButtonClickHz);
}
