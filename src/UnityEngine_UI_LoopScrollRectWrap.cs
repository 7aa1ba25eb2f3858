/*
 * Binds LoopScrollRect to Lua with ScrollRect as the base type. It adds a RefillCells method,
 * read-write itemPrefab and totalCount properties, equality, and a New entry that only raises an
 * error. The accessors follow the __index and __newindex stack layout: the target is at index 1
 * and, for setters, the new value is at index 3. The setters only assign and do not call
 * RefillCells, so refilling is a separate call from Lua.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_LoopScrollRectWrap
{
	static Type classType = typeof(UnityEngine.UI.LoopScrollRect);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("RefillCells", RefillCells),
			new LuaMethod("New", _CreateLoopScrollRect),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Both fields have setters, unlike the read-only size properties in the LayoutGroup
		// binding.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("itemPrefab", get_itemPrefab, set_itemPrefab),
			new LuaField("totalCount", get_totalCount, set_totalCount),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.LoopScrollRect", typeof(UnityEngine.UI.LoopScrollRect), regs, fields, typeof(UnityEngine.UI.ScrollRect));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLoopScrollRect(IntPtr L)
	{
		LuaDLL.luaL_error(L, "LoopScrollRect class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_itemPrefab(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.LoopScrollRect obj = (UnityEngine.UI.LoopScrollRect)o;

		// This uses the same null handling as the other accessors: a table in slot 1 gives an
		// unknown-member error, and any other value gives a nil-index error.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name itemPrefab");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index itemPrefab on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.itemPrefab);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_itemPrefab(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.LoopScrollRect obj = (UnityEngine.UI.LoopScrollRect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name itemPrefab");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index itemPrefab on a nil value");
			}
		}

		// The new prefab is read from index 3 with GetUnityObject given the GameObject type,
		// rather than with GetNetObject, which the plain-value setters use.
		obj.itemPrefab = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_totalCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.LoopScrollRect obj = (UnityEngine.UI.LoopScrollRect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name totalCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index totalCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.totalCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_totalCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.LoopScrollRect obj = (UnityEngine.UI.LoopScrollRect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name totalCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index totalCount on a nil value");
			}
		}

		// The Lua number is cast to int, which drops the fraction, so assigning 3.7 to totalCount
		// stores 3.
		obj.totalCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RefillCells(IntPtr L)
	{
		// RefillCells takes no parameters, so only self is accepted.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.LoopScrollRect obj = (UnityEngine.UI.LoopScrollRect)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LoopScrollRect");
		obj.RefillCells();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Compared with UnityEngine.Object's == operator; operands that are not Unity objects
		// become null first.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
