/*
 * Exposes CSCBornAttr to Lua: Register hands a constructor, a type query and getter/setter pairs
 * for five members to LuaScriptMgr.RegisterLib under the name CSCBornAttr. Each callback follows
 * the Lua C-function convention, reading arguments from the stack of state L and returning how
 * many results it pushed. Every getter and setter follows one pattern: fetch the wrapped instance
 * from stack slot 1, raise a Lua error if it is missing, then read or write one member.
 */
using System;
using LuaInterface;

public class CSCBornAttrWrap
{
	public static void Register(IntPtr L)
	{
		// Functions visible from Lua on the CSCBornAttr table; New builds an instance and
		// GetClassType returns the shared classType field.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCSCBornAttr),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry binds a Lua member name to its getter and setter; changing a string here
		// changes the name scripts use without touching the C# member.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("hp", get_hp, set_hp),
			new LuaField("atk", get_atk, set_atk),
			new LuaField("hp_kind", get_hp_kind, set_hp_kind),
			new LuaField("atk_kind", get_atk_kind, set_atk_kind),
			new LuaField("spd", get_spd, set_spd),
		};

		LuaScriptMgr.RegisterLib(L, "CSCBornAttr", typeof(CSCBornAttr), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCSCBornAttr(IntPtr L)
	{
		int count = LuaDLL.lua_gettop_32(L);

		// New accepts no arguments: a call written CSCBornAttr:New() passes the table itself, so
		// count is 1 and the error branch runs.
		if (count == 0)
		{
			CSCBornAttr obj = new CSCBornAttr();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: CSCBornAttr.New");
			return 0;
		}		
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// classType is a static field set once, so every call pushes the same Type object.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_hp(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// This is a plain reference cast: null falls through to the check below, while a non-null
		// object of another type throws InvalidCastException instead.
		CSCBornAttr obj = (CSCBornAttr)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			// A table in slot 1 gets the unknown-member message; any other kind of value, such as
			// nil, gets the nil-index message.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hp on a nil value");
			}
		}

		// Returns 1 because exactly one value, the member, is pushed.
		LuaScriptMgr.Push(L, obj.hp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_atk(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBornAttr obj = (CSCBornAttr)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name atk");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index atk on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.atk);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_hp_kind(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBornAttr obj = (CSCBornAttr)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hp_kind");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hp_kind on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.hp_kind);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_atk_kind(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBornAttr obj = (CSCBornAttr)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name atk_kind");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index atk_kind on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.atk_kind);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_spd(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBornAttr obj = (CSCBornAttr)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name spd");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index spd on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.spd);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_hp(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBornAttr obj = (CSCBornAttr)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hp on a nil value");
			}
		}

		// The new value is read from slot 3, after the object in slot 1 and the key in slot 2; the
		// Lua double is truncated toward zero, so 7.9 stores 7 and -7.9 stores -7.
		obj.hp = (int)LuaScriptMgr.GetNumber(L, 3);
		// Setters push nothing, so they report 0 results.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_atk(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBornAttr obj = (CSCBornAttr)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name atk");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index atk on a nil value");
			}
		}

		obj.atk = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_hp_kind(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBornAttr obj = (CSCBornAttr)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hp_kind");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hp_kind on a nil value");
			}
		}

		obj.hp_kind = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_atk_kind(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBornAttr obj = (CSCBornAttr)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name atk_kind");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index atk_kind on a nil value");
			}
		}

		obj.atk_kind = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_spd(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBornAttr obj = (CSCBornAttr)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name spd");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index spd on a nil value");
			}
		}

		obj.spd = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Set when the class is first used; read only by GetClassType.
	/// </summary>
	static Type classType = typeof(CSCBornAttr);
}
