/*
 * Exposes WELRODEX.CSSpellfield to Lua through an eight-argument constructor, three instance
 * methods and seven fields readable and writable through getter and setter callbacks. Register
 * pairs each Lua-side name with its callback and registers the type with CSBattleObj as the final
 * type argument. Getters read the object at stack index 1 and push one field value. Setters read
 * the object at index 1 and the new value at index 3, the value slot in Lua's (object, key, value)
 * assignment order. Every getter and setter raises a Lua error when index 1 does not resolve to a
 * spell field.
 */
using System;


using System.Collections.Generic;

using LuaInterface;



public class WELRODEX_CSSpellfieldWrap

{

	/// <summary>
	/// Does nothing, since all behaviour lives in static callbacks.
	/// </summary>
	public WELRODEX_CSSpellfieldWrap()

	{

	}



	public static void Register(IntPtr L)

	{

		// Method names as scripts see them; New and GetClassType do not read a self object from
		// the stack.
		LuaMethod[] array = new LuaMethod[]

		{

			new LuaMethod("Clear", WELRODEX_CSSpellfieldWrap.Clear),

			new LuaMethod("SetID", WELRODEX_CSSpellfieldWrap.SetID),

			new LuaMethod("OnUpdate", WELRODEX_CSSpellfieldWrap.OnUpdate),

			new LuaMethod("New", WELRODEX_CSSpellfieldWrap._CreateWELRODEX_CSSpellfield),

			new LuaMethod("GetClassType", WELRODEX_CSSpellfieldWrap.GetClassType)

		};

		// Each entry pairs one getter with one setter, so every listed field is both readable and
		// writable from Lua; TeamIdx is capitalised unlike the rest and must be written that way
		// in scripts.
		LuaField[] array2 = new LuaField[]

		{

			new LuaField("isActive", WELRODEX_CSSpellfieldWrap.get_isActive, WELRODEX_CSSpellfieldWrap.set_isActive),

			new LuaField("TeamIdx", WELRODEX_CSSpellfieldWrap.get_TeamIdx, WELRODEX_CSSpellfieldWrap.set_TeamIdx),

			new LuaField("buffToBeAdd", WELRODEX_CSSpellfieldWrap.get_buffToBeAdd, WELRODEX_CSSpellfieldWrap.set_buffToBeAdd),

			new LuaField("owner", WELRODEX_CSSpellfieldWrap.get_owner, WELRODEX_CSSpellfieldWrap.set_owner),

			new LuaField("id", WELRODEX_CSSpellfieldWrap.get_id, WELRODEX_CSSpellfieldWrap.set_id),

			new LuaField("mainBuffID", WELRODEX_CSSpellfieldWrap.get_mainBuffID, WELRODEX_CSSpellfieldWrap.set_mainBuffID),

			new LuaField("skillID", WELRODEX_CSSpellfieldWrap.get_skillID, WELRODEX_CSSpellfieldWrap.set_skillID)

		};

		// Unlike the manager's registration, the last type argument here is CSBattleObj rather
		// than object.
		LuaScriptMgr.RegisterLib(L, "WELRODEX.CSSpellfield", typeof(WELRODEX.CSSpellfield), array, array2, typeof(WELRODEX.CSBattleObj));

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	private static int _CreateWELRODEX_CSSpellfield(IntPtr L)

	{

		int num = LuaDLL.lua_gettop_32(L);

		// New needs exactly eight arguments in this order: owner, position, team index, skill
		// position, skill radius, skill id, spell life and buff id. Any other count reaches the
		// error below.
		if (num == 8)

		{

			WELRODEX.CSBattleUnit _owner = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObject(L, 1, typeof(WELRODEX.CSBattleUnit));

			WELRODEX.CSPoint2D _position = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 2, typeof(WELRODEX.CSPoint2D));

			// Lua numbers arrive as doubles, and the int casts truncate toward zero, so a team
			// index of 1.9 becomes 1 and -1.9 becomes -1.
			int _teamIdx = (int)LuaScriptMgr.GetNumber(L, 3);

			WELRODEX.CSPoint2D _skillPos = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 4, typeof(WELRODEX.CSPoint2D));

			// The radius stays a double, unlike the other numeric arguments.
			double _skillRadi = LuaScriptMgr.GetNumber(L, 5);

			int _skillID = (int)LuaScriptMgr.GetNumber(L, 6);

			int _spellLife = (int)LuaScriptMgr.GetNumber(L, 7);

			int _buffID = (int)LuaScriptMgr.GetNumber(L, 8);

			WELRODEX.CSSpellfield csspellfield = new WELRODEX.CSSpellfield(_owner, _position, _teamIdx, _skillPos, _skillRadi, _skillID, _spellLife, _buffID);

			// One result is pushed, the newly built spell field.
			LuaScriptMgr.PushObject(L, csspellfield);

			return 1;

		}

		LuaDLL.luaL_error(L, "invalid arguments to method: WELRODEX.CSSpellfield.New");

