/*
 * Exposes CSCItemOne to Lua. Register gives RegisterLib the name "CSCItemOne", the methods New and
 * GetClassType, and a getter and setter for each of id and num. Each callback receives the Lua
 * state and works on its stack. Slot 1 holds the wrapped object, setters read the new value from
 * slot 3, and the int a callback returns is how many results it pushed. Register must run on a
 * state before Lua code can call New or touch the fields.
 */
using System;
using UnityEngine;
using LuaInterface;

public class CSCItemOneWrap
{
	/// <summary>
	/// Static members visible on the CSCItemOne table in Lua; each pairs a Lua name with its
	/// callback.
	/// </summary>
	static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateCSCItemOne),
		new LuaMethod("GetClassType", GetClassType),
	};

	static LuaField[] fields = new LuaField[]
	{
		new LuaField("id", get_id, set_id),
		new LuaField("num", get_num, set_num),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "CSCItemOne", typeof(CSCItemOne), regs, fields, typeof(object));
	}

	/// <summary>
	/// MonoPInvokeCallback marks each callback so native Lua code can invoke it under ahead-of-time
	/// compilation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCSCItemOne(IntPtr L)
	{
		// New accepts no arguments; a call with one or more stack values ends in a Lua error
		// instead of an object.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			CSCItemOne obj = new CSCItemOne();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: CSCItemOne.New");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCItemOne obj = (CSCItemOne)o;

		// A null result means GetLuaObject found nothing in slot 1. The check only picks the error
		// text: a table gets the unknown-member message, anything else gets the nil-index message.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_num(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCItemOne obj = (CSCItemOne)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name num");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index num on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.num);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCItemOne obj = (CSCItemOne)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}

		// Slot 2 is skipped. The cast to int drops any fraction, so 2.7 from Lua stores 2.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_num(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCItemOne obj = (CSCItemOne)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name num");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index num on a nil value");
			}
		}

		obj.num = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	static Type classType = typeof(CSCItemOne);
}
