/*
 * Makes CSCExtEfxOne constructible and editable from Lua. Register installs a library holding New,
 * GetClassType and five fields: four strings and the integer is_curve, each with a getter and a
 * setter callback. Every callback takes the object from stack slot 1. If it cannot resolve one, it
 * raises a Lua error that names the field and tells a table apart from other values. Getters push
 * the field value and return 1, while setters take the value from slot 3, store it and return 0,
 * so Lua gets no result from an assignment.
 */
using System;
using LuaInterface;

public class CSCExtEfxOneWrap
{
	private static Type classType = typeof(CSCExtEfxOne);

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] a = new LuaInterface.LuaMethod[2]
		{
			new LuaInterface.LuaMethod("New", _CreateCSCExtEfxOne),
			new LuaInterface.LuaMethod("GetClassType", GetClassType)
		};
		// Each getter and setter repeats its field name inside its own error messages rather than
		// deriving it from this table, so renaming an entry here means editing those strings too.
		LuaField[] b = new LuaInterface.LuaField[5]
		{
			new LuaInterface.LuaField("bullet_efx", _get_bullet_efx, _set_bullet_efx),
			new LuaInterface.LuaField("atk_efx", _get_atk_efx, _set_atk_efx),
			new LuaInterface.LuaField("hit_efx", _get_hit_efx, _set_hit_efx),
			new LuaInterface.LuaField("anchor", _get_anchor, _set_anchor),
			new LuaInterface.LuaField("is_curve", _get_is_curve, _set_is_curve)
		};
		LuaScriptMgr.RegisterLib(L, "CSCExtEfxOne", typeof(CSCExtEfxOne), a, b, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCSCExtEfxOne(IntPtr L)
	{
		// lua_gettop gives the argument count, and zero is the only count accepted.
		int num = LuaDLL.lua_gettop_32(L);
		CSCExtEfxOne obj;
		if (num == 0)
		{
			obj = new CSCExtEfxOne();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		// The error text names the method as scripts call it, CSCExtEfxOne.New.
		LuaDLL.luaL_error(L, "invalid arguments to method: CSCExtEfxOne.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _get_bullet_efx(IntPtr L)
	{
		CSCExtEfxOne _this = (CSCExtEfxOne)LuaScriptMgr.GetLuaObject(L, 1);
		// This guard is shared by every accessor: a table in slot 1 means the key is not a known
		// member, and any other unresolved value is reported as indexing nil.
		if (_this == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bullet_efx");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bullet_efx on a nil value");
			}
		}
		LuaScriptMgr.Push(L, _this.bullet_efx);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _get_atk_efx(IntPtr L)
	{
		CSCExtEfxOne _this = (CSCExtEfxOne)LuaScriptMgr.GetLuaObject(L, 1);
		if (_this == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name atk_efx");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index atk_efx on a nil value");
			}
		}
		LuaScriptMgr.Push(L, _this.atk_efx);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _get_hit_efx(IntPtr L)
	{
		CSCExtEfxOne _this = (CSCExtEfxOne)LuaScriptMgr.GetLuaObject(L, 1);
		if (_this == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hit_efx");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hit_efx on a nil value");
			}
		}
		LuaScriptMgr.Push(L, _this.hit_efx);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _get_anchor(IntPtr L)
	{
		CSCExtEfxOne _this = (CSCExtEfxOne)LuaScriptMgr.GetLuaObject(L, 1);
		if (_this == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name anchor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index anchor on a nil value");
			}
		}
		LuaScriptMgr.Push(L, _this.anchor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _get_is_curve(IntPtr L)
	{
		CSCExtEfxOne _this = (CSCExtEfxOne)LuaScriptMgr.GetLuaObject(L, 1);
		if (_this == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name is_curve");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index is_curve on a nil value");
			}
		}
		// is_curve is stored as an int, not a bool, so this getter pushes that int.
		LuaScriptMgr.Push(L, _this.is_curve);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _set_bullet_efx(IntPtr L)
	{
		CSCExtEfxOne _this = (CSCExtEfxOne)LuaScriptMgr.GetLuaObject(L, 1);
		if (_this == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bullet_efx");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bullet_efx on a nil value");
			}
		}
		// Setting bullet_efx replaces the stored string with whatever GetString reads from slot 3.
		_this.bullet_efx = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _set_atk_efx(IntPtr L)
	{
		CSCExtEfxOne _this = (CSCExtEfxOne)LuaScriptMgr.GetLuaObject(L, 1);
		if (_this == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name atk_efx");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index atk_efx on a nil value");
			}
		}
		_this.atk_efx = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _set_hit_efx(IntPtr L)
	{
		CSCExtEfxOne _this = (CSCExtEfxOne)LuaScriptMgr.GetLuaObject(L, 1);
		if (_this == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hit_efx");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hit_efx on a nil value");
			}
		}
		_this.hit_efx = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _set_anchor(IntPtr L)
	{
		CSCExtEfxOne _this = (CSCExtEfxOne)LuaScriptMgr.GetLuaObject(L, 1);
		if (_this == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name anchor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index anchor on a nil value");
			}
		}
		// anchor is a string field like the efx fields and is set the same way.
		_this.anchor = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _set_is_curve(IntPtr L)
	{
		CSCExtEfxOne _this = (CSCExtEfxOne)LuaScriptMgr.GetLuaObject(L, 1);
		if (_this == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name is_curve");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index is_curve on a nil value");
			}
		}
		// Number-to-int cast: setting is_curve to 1.5 stores 1 and 0.9 stores 0, since the
		// fraction is dropped.
		_this.is_curve = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Returns the same cached Type on every call, giving scripts the CSCExtEfxOne Type object.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