		return 0;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	private static int GetClassType(IntPtr L)

	{

		// Pushes the cached Type, not an instance.
		LuaScriptMgr.Push(L, WELRODEX_CSSpellfieldWrap.classType);

		return 1;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	private static int get_isActive(IntPtr L)

	{

		// GetLuaObject resolves index 1 to its .NET object, and a null result casts to null and
		// enters the error branch.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);

		WELRODEX.CSSpellfield csspellfield = (WELRODEX.CSSpellfield)luaObject;

		if (csspellfield == null)

		{

			// A table at index 1 is reported as an unknown member, while any other type, such as
			// nil, is reported as indexing a nil value.
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)

			{

				LuaDLL.luaL_error(L, "unknown member name isActive");

			}

			else

			{

				LuaDLL.luaL_error(L, "attempt to index isActive on a nil value");

			}

		}

		// luaL_error raises a Lua error, so this push runs only when a spell field was found.
		LuaScriptMgr.Push(L, csspellfield.isActive);

		return 1;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	private static int get_TeamIdx(IntPtr L)

	{

		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);

		WELRODEX.CSSpellfield csspellfield = (WELRODEX.CSSpellfield)luaObject;

		if (csspellfield == null)

		{

			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)

			{

				LuaDLL.luaL_error(L, "unknown member name TeamIdx");

			}

			else

			{

				LuaDLL.luaL_error(L, "attempt to index TeamIdx on a nil value");

			}

		}

		LuaScriptMgr.Push(L, csspellfield.TeamIdx);

		return 1;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	private static int get_buffToBeAdd(IntPtr L)

	{

		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);

		WELRODEX.CSSpellfield csspellfield = (WELRODEX.CSSpellfield)luaObject;

		if (csspellfield == null)

		{

			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)

			{

				LuaDLL.luaL_error(L, "unknown member name buffToBeAdd");

			}

			else

