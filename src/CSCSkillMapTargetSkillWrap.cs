/*
 * Exposes CSCSkillMapTargetSkill to Lua. Register builds a method table for construction and type
 * lookup, plus a field table that pairs each of four int members with a getter and a setter
 * callback. It passes both tables to LuaScriptMgr.RegisterLib under the name
 * CSCSkillMapTargetSkill. Every field callback takes the target object from stack slot 1. Getters
 * push the member and return 1 result; setters read the new value from slot 3 and return 0
 * results.
 */
using System;
using LuaInterface;

public class CSCSkillMapTargetSkillWrap
{
	public static void Register(System.IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCSCSkillMapTargetSkill),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each field name here is the key Lua code uses; get and set for one name must touch the
		// same member of the object.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("type", get_type, set_type),
			new LuaField("target_skill", get_target_skill, set_target_skill),
			new LuaField("param1", get_param1, set_param1),
			new LuaField("param2", get_param2, set_param2),
		};

		// System.Object is passed as the registered base type.
		LuaScriptMgr.RegisterLib(L, "CSCSkillMapTargetSkill", typeof(CSCSkillMapTargetSkill), methods, fields, typeof(System.Object));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateCSCSkillMapTargetSkill(IntPtr L)
	{
		// The argument count decides the outcome: New() gives count 0 and pushes one new object,
		// while New(5) gives count 1 and raises the error below.
		int count = LuaInterface.LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			CSCSkillMapTargetSkill obj = new CSCSkillMapTargetSkill();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error and does not return normally, so the return 0 after it
			// is not reached.
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: CSCSkillMapTargetSkill.New");
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// classType is a static field initialized with the class, so it is set before any callback
		// can run.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// A null reference casts to null, while a non-null object of another type would make this
		// cast throw InvalidCastException.
		CSCSkillMapTargetSkill obj = (CSCSkillMapTargetSkill)o;

		// A null object means slot 1 held no wrapped instance; a table gets the unknown-member
		// message and anything else the nil-index message, and since luaL_error does not return,
		// the obj.type read is never reached with null.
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

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_target_skill(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillMapTargetSkill obj = (CSCSkillMapTargetSkill)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target_skill");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target_skill on a nil value");
			}
		}

		// Like the other getters, this leaves exactly one value on the stack to match the returned
		// count.
		LuaScriptMgr.Push(L, obj.target_skill);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_param1(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillMapTargetSkill obj = (CSCSkillMapTargetSkill)o;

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

		// Pushes param1 as a number.
		LuaScriptMgr.Push(L, obj.param1);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_param2(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillMapTargetSkill obj = (CSCSkillMapTargetSkill)o;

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

		// Pushes param2 as a number.
		LuaScriptMgr.Push(L, obj.param2);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillMapTargetSkill obj = (CSCSkillMapTargetSkill)o;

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

		// The value comes from slot 3 and slot 2 is left unread; the double is cast to int, which
		// truncates toward zero, so 2.9 stores 2 and -2.9 stores -2.
		obj.type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_target_skill(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillMapTargetSkill obj = (CSCSkillMapTargetSkill)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target_skill");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target_skill on a nil value");
			}
		}

		// Same slot and truncation rule as set_type, applied to target_skill.
		obj.target_skill = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_param1(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillMapTargetSkill obj = (CSCSkillMapTargetSkill)o;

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

		// Same slot and truncation rule, applied to param1.
		obj.param1 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_param2(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillMapTargetSkill obj = (CSCSkillMapTargetSkill)o;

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

		// Same slot and truncation rule, applied to param2; returning 0 pushes no result.
		obj.param2 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// GetClassType is the only reader of this field.
	/// </summary>
	static Type classType = typeof(CSCSkillMapTargetSkill);
}
