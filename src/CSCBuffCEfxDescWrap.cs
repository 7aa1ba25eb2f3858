/*
 * Lets Lua scripts create CSCBuffCEfxDesc objects and read or write seven of their fields through
 * LuaScriptMgr. Register publishes the two static methods in _regs and the field accessors in
 * _fields under the global name CSCBuffCEfxDesc, and must run on a Lua state before scripts there
 * can use the type. Every accessor takes the target object from Lua stack slot 1, and every setter
 * takes the new value from slot 3. Getters return 1 because they push one result. Setters return 0
 * because they push nothing. Numeric values from Lua are narrowed to float or int before they are
 * stored.
 */
using System;
using UnityEngine;
using LuaInterface;

public class CSCBuffCEfxDescWrap {
	/// <summary>
	/// Static entries of the library table: New builds an instance and GetClassType returns the
	/// System.Type.
	/// </summary>
	static LuaMethod[] _regs = new LuaMethod[] {
		new LuaMethod("New", _CreateCSCBuffCEfxDesc),
		new LuaMethod("GetClassType", GetClassType),
	};

	/// <summary>
	/// The names here are what Lua scripts index with, and the accessors repeat each name by hand
	/// in their error strings, so renaming a field means editing both places.
	/// </summary>
	static LuaField[] _fields = new LuaField[] {
		new LuaField("anchor", get_anchor, set_anchor),
		new LuaField("delay", get_delay, set_delay),
		new LuaField("prefab_name", get_prefab_name, set_prefab_name),
		new LuaField("inherit_rot", get_inherit_rot, set_inherit_rot),
		new LuaField("not_follow_anchor", get_not_follow_anchor, set_not_follow_anchor),
		new LuaField("ui_efx", get_ui_efx, set_ui_efx),
		new LuaField("is_hit_efx", get_is_hit_efx, set_is_hit_efx),
	};

	/// <summary>
	/// Pushed unchanged by GetClassType.
	/// </summary>
	static Type classType = typeof(CSCBuffCEfxDesc);

	public static void Register(IntPtr L) {
		// typeof(object) is passed as the base type of the registered class.
		LuaScriptMgr.RegisterLib(L, "CSCBuffCEfxDesc", typeof(CSCBuffCEfxDesc), _regs, _fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCSCBuffCEfxDesc(IntPtr L) {
		// lua_gettop counts the arguments Lua passed. Only a bare New() is accepted, so New(1)
		// takes the error branch.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0) {
			CSCBuffCEfxDesc obj = new CSCBuffCEfxDesc();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		} else {
			// luaL_error raises a Lua error. The return 0 only satisfies the C# compiler.
			LuaDLL.luaL_error(L, "invalid arguments to method: CSCBuffCEfxDesc.New");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_anchor(IntPtr L) {
		// The cast throws InvalidCastException if slot 1 wraps an object of another type. A nil or
		// unmatched value arrives as null.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffCEfxDesc obj = (CSCBuffCEfxDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			// A plain Lua table in slot 1 gets an unknown-member error, and any other non-object
			// value gets a nil-index error. Since luaL_error does not return, the field read below
			// is reached only with a real object.
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name anchor");
			} else {
				LuaDLL.luaL_error(L, "attempt to index anchor on a nil value");
			}
		}

		// Pushes the field's current value as the single result, matching return 1.
		LuaScriptMgr.Push(L, obj.anchor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_delay(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffCEfxDesc obj = (CSCBuffCEfxDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name delay");
			} else {
				LuaDLL.luaL_error(L, "attempt to index delay on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.delay);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_prefab_name(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffCEfxDesc obj = (CSCBuffCEfxDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name prefab_name");
			} else {
				LuaDLL.luaL_error(L, "attempt to index prefab_name on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.prefab_name);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_inherit_rot(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffCEfxDesc obj = (CSCBuffCEfxDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name inherit_rot");
			} else {
				LuaDLL.luaL_error(L, "attempt to index inherit_rot on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.inherit_rot);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_not_follow_anchor(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffCEfxDesc obj = (CSCBuffCEfxDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name not_follow_anchor");
			} else {
				LuaDLL.luaL_error(L, "attempt to index not_follow_anchor on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.not_follow_anchor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ui_efx(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffCEfxDesc obj = (CSCBuffCEfxDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name ui_efx");
			} else {
				LuaDLL.luaL_error(L, "attempt to index ui_efx on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ui_efx);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_is_hit_efx(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffCEfxDesc obj = (CSCBuffCEfxDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name is_hit_efx");
			} else {
				LuaDLL.luaL_error(L, "attempt to index is_hit_efx on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.is_hit_efx);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_anchor(IntPtr L) {
		// Setters follow the __newindex layout: slot 1 holds the object, slot 2 the key and slot 3
		// the value. The key is not read because each setter serves exactly one field.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffCEfxDesc obj = (CSCBuffCEfxDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name anchor");
			} else {
				LuaDLL.luaL_error(L, "attempt to index anchor on a nil value");
			}
		}

		// The string in slot 3 is stored as given, with no check on its content.
		obj.anchor = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_delay(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffCEfxDesc obj = (CSCBuffCEfxDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name delay");
			} else {
				LuaDLL.luaL_error(L, "attempt to index delay on a nil value");
			}
		}

		// GetNumber yields a double that is narrowed to float, so for example 0.1 is stored as the
		// nearest float value.
		obj.delay = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_prefab_name(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffCEfxDesc obj = (CSCBuffCEfxDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name prefab_name");
			} else {
				LuaDLL.luaL_error(L, "attempt to index prefab_name on a nil value");
			}
		}

		obj.prefab_name = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_inherit_rot(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffCEfxDesc obj = (CSCBuffCEfxDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name inherit_rot");
			} else {
				LuaDLL.luaL_error(L, "attempt to index inherit_rot on a nil value");
			}
		}

		// The (int) cast truncates toward zero, so 2.9 becomes 2 and -2.9 becomes -2. Lua can
		// still pass any number, so non-integers are silently cut.
		obj.inherit_rot = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_not_follow_anchor(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffCEfxDesc obj = (CSCBuffCEfxDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name not_follow_anchor");
			} else {
				LuaDLL.luaL_error(L, "attempt to index not_follow_anchor on a nil value");
			}
		}

		// Same truncating conversion as inherit_rot. Callers that treat this as a flag should pass
		// whole numbers.
		obj.not_follow_anchor = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ui_efx(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffCEfxDesc obj = (CSCBuffCEfxDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name ui_efx");
			} else {
				LuaDLL.luaL_error(L, "attempt to index ui_efx on a nil value");
			}
		}

		// Truncated to int like the other integer fields, so 0.5 is stored as 0.
		obj.ui_efx = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_is_hit_efx(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffCEfxDesc obj = (CSCBuffCEfxDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name is_hit_efx");
			} else {
				LuaDLL.luaL_error(L, "attempt to index is_hit_efx on a nil value");
			}
		}

		// Truncated to int. A Lua boolean is not converted here, so scripts must pass a number.
		obj.is_hit_efx = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