			{

				LuaDLL.luaL_error(L, "attempt to index buffToBeAdd on a nil value");

			}

		}

		// buffToBeAdd is a reference object and goes through PushObject, unlike the number and
		// boolean fields pushed with Push.
		LuaScriptMgr.PushObject(L, csspellfield.buffToBeAdd);

		return 1;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	private static int get_owner(IntPtr L)

	{

		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);

		WELRODEX.CSSpellfield csspellfield = (WELRODEX.CSSpellfield)luaObject;

		if (csspellfield == null)

		{

			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)

			{

				LuaDLL.luaL_error(L, "unknown member name owner");

			}

			else

			{

				LuaDLL.luaL_error(L, "attempt to index owner on a nil value");

			}

		}

		// owner is a CSBattleUnit object, so it is also pushed with PushObject.
		LuaScriptMgr.PushObject(L, csspellfield.owner);

		return 1;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	private static int get_id(IntPtr L)

	{

		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);

		WELRODEX.CSSpellfield csspellfield = (WELRODEX.CSSpellfield)luaObject;

		if (csspellfield == null)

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

		// id is pushed as a number and reads whatever the id field holds, whether set through
		// SetID, set_id or the object itself.
		LuaScriptMgr.Push(L, csspellfield.id);

		return 1;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	private static int get_mainBuffID(IntPtr L)

	{

		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);

		WELRODEX.CSSpellfield csspellfield = (WELRODEX.CSSpellfield)luaObject;

		if (csspellfield == null)

		{

			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)

			{

				LuaDLL.luaL_error(L, "unknown member name mainBuffID");

			}

			else

			{

				LuaDLL.luaL_error(L, "attempt to index mainBuffID on a nil value");

			}

		}

		LuaScriptMgr.Push(L, csspellfield.mainBuffID);

		return 1;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	private static int get_skillID(IntPtr L)

	{

		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);

		WELRODEX.CSSpellfield csspellfield = (WELRODEX.CSSpellfield)luaObject;

		if (csspellfield == null)

		{

			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)

			{

				LuaDLL.luaL_error(L, "unknown member name skillID");

			}

			else

			{

				LuaDLL.luaL_error(L, "attempt to index skillID on a nil value");

			}

		}

		// Like the other value getters, exactly one result is pushed.
		LuaScriptMgr.Push(L, csspellfield.skillID);

		return 1;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	private static int set_isActive(IntPtr L)

	{

		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);

		WELRODEX.CSSpellfield csspellfield = (WELRODEX.CSSpellfield)luaObject;

		if (csspellfield == null)

		{

			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)

			{

				LuaDLL.luaL_error(L, "unknown member name isActive");

			}

			else

			{

				LuaDLL.luaL_error(L, "attempt to index isActive on a nil value");

			}

		}

		// Index 3 holds the assigned value and the key at index 2 is not read; GetBoolean turns
		// the value into a bool.
		csspellfield.isActive = LuaScriptMgr.GetBoolean(L, 3);

		return 0;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	private static int set_TeamIdx(IntPtr L)

	{

		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);

		WELRODEX.CSSpellfield csspellfield = (WELRODEX.CSSpellfield)luaObject;

		if (csspellfield == null)

		{

			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)

			{

				LuaDLL.luaL_error(L, "unknown member name TeamIdx");

			}

			else

			{

				LuaDLL.luaL_error(L, "attempt to index TeamIdx on a nil value");

			}

		}

		// Truncates like the constructor, so assigning 2.5 stores 2.
		csspellfield.TeamIdx = (int)LuaScriptMgr.GetNumber(L, 3);

		return 0;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	private static int set_buffToBeAdd(IntPtr L)

	{

		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);

		WELRODEX.CSSpellfield csspellfield = (WELRODEX.CSSpellfield)luaObject;

		if (csspellfield == null)

		{

			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)

			{

				LuaDLL.luaL_error(L, "unknown member name buffToBeAdd");

			}

			else

			{

				LuaDLL.luaL_error(L, "attempt to index buffToBeAdd on a nil value");

			}

		}

		// The assigned value is fetched as a List<int> object and replaces the field's list
		// reference.
		csspellfield.buffToBeAdd = (List<int>)LuaScriptMgr.GetNetObject(L, 3, typeof(List<int>));

		return 0;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	private static int set_owner(IntPtr L)

	{

		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);

		WELRODEX.CSSpellfield csspellfield = (WELRODEX.CSSpellfield)luaObject;

		if (csspellfield == null)

		{

			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)

			{

				LuaDLL.luaL_error(L, "unknown member name owner");

			}

			else

			{

				LuaDLL.luaL_error(L, "attempt to index owner on a nil value");

			}

		}

		// The assigned value is fetched as a CSBattleUnit and replaces the current owner.
		csspellfield.owner = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.CSBattleUnit));

		return 0;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	private static int set_id(IntPtr L)

	{

		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);

		WELRODEX.CSSpellfield csspellfield = (WELRODEX.CSSpellfield)luaObject;

		if (csspellfield == null)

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

		// Writes the id field directly, separately from the SetID method below; 7.9 stores 7.
		csspellfield.id = (int)LuaScriptMgr.GetNumber(L, 3);

		return 0;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	private static int set_mainBuffID(IntPtr L)

	{

		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);

		WELRODEX.CSSpellfield csspellfield = (WELRODEX.CSSpellfield)luaObject;

		if (csspellfield == null)

		{

			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)

			{

				LuaDLL.luaL_error(L, "unknown member name mainBuffID");

			}

			else

			{

				LuaDLL.luaL_error(L, "attempt to index mainBuffID on a nil value");

			}

		}

		// Same truncating int conversion as the other numeric setters.
		csspellfield.mainBuffID = (int)LuaScriptMgr.GetNumber(L, 3);

		return 0;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	private static int set_skillID(IntPtr L)

	{

		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);

		WELRODEX.CSSpellfield csspellfield = (WELRODEX.CSSpellfield)luaObject;

		if (csspellfield == null)

		{

			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);

			if (luaTypes == LuaTypes.LUA_TTABLE)

			{

				LuaDLL.luaL_error(L, "unknown member name skillID");

			}

			else

			{

				LuaDLL.luaL_error(L, "attempt to index skillID on a nil value");

			}

		}

		// Setters return 0 because an assignment produces no Lua result.
		csspellfield.skillID = (int)LuaScriptMgr.GetNumber(L, 3);

		return 0;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	private static int Clear(IntPtr L)

	{

		// Takes only self, so any extra argument fails the count check.
		LuaScriptMgr.CheckArgsCount(L, 1);

		WELRODEX.CSSpellfield csspellfield = (WELRODEX.CSSpellfield)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSpellfield");

		csspellfield.Clear();

		return 0;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	private static int SetID(IntPtr L)

	{

		LuaScriptMgr.CheckArgsCount(L, 2);

		WELRODEX.CSSpellfield csspellfield = (WELRODEX.CSSpellfield)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSpellfield");

		// The id is truncated to int before SetID receives it, so 4.6 passes 4.
		int _id = (int)LuaScriptMgr.GetNumber(L, 2);

		csspellfield.SetID(_id);

		return 0;

	}



	[MonoPInvokeCallback(typeof(LuaCSFunction))]

	private static int OnUpdate(IntPtr L)

	{

		LuaScriptMgr.CheckArgsCount(L, 2);

		WELRODEX.CSSpellfield csspellfield = (WELRODEX.CSSpellfield)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSpellfield");

		// The time value is passed to OnUpdate as a double without conversion, and nothing is
		// returned to Lua.
		double _updateTime = LuaScriptMgr.GetNumber(L, 2);

		csspellfield.OnUpdate(_updateTime);

		return 0;

	}



	/// <summary>
	/// Cached Type handed out by GetClassType.
	/// </summary>
	private static Type classType = typeof(WELRODEX.CSSpellfield);

}
