/*
 * Exposes WELRODEX.CSCInfoCheckData to Lua as an object with two read/write fields, checkIdx and
 * checkString, plus a New that takes no arguments. Getters read the instance from slot 1 and push
 * the field. Setters take the new value from slot 3, assign it, and write the instance back into
 * slot 1.
 */
using System;
using LuaInterface;

public class WELRODEX_CSCInfoCheckDataWrap
{
	static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateWELRODEX_CSCInfoCheckData),
		new LuaMethod("GetClassType", GetClassType),
	};

	/// <summary>
	/// Each name pairs a getter with a setter, so Lua reads and writes it like a plain field.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("checkIdx", get_checkIdx, set_checkIdx),
		new LuaField("checkString", get_checkString, set_checkString),
	};

	static Type classType = typeof(WELRODEX.CSCInfoCheckData);

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "WELRODEX.CSCInfoCheckData", typeof(WELRODEX.CSCInfoCheckData), regs, fields, null);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateWELRODEX_CSCInfoCheckData(IntPtr L)
	{
		// Requires zero arguments. The instance is pushed with PushValue, just as
		// CSCInfoChecker.PopCheckInfo pushes its result.
		LuaScriptMgr.CheckArgsCount(L, 0);
		WELRODEX.CSCInfoCheckData ret = new WELRODEX.CSCInfoCheckData();
		LuaScriptMgr.PushValue(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_checkIdx(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);

		// A null object means slot 1 did not yield a CSCInfoCheckData. If slot 1 is a table, the
		// name is reported as an unknown member; otherwise the receiver is reported as nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name checkIdx");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index checkIdx on a nil value");
			}
		}

		WELRODEX.CSCInfoCheckData o = (WELRODEX.CSCInfoCheckData)obj;
		LuaScriptMgr.Push(L, o.checkIdx);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_checkString(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name checkString");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index checkString on a nil value");
			}
		}

		WELRODEX.CSCInfoCheckData o = (WELRODEX.CSCInfoCheckData)obj;
		LuaScriptMgr.Push(L, o.checkString);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_checkIdx(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name checkIdx");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index checkIdx on a nil value");
			}
		}

		WELRODEX.CSCInfoCheckData o = (WELRODEX.CSCInfoCheckData)obj;
		// Slot 2 holds the field name and slot 3 the assigned value. The number is truncated to
		// int, so 3.8 stores 3.
		o.checkIdx = (int)LuaScriptMgr.GetNumber(L, 3);
		// When the type is a struct, the cast from object unboxes a copy, so this write-back into
		// slot 1 is what keeps the assignment visible to Lua.
		LuaScriptMgr.SetValueObject(L, 1, o);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_checkString(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name checkString");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index checkString on a nil value");
			}
		}

		WELRODEX.CSCInfoCheckData o = (WELRODEX.CSCInfoCheckData)obj;
		// Reads slot 3 as the new text, followed by the same write-back as set_checkIdx.
		o.checkString = LuaScriptMgr.GetString(L, 3);
		LuaScriptMgr.SetValueObject(L, 1, o);
		return 0;
	}
}
