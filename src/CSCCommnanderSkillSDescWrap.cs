/*
 * Exposes CSCCommnanderSkillSDesc to Lua. Register installs a library under that name with a
 * zero-argument constructor, a type query and two integer fields, each backed by a getter and a
 * setter callback. Every callback works on the native stack L: slot 1 holds the target object, and
 * for setters slot 3 holds the new value. Register has to run on a state before any script uses
 * the name.
 */
using System;
using LuaInterface;

public class CSCCommnanderSkillSDescWrap
{
	/// <summary>
	/// Held in a static field so GetClassType pushes this one Type value on every call.
	/// </summary>
	private static Type classType = typeof(CSCCommnanderSkillSDesc);

	public static void Register(System.IntPtr L)
	{
		// Maps the names scripts call on the library table to the static callbacks below.
		LuaMethod[] a = new LuaInterface.LuaMethod[2]
		{
			new LuaInterface.LuaMethod("New", _CreateCSCCommnanderSkillSDesc),
			new LuaInterface.LuaMethod("GetClassType", GetClassType)
		};
		// Each field name pairs a getter, which returns one value, with a setter, which returns
		// none.
		LuaField[] b = new LuaInterface.LuaField[2]
		{
			new LuaInterface.LuaField("id", _get_id, _set_id),
			new LuaInterface.LuaField("outbuilding_id", _get_outbuilding_id, _set_outbuilding_id)
		};
		LuaScriptMgr.RegisterLib(L, "CSCCommnanderSkillSDesc", typeof(CSCCommnanderSkillSDesc), a, b, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCSCCommnanderSkillSDesc(IntPtr L)
	{
		int num = LuaDLL.lua_gettop_32(L);
		CSCCommnanderSkillSDesc obj;
		// Only a call with no arguments builds an instance; any other argument count falls through
		// to the Lua error.
		if (num == 0)
		{
			obj = new CSCCommnanderSkillSDesc();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: CSCCommnanderSkillSDesc.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _get_id(IntPtr L)
	{
		CSCCommnanderSkillSDesc _this = (CSCCommnanderSkillSDesc)LuaScriptMgr.GetLuaObject(L, 1);
		// Slot 1 did not resolve to a wrapped object: a plain table gets an unknown-member
		// message, and anything else, such as nil, gets a nil-index message.
		if (_this == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}
		LuaScriptMgr.Push(L, _this.id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _get_outbuilding_id(IntPtr L)
	{
		CSCCommnanderSkillSDesc _this = (CSCCommnanderSkillSDesc)LuaScriptMgr.GetLuaObject(L, 1);
		if (_this == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name outbuilding_id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index outbuilding_id on a nil value");
			}
		}
		LuaScriptMgr.Push(L, _this.outbuilding_id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _set_id(IntPtr L)
	{
		CSCCommnanderSkillSDesc _this = (CSCCommnanderSkillSDesc)LuaScriptMgr.GetLuaObject(L, 1);
		if (_this == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}
		// The Lua number is cast to int, which truncates toward zero: 3.7 stores 3 and -2.9 stores
		// -2.
		_this.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _set_outbuilding_id(IntPtr L)
	{
		CSCCommnanderSkillSDesc _this = (CSCCommnanderSkillSDesc)LuaScriptMgr.GetLuaObject(L, 1);
		if (_this == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name outbuilding_id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index outbuilding_id on a nil value");
			}
		}
		_this.outbuilding_id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
