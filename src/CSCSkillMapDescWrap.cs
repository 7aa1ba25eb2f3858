/*
 * Binds CSCSkillMapDesc for Lua. Besides New and GetClassType, it exposes InitArr, which forwards
 * a length to the object's own InitArr, along with the id and target_skills fields. Register
 * passes the three methods and two fields to LuaScriptMgr.RegisterLib. Field accessors find the
 * instance in stack slot 1 and raise a Lua error when it is missing; setters read slot 3.
 * target_skills moves between Lua and C# as a whole CSCSkillMapTargetSkill array, so setting it
 * replaces the array reference instead of editing entries.
 */
using LuaInterface;
using System;

public class CSCSkillMapDescWrap
{
	public CSCSkillMapDescWrap()
	{
	}

	/// <summary>
	/// InitArr sits with New and GetClassType in the method table, so scripts call it on an
	/// instance.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] array = new LuaMethod[]
		{
			new LuaMethod("InitArr", new LuaCSFunction(CSCSkillMapDescWrap.InitArr)),
			new LuaMethod("New", new LuaCSFunction(CSCSkillMapDescWrap._CreateCSCSkillMapDesc)),
			new LuaMethod("GetClassType", new LuaCSFunction(CSCSkillMapDescWrap.GetClassType))
		};
		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", new LuaCSFunction(CSCSkillMapDescWrap.get_id), new LuaCSFunction(CSCSkillMapDescWrap.set_id)),
			new LuaField("target_skills", new LuaCSFunction(CSCSkillMapDescWrap.get_target_skills), new LuaCSFunction(CSCSkillMapDescWrap.set_target_skills))
		};
		LuaScriptMgr.RegisterLib(L, "CSCSkillMapDesc", typeof(CSCSkillMapDesc), array, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCSCSkillMapDesc(IntPtr L)
	{
		// Only a call with zero arguments creates an object; any argument raises the "invalid
		// arguments" error.
		int num = LuaDLL.lua_gettop_32(L);
		int result;
		if (num == 0)
		{
			CSCSkillMapDesc obj = new CSCSkillMapDesc();
			LuaScriptMgr.PushObject(L, obj);
			result = 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: CSCSkillMapDesc.New");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, CSCSkillMapDescWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_id(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillMapDesc cSCSkillMapDesc = (CSCSkillMapDesc)luaObject;
		if (cSCSkillMapDesc == null)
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
		LuaScriptMgr.Push(L, cSCSkillMapDesc.id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_target_skills(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillMapDesc cSCSkillMapDesc = (CSCSkillMapDesc)luaObject;
		if (cSCSkillMapDesc == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target_skills");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target_skills on a nil value");
			}
		}
		// The entire target_skills array goes to Lua as one pushed value.
		LuaScriptMgr.PushArray(L, cSCSkillMapDesc.target_skills);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillMapDesc cSCSkillMapDesc = (CSCSkillMapDesc)luaObject;
		if (cSCSkillMapDesc == null)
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
		cSCSkillMapDesc.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_target_skills(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillMapDesc cSCSkillMapDesc = (CSCSkillMapDesc)luaObject;
		if (cSCSkillMapDesc == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target_skills");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target_skills on a nil value");
			}
		}
		// Replaces the reference with the array read from slot 3.
		cSCSkillMapDesc.target_skills = LuaScriptMgr.GetArrayObject<CSCSkillMapTargetSkill>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitArr(IntPtr L)
	{
		// Requires exactly two arguments, the instance and then the length. In desc:InitArr(4),
		// Lua's colon call supplies the instance first.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Resolves slot 1 as the instance the call is made on.
		CSCSkillMapDesc cSCSkillMapDesc = (CSCSkillMapDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillMapDesc");
		// Truncated to int, so 4.8 passes 4.
		int arrLength = (int)LuaScriptMgr.GetNumber(L, 2);
		cSCSkillMapDesc.InitArr(arrLength);
		// Nothing is pushed back, so the Lua call returns no values.
		return 0;
	}

	private static Type classType = typeof(CSCSkillMapDesc);
}
