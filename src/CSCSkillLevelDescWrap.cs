/*
 * Gives Lua scripts access to CSCSkillLevelDesc: New builds an instance, GetClassType returns its
 * System.Type, and the id, level and skill_id fields are each read and written through a
 * getter/setter pair. Register has to be called on a Lua state first; it passes both tables to
 * LuaScriptMgr.RegisterLib. All six accessors resolve the instance from stack slot 1 and raise a
 * Lua error naming the field when it cannot be resolved. Setters take their value from slot 3 and
 * convert it to int.
 */
using LuaInterface;
using System;

public class CSCSkillLevelDescWrap
{
	public CSCSkillLevelDescWrap()
	{
	}

	/// <summary>
	/// The three LuaField entries map each Lua member name to the callbacks used for reading and
	/// for assignment.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] array = new LuaMethod[]
		{
			new LuaMethod("New", new LuaCSFunction(CSCSkillLevelDescWrap._CreateCSCSkillLevelDesc)),
			new LuaMethod("GetClassType", new LuaCSFunction(CSCSkillLevelDescWrap.GetClassType))
		};
		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", new LuaCSFunction(CSCSkillLevelDescWrap.get_id), new LuaCSFunction(CSCSkillLevelDescWrap.set_id)),
			new LuaField("level", new LuaCSFunction(CSCSkillLevelDescWrap.get_level), new LuaCSFunction(CSCSkillLevelDescWrap.set_level)),
			new LuaField("skill_id", new LuaCSFunction(CSCSkillLevelDescWrap.get_skill_id), new LuaCSFunction(CSCSkillLevelDescWrap.set_skill_id))
		};
		// Registered as "CSCSkillLevelDesc" with object as the base type.
		LuaScriptMgr.RegisterLib(L, "CSCSkillLevelDesc", typeof(CSCSkillLevelDesc), array, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCSCSkillLevelDesc(IntPtr L)
	{
		// New takes no arguments; any argument leads to the "invalid arguments" error instead of
		// an instance.
		int num = LuaDLL.lua_gettop_32(L);
		int result;
		if (num == 0)
		{
			CSCSkillLevelDesc obj = new CSCSkillLevelDesc();
			LuaScriptMgr.PushObject(L, obj);
			result = 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: CSCSkillLevelDesc.New");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, CSCSkillLevelDescWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_id(IntPtr L)
	{
		// Slot 1 is the indexed value; a null after the cast means it does not map to a
		// CSCSkillLevelDesc.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillLevelDesc cSCSkillLevelDesc = (CSCSkillLevelDesc)luaObject;
		if (cSCSkillLevelDesc == null)
		{
			// Distinguishes an unknown member on a table from indexing a non-table value such as
			// nil.
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}
		LuaScriptMgr.Push(L, cSCSkillLevelDesc.id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_level(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillLevelDesc cSCSkillLevelDesc = (CSCSkillLevelDesc)luaObject;
		if (cSCSkillLevelDesc == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name level");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index level on a nil value");
			}
		}
		// Returns 1 because exactly one value, the level, is left on the stack for Lua.
		LuaScriptMgr.Push(L, cSCSkillLevelDesc.level);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_skill_id(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillLevelDesc cSCSkillLevelDesc = (CSCSkillLevelDesc)luaObject;
		if (cSCSkillLevelDesc == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skill_id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skill_id on a nil value");
			}
		}
		LuaScriptMgr.Push(L, cSCSkillLevelDesc.skill_id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillLevelDesc cSCSkillLevelDesc = (CSCSkillLevelDesc)luaObject;
		if (cSCSkillLevelDesc == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}
		// Slot 2 holds the member key, so the value is in slot 3. The int cast drops the fraction,
		// so 12.6 is stored as 12.
		cSCSkillLevelDesc.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_level(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillLevelDesc cSCSkillLevelDesc = (CSCSkillLevelDesc)luaObject;
		if (cSCSkillLevelDesc == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name level");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index level on a nil value");
			}
		}
		// Returns 0 because an assignment yields no values to Lua.
		cSCSkillLevelDesc.level = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_skill_id(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillLevelDesc cSCSkillLevelDesc = (CSCSkillLevelDesc)luaObject;
		if (cSCSkillLevelDesc == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skill_id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skill_id on a nil value");
			}
		}
		// Truncates like id, so -1.5 becomes -1.
		cSCSkillLevelDesc.skill_id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// The type handed back by GetClassType.
	/// </summary>
	private static Type classType = typeof(CSCSkillLevelDesc);
}
