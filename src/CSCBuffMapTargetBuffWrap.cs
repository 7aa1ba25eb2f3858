/*
 * Exposes CSCBuffMapTargetBuff to Lua scripts, following the same pattern as the CSCBuffMapDesc
 * wrapper whose target_buffs array holds these objects. Register lists a zero-argument New,
 * GetClassType, and getter/setter pairs for the four fields type, target_buff, param1 and param2,
 * then passes them to LuaScriptMgr.RegisterLib. Every accessor takes the wrapped object from stack
 * slot 1 and raises a Lua error if it is missing. Getters push one value and return 1. Setters
 * read a number from slot 3, convert it to int, store it and return 0.
 */
using System;
using LuaInterface;

public class CSCBuffMapTargetBuffWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCSCBuffMapTargetBuff),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry pairs a Lua-visible field name with its getter and setter. Adding a field to
		// CSCBuffMapTargetBuff needs a new entry here plus both callbacks.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("type", get_type, set_type),
			new LuaField("target_buff", get_target_buff, set_target_buff),
			new LuaField("param1", get_param1, set_param1),
			new LuaField("param2", get_param2, set_param2),
		};

		LuaScriptMgr.RegisterLib(L, "CSCBuffMapTargetBuff", typeof(CSCBuffMapTargetBuff), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCSCBuffMapTargetBuff(IntPtr L)
	{
		// Any argument makes New fail: New() pushes one instance and returns 1, while New(1) sees
		// a count of 1 and raises an error.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			CSCBuffMapTargetBuff obj = new CSCBuffMapTargetBuff();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: CSCBuffMapTargetBuff.New");
		return 0;
	}

	/// <summary>
	/// This Type is cached so GetClassType always pushes the same Type object.
	/// </summary>
	static Type classType = typeof(CSCBuffMapTargetBuff);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// The direct cast throws InvalidCastException if slot 1 wraps an object of another type. A
		// null result only reaches the error branch below.
		CSCBuffMapTargetBuff obj = (CSCBuffMapTargetBuff)o;

		// A null self distinguishes two cases. A plain Lua table gets an unknown-member message,
		// and any other value gets the nil-index message. luaL_error does not return normally, so
		// the push after this block only runs with a real object.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index type on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.type);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_target_buff(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffMapTargetBuff obj = (CSCBuffMapTargetBuff)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target_buff");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target_buff on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.target_buff);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_param1(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffMapTargetBuff obj = (CSCBuffMapTargetBuff)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name param1");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index param1 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.param1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_param2(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffMapTargetBuff obj = (CSCBuffMapTargetBuff)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name param2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index param2 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.param2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffMapTargetBuff obj = (CSCBuffMapTargetBuff)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index type on a nil value");
			}
		}

		// Slot 3 carries the assigned value and slot 2 is not read. The number is truncated toward
		// zero, so assigning 7.8 stores 7.
		obj.type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_target_buff(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffMapTargetBuff obj = (CSCBuffMapTargetBuff)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target_buff");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target_buff on a nil value");
			}
		}

		// The same truncation applies here: -3.2 becomes -3.
		obj.target_buff = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_param1(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffMapTargetBuff obj = (CSCBuffMapTargetBuff)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name param1");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index param1 on a nil value");
			}
		}

		// param1 is stored as an int, so fractional parts from Lua are dropped.
		obj.param1 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_param2(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffMapTargetBuff obj = (CSCBuffMapTargetBuff)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name param2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index param2 on a nil value");
			}
		}

		// param2 is truncated like the other setters. It returns 0 because nothing is pushed back
		// to Lua.
		obj.param2 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
