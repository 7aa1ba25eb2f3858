/*
 * Exposes CSCSkillSDesc to Lua by registering a constructor, a type query and thirty named fields.
 * Each field is paired with a static getter and setter callback. Lua code calls New with no
 * arguments to get an instance, then reads and writes fields by name, and each access lands in one
 * of the callbacks below. Each callback fetches the instance from stack slot 1 and raises a Lua
 * error when it is missing; otherwise it pushes the field or stores the number found in slot 3.
 * Setters for whole-number fields truncate the Lua number with an int cast, and the rest assign
 * GetNumber's result with no cast.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds no instance state: every member is static, and the only data are the two registration
/// arrays and the cached Type, all filled by static initialisers before any static method here
/// runs.
/// </summary>
public class CSCSkillSDescWrap
{
	/// <summary>
	/// Method table handed to RegisterLib; the string on each entry is the name Lua code calls, so
	/// changing a string changes the Lua-facing name while the C# callback stays the same.
	/// </summary>
	static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateCSCSkillSDesc),
		new LuaMethod("GetClassType", GetClassType),
	};

	/// <summary>
	/// Thirty entries, each binding one Lua field name to a getter and a setter. The name string,
	/// the two callbacks and the member-name text inside both callbacks' error messages are kept in
	/// step by hand, so renaming a field means touching all of them.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("id", get_id, set_id),
		new LuaField("cooldown", get_cooldown, set_cooldown),
		new LuaField("range", get_range, set_range),
		new LuaField("attacktime", get_attacktime, set_attacktime),
		new LuaField("trigger_event", get_trigger_event, set_trigger_event),
		new LuaField("damage_type", get_damage_type, set_damage_type),
		new LuaField("targeting_method", get_targeting_method, set_targeting_method),
		new LuaField("targeting_method_param1", get_targeting_method_param1, set_targeting_method_param1),
		new LuaField("targeting_method_param2", get_targeting_method_param2, set_targeting_method_param2),
		new LuaField("targeting_method_param3", get_targeting_method_param3, set_targeting_method_param3),
		new LuaField("target_filter", get_target_filter, set_target_filter),
		new LuaField("dmg_range_type", get_dmg_range_type, set_dmg_range_type),
		new LuaField("is_manual_skill", get_is_manual_skill, set_is_manual_skill),
		new LuaField("mp_cost", get_mp_cost, set_mp_cost),
		new LuaField("target_filter_and", get_target_filter_and, set_target_filter_and),
		new LuaField("targeting_method_param4", get_targeting_method_param4, set_targeting_method_param4),
		new LuaField("target_filter2", get_target_filter2, set_target_filter2),
		new LuaField("skilltype", get_skilltype, set_skilltype),
		new LuaField("enter_battle_cooldown", get_enter_battle_cooldown, set_enter_battle_cooldown),
		new LuaField("trigger_count_limit", get_trigger_count_limit, set_trigger_count_limit),
		new LuaField("target_reject_radius", get_target_reject_radius, set_target_reject_radius),
		new LuaField("open_with_unit_level", get_open_with_unit_level, set_open_with_unit_level),
		new LuaField("not_break_other_skill", get_not_break_other_skill, set_not_break_other_skill),
		new LuaField("calc_skill_range", get_calc_skill_range, set_calc_skill_range),
		new LuaField("combo_window_start", get_combo_window_start, set_combo_window_start),
		new LuaField("combo_window_stop", get_combo_window_stop, set_combo_window_stop),
		new LuaField("stiffness_time", get_stiffness_time, set_stiffness_time),
		new LuaField("guide_skill_break_min_time", get_guide_skill_break_min_time, set_guide_skill_break_min_time),
		new LuaField("hatrid_val_add", get_hatrid_val_add, set_hatrid_val_add),
		new LuaField("hatrid_val_callback", get_hatrid_val_callback, set_hatrid_val_callback),
	};

	/// <summary>
	/// Value pushed by GetClassType; it is the same type Register passes, though Register writes
	/// typeof again rather than reading this field.
	/// </summary>
	static Type classType = typeof(CSCSkillSDesc);

	/// <summary>
	/// Installs the library under the name CSCSkillSDesc with object as the declared base type,
	/// wiring regs and fields into it; scripts in state L can reach the callbacks below only after
	/// this has run for that state.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "CSCSkillSDesc", typeof(CSCSkillSDesc), regs, fields, typeof(object));
	}

	/// <summary>
	/// MonoPInvokeCallback marks a static method as callable from native code, which Mono
	/// ahead-of-time builds need for delegates handed to the native Lua library; every callback in
	/// this class carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCSCSkillSDesc(IntPtr L)
	{
		// lua_gettop returns how many values are on the stack, which here is the number of
		// arguments: CSCSkillSDesc.New() gives 0, CSCSkillSDesc.New(5) gives 1.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			// Uses the parameterless constructor, so a fresh instance starts with whatever field
			// values that constructor sets.
			CSCSkillSDesc obj = new CSCSkillSDesc();
			// The new instance goes onto the Lua stack, and returning 1 tells Lua that exactly one
			// result was pushed.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error and does not return, so the return below only
			// satisfies the C# signature. A colon call CSCSkillSDesc:New() also lands here,
			// because it passes the class table as an argument and makes the count 1.
			LuaDLL.luaL_error(L, "invalid arguments to method: CSCSkillSDesc.New");
			return 0;
		}
	}

	/// <summary>
	/// Push the type of CSCSkillSDesc to Lua
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Leaves one value, the Type object, on the stack for the caller.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_id(IntPtr L)
	{
		// Slot 1 holds the object being indexed; GetLuaObject maps it back to its C# instance or
		// gives null. The direct cast requires any instance found there to be a CSCSkillSDesc.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		// A null object is turned into a Lua error instead of being dereferenced, and the message
		// depends on what Lua actually passed in slot 1.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			// A table in slot 1 that maps to no instance is reported as an unknown member;
			// anything else, nil included, is reported as indexing a nil value.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}

		// luaL_error does not return, so this push only runs with a non-null obj; returning 1
		// hands one value back to the Lua expression desc.id.
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cooldown(IntPtr L)
	{
		// Same lookup as get_id; every getter and setter below starts with this slot-1 fetch and
		// cast.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cooldown");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cooldown on a nil value");
			}
		}

		// Reached from desc.cooldown; Push picks its overload from the field's declared type, so
		// Lua receives the value as stored.
		LuaScriptMgr.Push(L, obj.cooldown);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_range(IntPtr L)
	{
		// Shares get_id's null handling; only the member name in the two messages differs.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name range");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index range on a nil value");
			}
		}

		// Reached from desc.range; one value pushed, hence the return of 1.
		LuaScriptMgr.Push(L, obj.range);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_attacktime(IntPtr L)
	{
		// Slot 1 only: the key the script used is not read, because each field name has its own
		// dedicated getter.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name attacktime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index attacktime on a nil value");
			}
		}

		// Reached from desc.attacktime; the getter never changes the object, it only copies the
		// field onto the stack.
		LuaScriptMgr.Push(L, obj.attacktime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_trigger_event(IntPtr L)
	{
		// The cast here, as in every callback, assumes slot 1 is a CSCSkillSDesc or maps to
		// nothing.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name trigger_event");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index trigger_event on a nil value");
			}
		}

		// Reached from desc.trigger_event; the matching setter stores through an int cast, so this
		// reads back a whole number.
		LuaScriptMgr.Push(L, obj.trigger_event);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_damage_type(IntPtr L)
	{
		// Same null handling as the other getters; the message text names damage_type so script
		// errors point at the field used.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name damage_type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index damage_type on a nil value");
			}
		}

		// Reached from desc.damage_type; its setter truncates, so a script that wrote 2.7 reads
		// back 2.
		LuaScriptMgr.Push(L, obj.damage_type);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targeting_method(IntPtr L)
	{
		// The three-way branch (object, table, other) is identical across every getter and must
		// stay so for consistent error text.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targeting_method");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targeting_method on a nil value");
			}
		}

		// Reached from desc.targeting_method, which is stored as a truncated whole number by its
		// setter.
		LuaScriptMgr.Push(L, obj.targeting_method);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targeting_method_param1(IntPtr L)
	{
		// First of four numbered targeting_method parameters; each has its own getter, setter and
		// fields-table entry.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targeting_method_param1");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targeting_method_param1 on a nil value");
			}
		}

		// Reached from desc.targeting_method_param1; one value returned.
		LuaScriptMgr.Push(L, obj.targeting_method_param1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targeting_method_param2(IntPtr L)
	{
		// Parameter two of the numbered targeting_method set; handled exactly like parameter one.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targeting_method_param2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targeting_method_param2 on a nil value");
			}
		}

		// Reached from desc.targeting_method_param2; its setter keeps only the integer part of
		// what Lua wrote.
		LuaScriptMgr.Push(L, obj.targeting_method_param2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targeting_method_param3(IntPtr L)
	{
		// Parameter three; parameter four sits further down because the fields table lists it
		// after target_filter_and.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targeting_method_param3");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targeting_method_param3 on a nil value");
			}
		}

		// Reached from desc.targeting_method_param3.
		LuaScriptMgr.Push(L, obj.targeting_method_param3);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_target_filter(IntPtr L)
	{
		// target_filter has siblings target_filter_and and target_filter2, each with separate
		// callbacks and separate storage.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target_filter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target_filter on a nil value");
			}
		}

		// Reached from desc.target_filter; one value pushed.
		LuaScriptMgr.Push(L, obj.target_filter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_dmg_range_type(IntPtr L)
	{
		// Same slot-1 lookup and error split as the getters above.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name dmg_range_type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index dmg_range_type on a nil value");
			}
		}

		// Reached from desc.dmg_range_type; stored through an int cast by its setter.
		LuaScriptMgr.Push(L, obj.dmg_range_type);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_is_manual_skill(IntPtr L)
	{
		// The error text uses the Lua-facing name is_manual_skill, which here matches the C# field
		// name.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name is_manual_skill");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index is_manual_skill on a nil value");
			}
		}

		// Reached from desc.is_manual_skill; the setter stores an int, so Lua reads back a number
		// rather than a boolean.
		LuaScriptMgr.Push(L, obj.is_manual_skill);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mp_cost(IntPtr L)
	{
		// Same null handling; mp_cost is one of the fields written without an int cast.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mp_cost");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mp_cost on a nil value");
			}
		}

		// Reached from desc.mp_cost; a fractional value written from Lua comes back as stored,
		// since no cast truncates it.
		LuaScriptMgr.Push(L, obj.mp_cost);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_target_filter_and(IntPtr L)
	{
		// Lookup and error split as before; only the member name in the messages changes.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target_filter_and");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target_filter_and on a nil value");
			}
		}

		// Reached from desc.target_filter_and; kept apart from target_filter and target_filter2.
		LuaScriptMgr.Push(L, obj.target_filter_and);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targeting_method_param4(IntPtr L)
	{
		// Fourth numbered targeting_method parameter, listed out of numeric order in the fields
		// table, which does not affect lookup by name.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targeting_method_param4");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targeting_method_param4 on a nil value");
			}
		}

		// Reached from desc.targeting_method_param4; truncated to a whole number on write.
		LuaScriptMgr.Push(L, obj.targeting_method_param4);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_target_filter2(IntPtr L)
	{
		// Same null handling as every getter here.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target_filter2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target_filter2 on a nil value");
			}
		}

		// Reached from desc.target_filter2.
		LuaScriptMgr.Push(L, obj.target_filter2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skilltype(IntPtr L)
	{
		// Error text names skilltype, matching the fields-table string exactly.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skilltype");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skilltype on a nil value");
			}
		}

		// Reached from desc.skilltype; stored as an int.
		LuaScriptMgr.Push(L, obj.skilltype);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enter_battle_cooldown(IntPtr L)
	{
		// Same lookup; this field's setter assigns without a cast.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name enter_battle_cooldown");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index enter_battle_cooldown on a nil value");
			}
		}

		// Reached from desc.enter_battle_cooldown; a fractional value written from Lua is not
		// truncated by this wrapper.
		LuaScriptMgr.Push(L, obj.enter_battle_cooldown);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_trigger_count_limit(IntPtr L)
	{
		// Same slot-1 lookup and error split.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name trigger_count_limit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index trigger_count_limit on a nil value");
			}
		}

		// Reached from desc.trigger_count_limit; the setter's int cast means 3.9 reads back as 3.
		LuaScriptMgr.Push(L, obj.trigger_count_limit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_target_reject_radius(IntPtr L)
	{
		// target_reject_radius is written without a cast, like range.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target_reject_radius");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target_reject_radius on a nil value");
			}
		}

		// Reached from desc.target_reject_radius.
		LuaScriptMgr.Push(L, obj.target_reject_radius);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_open_with_unit_level(IntPtr L)
	{
		// Same null handling; error text names open_with_unit_level.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name open_with_unit_level");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index open_with_unit_level on a nil value");
			}
		}

		// Reached from desc.open_with_unit_level; stored as an int.
		LuaScriptMgr.Push(L, obj.open_with_unit_level);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_not_break_other_skill(IntPtr L)
	{
		// Lookup and error split as in the other getters.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name not_break_other_skill");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index not_break_other_skill on a nil value");
			}
		}

		// Reached from desc.not_break_other_skill; the setter stores an int, so Lua reads a number
		// here.
		LuaScriptMgr.Push(L, obj.not_break_other_skill);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_calc_skill_range(IntPtr L)
	{
		// Same null handling.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name calc_skill_range");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index calc_skill_range on a nil value");
			}
		}

		// Reached from desc.calc_skill_range; stored through an int cast, distinct from the uncast
		// range field.
		LuaScriptMgr.Push(L, obj.calc_skill_range);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_combo_window_start(IntPtr L)
	{
		// combo_window_start and combo_window_stop are independent fields; nothing here checks
		// their order.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name combo_window_start");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index combo_window_start on a nil value");
			}
		}

		// Reached from desc.combo_window_start.
		LuaScriptMgr.Push(L, obj.combo_window_start);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_combo_window_stop(IntPtr L)
	{
		// Same lookup; the setter for this field assigns without a cast.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name combo_window_stop");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index combo_window_stop on a nil value");
			}
		}

		// Reached from desc.combo_window_stop.
		LuaScriptMgr.Push(L, obj.combo_window_stop);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_stiffness_time(IntPtr L)
	{
		// Same null handling and error split.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name stiffness_time");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index stiffness_time on a nil value");
			}
		}

		// Reached from desc.stiffness_time; written without truncation.
		LuaScriptMgr.Push(L, obj.stiffness_time);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_guide_skill_break_min_time(IntPtr L)
	{
		// Error text carries the full name guide_skill_break_min_time, which must match the
		// fields-table string.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name guide_skill_break_min_time");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index guide_skill_break_min_time on a nil value");
			}
		}

		// Reached from desc.guide_skill_break_min_time.
		LuaScriptMgr.Push(L, obj.guide_skill_break_min_time);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_hatrid_val_add(IntPtr L)
	{
		// Same slot-1 lookup.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hatrid_val_add");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hatrid_val_add on a nil value");
			}
		}

		// Reached from desc.hatrid_val_add; written without a cast.
		LuaScriptMgr.Push(L, obj.hatrid_val_add);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_hatrid_val_callback(IntPtr L)
	{
		// Last getter; same null handling as the first.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hatrid_val_callback");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hatrid_val_callback on a nil value");
			}
		}

		// Reached from desc.hatrid_val_callback; one value pushed.
		LuaScriptMgr.Push(L, obj.hatrid_val_callback);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_id(IntPtr L)
	{
		// Setters fetch the target the same way as getters, so assigning to a field of nil fails
		// with the same two messages.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}

		// Slot 3 is the assigned value, following Lua's (object, key, value) order for an
		// assignment such as desc.id = 7. The int cast truncates toward zero: 7.9 stores 7 and
		// -7.9 stores -7.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		// Returning 0 pushes nothing, as an assignment yields no value to Lua.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cooldown(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cooldown");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cooldown on a nil value");
			}
		}

		// No cast, so cooldown takes GetNumber's result directly and 1.5 is not cut to 1 by this
		// code.
		obj.cooldown = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_range(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name range");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index range on a nil value");
			}
		}

		// No cast; range and calc_skill_range are separate fields, and only the latter is
		// truncated.
		obj.range = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_attacktime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name attacktime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index attacktime on a nil value");
			}
		}

		// No cast; attacktime takes GetNumber's result directly.
		obj.attacktime = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_trigger_event(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name trigger_event");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index trigger_event on a nil value");
			}
		}

		// Truncated: desc.trigger_event = 4.6 stores 4.
		obj.trigger_event = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_damage_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name damage_type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index damage_type on a nil value");
			}
		}

		// Truncated toward zero, so -1.5 stores -1, not -2.
		obj.damage_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targeting_method(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targeting_method");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targeting_method on a nil value");
			}
		}

		// Truncated to a whole number before storing.
		obj.targeting_method = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targeting_method_param1(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targeting_method_param1");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targeting_method_param1 on a nil value");
			}
		}

		// Truncated; each numbered parameter is written only through its own setter.
		obj.targeting_method_param1 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targeting_method_param2(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targeting_method_param2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targeting_method_param2 on a nil value");
			}
		}

		// Truncated like parameter one.
		obj.targeting_method_param2 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targeting_method_param3(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targeting_method_param3");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targeting_method_param3 on a nil value");
			}
		}

		// Truncated like the other numbered parameters.
		obj.targeting_method_param3 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_target_filter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target_filter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target_filter on a nil value");
			}
		}

		// Truncated; writing target_filter leaves target_filter_and and target_filter2 untouched.
		obj.target_filter = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_dmg_range_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name dmg_range_type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index dmg_range_type on a nil value");
			}
		}

		// Truncated: 2.99 stores 2.
		obj.dmg_range_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_is_manual_skill(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name is_manual_skill");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index is_manual_skill on a nil value");
			}
		}

		// Truncated; a script writing 1 stores 1 and 0 stores 0.
		obj.is_manual_skill = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mp_cost(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mp_cost");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mp_cost on a nil value");
			}
		}

		// No cast; mp_cost keeps GetNumber's result, unlike the int-cast fields.
		obj.mp_cost = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_target_filter_and(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target_filter_and");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target_filter_and on a nil value");
			}
		}

		// Truncated to a whole number.
		obj.target_filter_and = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targeting_method_param4(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targeting_method_param4");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targeting_method_param4 on a nil value");
			}
		}

		// Truncated like parameters one to three.
		obj.targeting_method_param4 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_target_filter2(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target_filter2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target_filter2 on a nil value");
			}
		}

		// Truncated; independent of target_filter.
		obj.target_filter2 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_skilltype(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skilltype");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skilltype on a nil value");
			}
		}

		// Truncated: 3.0 and 3.7 both store 3.
		obj.skilltype = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enter_battle_cooldown(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name enter_battle_cooldown");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index enter_battle_cooldown on a nil value");
			}
		}

		// No cast; enter_battle_cooldown takes GetNumber's result directly.
		obj.enter_battle_cooldown = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_trigger_count_limit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name trigger_count_limit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index trigger_count_limit on a nil value");
			}
		}

		// Truncated toward zero, so 5.9 stores 5.
		obj.trigger_count_limit = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_target_reject_radius(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target_reject_radius");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target_reject_radius on a nil value");
			}
		}

		// No cast; target_reject_radius keeps any fraction GetNumber yields.
		obj.target_reject_radius = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_open_with_unit_level(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name open_with_unit_level");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index open_with_unit_level on a nil value");
			}
		}

		// Truncated to a whole number.
		obj.open_with_unit_level = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_not_break_other_skill(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name not_break_other_skill");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index not_break_other_skill on a nil value");
			}
		}

		// Truncated; only the integer part of the Lua number is kept.
		obj.not_break_other_skill = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_calc_skill_range(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name calc_skill_range");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index calc_skill_range on a nil value");
			}
		}

		// Truncated, unlike range, which is assigned uncast.
		obj.calc_skill_range = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_combo_window_start(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name combo_window_start");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index combo_window_start on a nil value");
			}
		}

		// No cast; nothing here compares the start value with combo_window_stop.
		obj.combo_window_start = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_combo_window_stop(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name combo_window_stop");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index combo_window_stop on a nil value");
			}
		}

		// No cast; written independently of combo_window_start.
		obj.combo_window_stop = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_stiffness_time(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name stiffness_time");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index stiffness_time on a nil value");
			}
		}

		// No cast; stiffness_time takes GetNumber's result directly.
		obj.stiffness_time = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_guide_skill_break_min_time(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name guide_skill_break_min_time");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index guide_skill_break_min_time on a nil value");
			}
		}

		// No cast; assigned as GetNumber returns it.
		obj.guide_skill_break_min_time = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_hatrid_val_add(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hatrid_val_add");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hatrid_val_add on a nil value");
			}
		}

		// No cast; hatrid_val_add keeps any fraction.
		obj.hatrid_val_add = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_hatrid_val_callback(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillSDesc obj = (CSCSkillSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hatrid_val_callback");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hatrid_val_callback on a nil value");
			}
		}

		// No cast; the value stored is a number from slot 3, assigned as GetNumber returns it.
		obj.hatrid_val_callback = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
