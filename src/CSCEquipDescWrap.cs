/*
 * Binds CSCEquipDesc for Lua scripts. Register publishes a library with a no-argument constructor,
 * a type query and four fields, two integer and two string, each backed by its own getter and
 * setter callback. Each callback resolves the target from stack slot 1 and raises a Lua error
 * naming the field when that fails. Getters push the field and report one result; setters read
 * slot 3 and report none. The id and weapon_type setters convert through GetNumber and an int
 * cast, and the path setters through GetString.
 */
using System;
using LuaInterface;

public class CSCEquipDescWrap
{
	private static Type classType = typeof(CSCEquipDesc);

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] a = new LuaInterface.LuaMethod[2]
		{
			new LuaInterface.LuaMethod("New", _CreateCSCEquipDesc),
			new LuaInterface.LuaMethod("GetClassType", GetClassType)
		};
		// These strings are the names scripts use to index an instance, so renaming one changes
		// the field as Lua sees it.
		LuaField[] b = new LuaInterface.LuaField[4]
		{
			new LuaInterface.LuaField("id", _get_id, _set_id),
			new LuaInterface.LuaField("prefab_path", _get_prefab_path, _set_prefab_path),
			new LuaInterface.LuaField("prefab2_path", _get_prefab2_path, _set_prefab2_path),
			new LuaInterface.LuaField("weapon_type", _get_weapon_type, _set_weapon_type)
		};
		LuaScriptMgr.RegisterLib(L, "CSCEquipDesc", typeof(CSCEquipDesc), a, b, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCSCEquipDesc(IntPtr L)
	{
		int num = LuaDLL.lua_gettop_32(L);
		CSCEquipDesc obj;
		// Arguments are rejected rather than ignored: CSCEquipDesc.New(1) reaches the error below,
		// while CSCEquipDesc.New() pushes a fresh instance.
		if (num == 0)
		{
			obj = new CSCEquipDesc();
			// PushObject hands the new instance to Lua, and the return value 1 tells Lua that one
			// result is on the stack.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: CSCEquipDesc.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _get_id(IntPtr L)
	{
		CSCEquipDesc _this = (CSCEquipDesc)LuaScriptMgr.GetLuaObject(L, 1);
		// Null here means slot 1 held no wrapped CSCEquipDesc; the type check picks which of two
		// error messages to raise.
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
	private static int _get_prefab_path(IntPtr L)
	{
		CSCEquipDesc _this = (CSCEquipDesc)LuaScriptMgr.GetLuaObject(L, 1);
		if (_this == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name prefab_path");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index prefab_path on a nil value");
			}
		}
		// The string is pushed as the object holds it, with no conversion.
		LuaScriptMgr.Push(L, _this.prefab_path);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _get_prefab2_path(IntPtr L)
	{
		CSCEquipDesc _this = (CSCEquipDesc)LuaScriptMgr.GetLuaObject(L, 1);
		if (_this == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name prefab2_path");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index prefab2_path on a nil value");
			}
		}
		LuaScriptMgr.Push(L, _this.prefab2_path);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _get_weapon_type(IntPtr L)
	{
		CSCEquipDesc _this = (CSCEquipDesc)LuaScriptMgr.GetLuaObject(L, 1);
		if (_this == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name weapon_type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index weapon_type on a nil value");
			}
		}
		LuaScriptMgr.Push(L, _this.weapon_type);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _set_id(IntPtr L)
	{
		CSCEquipDesc _this = (CSCEquipDesc)LuaScriptMgr.GetLuaObject(L, 1);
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
		// A number such as 12.9 from Lua is stored as 12, because the int cast drops the fraction.
		_this.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _set_prefab_path(IntPtr L)
	{
		CSCEquipDesc _this = (CSCEquipDesc)LuaScriptMgr.GetLuaObject(L, 1);
		if (_this == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name prefab_path");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index prefab_path on a nil value");
			}
		}
		// The path is read from slot 3 as a string, so no number conversion or truncation applies,
		// unlike the integer fields.
		_this.prefab_path = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _set_prefab2_path(IntPtr L)
	{
		CSCEquipDesc _this = (CSCEquipDesc)LuaScriptMgr.GetLuaObject(L, 1);
		if (_this == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name prefab2_path");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index prefab2_path on a nil value");
			}
		}
		_this.prefab2_path = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _set_weapon_type(IntPtr L)
	{
		CSCEquipDesc _this = (CSCEquipDesc)LuaScriptMgr.GetLuaObject(L, 1);
		if (_this == null)
		{
			if (LuaDLL.lua_type_32(L, 1) == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name weapon_type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index weapon_type on a nil value");
			}
		}
		// weapon_type goes through the same number-to-int cast as id, so a fractional value loses
		// its fraction.
		_this.weapon_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type from classType, so the script receives the Type of CSCEquipDesc.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
