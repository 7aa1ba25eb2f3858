/*
 * Exposes CSCBuffMapDesc to Lua scripts through LuaInterface. Register collects the InitArr, New
 * and GetClassType callbacks and the id and target_buffs accessors, then hands them to
 * LuaScriptMgr.RegisterLib. Each callback receives the Lua state, reads its arguments from fixed
 * stack slots and returns how many values it pushed. Getters and setters share one pattern: fetch
 * the wrapped object from slot 1, raise a Lua error if it is missing, then read or write the
 * field. The target_buffs field holds CSCBuffMapTargetBuff elements, the type exposed by the other
 * wrapper.
 */
using System;
using LuaInterface;

public class CSCBuffMapDescWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("InitArr", InitArr),
			new LuaMethod("New", _CreateCSCBuffMapDesc),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", get_id, set_id),
			new LuaField("target_buffs", get_target_buffs, set_target_buffs),
		};

		// The Lua name CSCBuffMapDesc and the names in regs and fields are what scripts use, with
		// object passed as the base type.
		LuaScriptMgr.RegisterLib(L, "CSCBuffMapDesc", typeof(CSCBuffMapDesc), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCSCBuffMapDesc(IntPtr L)
	{
		// New accepts only a call with no arguments: New() has a stack count of 0 and pushes one
		// fresh instance, while New(5) has a count of 1 and falls through to the error.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			CSCBuffMapDesc obj = new CSCBuffMapDesc();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: CSCBuffMapDesc.New");
		return 0;
	}

	/// <summary>
	/// This Type is cached once and pushed unchanged by every GetClassType call.
	/// </summary>
	static Type classType = typeof(CSCBuffMapDesc);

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
		CSCBuffMapDesc obj = (CSCBuffMapDesc)o;

		// A null self means slot 1 held no wrapped object. A table gets the unknown-member message
		// and anything else gets the nil-index message. luaL_error raises a Lua error and does not
		// return normally, so obj is never dereferenced when null.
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
	static int get_target_buffs(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffMapDesc obj = (CSCBuffMapDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target_buffs");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target_buffs on a nil value");
			}
		}

		// The whole target_buffs array is pushed as one value.
		LuaScriptMgr.PushArray(L, obj.target_buffs);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffMapDesc obj = (CSCBuffMapDesc)o;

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

		// Slot 3 holds the assigned value and slot 2 is skipped. The cast truncates toward zero,
		// so 2.9 stores 2 and -1.5 stores -1.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_target_buffs(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffMapDesc obj = (CSCBuffMapDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target_buffs");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target_buffs on a nil value");
			}
		}

		// The value in slot 3 is converted into a CSCBuffMapTargetBuff array, which replaces the
		// field as a whole.
		obj.target_buffs = LuaScriptMgr.GetArrayObject<CSCBuffMapTargetBuff>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitArr(IntPtr L)
	{
		// InitArr needs exactly two stack values, self and the count, as in obj:InitArr(3). The
		// count is truncated to int before it is passed on.
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCBuffMapDesc obj = (CSCBuffMapDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCBuffMapDesc");
		int count = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.InitArr(count);
		return 0;
	}
}
