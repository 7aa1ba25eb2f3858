/*
 * Lets Lua scripts create CSCBuffDisplayCDesc objects and read or write their integer fields id
 * and id_new. Register must be called on a Lua state first; it installs New, GetClassType and the
 * two field accessors under the global name CSCBuffDisplayCDesc. Accessors find the object in
 * stack slot 1, and setters take the new value from slot 3.
 */
using System;
using UnityEngine;
using LuaInterface;

public class CSCBuffDisplayCDescWrap {
	static LuaMethod[] _regs = new LuaMethod[] {
		new LuaMethod("New", _CreateCSCBuffDisplayCDesc),
		new LuaMethod("GetClassType", GetClassType),
	};

	/// <summary>
	/// These Lua-visible names are repeated by hand in each accessor's error messages.
	/// </summary>
	static LuaField[] _fields = new LuaField[] {
		new LuaField("id", get_id, set_id),
		new LuaField("id_new", get_id_new, set_id_new),
	};

	static Type classType = typeof(CSCBuffDisplayCDesc);

	public static void Register(IntPtr L) {
		LuaScriptMgr.RegisterLib(L, "CSCBuffDisplayCDesc", typeof(CSCBuffDisplayCDesc), _regs, _fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCSCBuffDisplayCDesc(IntPtr L) {
		// Any argument count other than zero is rejected, so New("x") raises "invalid arguments".
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0) {
			CSCBuffDisplayCDesc obj = new CSCBuffDisplayCDesc();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		} else {
			LuaDLL.luaL_error(L, "invalid arguments to method: CSCBuffDisplayCDesc.New");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_id(IntPtr L) {
		// A null result covers both a nil slot and a Lua table that is not a wrapped object. The
		// two cases are told apart below only to choose the error text.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffDisplayCDesc obj = (CSCBuffDisplayCDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name id");
			} else {
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}

		// One value is pushed, hence the return of 1.
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_id_new(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffDisplayCDesc obj = (CSCBuffDisplayCDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name id_new");
			} else {
				LuaDLL.luaL_error(L, "attempt to index id_new on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.id_new);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_id(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffDisplayCDesc obj = (CSCBuffDisplayCDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name id");
			} else {
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}

		// The Lua number is truncated toward zero, so 7.8 is stored as 7.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_id_new(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffDisplayCDesc obj = (CSCBuffDisplayCDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name id_new");
			} else {
				LuaDLL.luaL_error(L, "attempt to index id_new on a nil value");
			}
		}

		// Truncates like set_id. Setters push nothing and therefore return 0.
		obj.id_new = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
