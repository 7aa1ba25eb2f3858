/*
 * Exposes CSCUnitSDesc to Lua through the LuaInterface binding layer. Register hands a
 * constructor, a type query and one getter/setter pair per data member to LuaScriptMgr.RegisterLib
 * under the Lua name CSCUnitSDesc. Each callback receives only the Lua state pointer and reads its
 * arguments from the Lua stack, so every accessor first resolves the object at stack index 1 and
 * raises a Lua error when none is found. Getters push one value and return 1; setters read the new
 * value from stack index 3, convert it to the member's C# type and return 0. Register has to run
 * on a state before Lua code can reach New or any member.
 */
using System;
using LuaInterface;

/// <summary>
/// Static bridge with no instance state of its own; the only shared value is the classType field
/// that GetClassType pushes.
/// </summary>
public class CSCUnitSDescWrap
{
	/// <summary>
	/// Builds the two tables that describe CSCUnitSDesc to Lua and registers them in one call on
	/// the state L. Adding a member to CSCUnitSDesc makes it visible to Lua only once a matching
	/// LuaField entry and its get_/set_ pair are added here.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Callable functions of the Lua library. The "New" entry is what Lua uses to construct an
		// instance, and "GetClassType" hands back the System.Type object.
		LuaMethod[] reg = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCSCUnitSDesc),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry binds one Lua-visible name to a getter and a setter. The string must match
		// what the accessor functions report in their error messages so that Lua errors name the
		// member the script used. Names are kept exactly as the C# members spell them,
		// anti_invisiblity included, so Lua scripts must use that spelling.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", get_id, set_id),
			new LuaField("use_csharp", get_use_csharp, set_use_csharp),
			new LuaField("radius", get_radius, set_radius),
			new LuaField("block_radius", get_block_radius, set_block_radius),
			new LuaField("unit_type", get_unit_type, set_unit_type),
			new LuaField("armor_type", get_armor_type, set_armor_type),
			new LuaField("target_type", get_target_type, set_target_type),
			new LuaField("skills", get_skills, set_skills),
			new LuaField("skills_priorities", get_skills_priorities, set_skills_priorities),
			new LuaField("ai_type", get_ai_type, set_ai_type),
			new LuaField("ai_target_filter", get_ai_target_filter, set_ai_target_filter),
			new LuaField("cure_limits", get_cure_limits, set_cure_limits),
			new LuaField("invisible_unit", get_invisible_unit, set_invisible_unit),
			new LuaField("anti_invisiblity", get_anti_invisiblity, set_anti_invisiblity),
			new LuaField("race_id", get_race_id, set_race_id),
			new LuaField("push_mbt_no", get_push_mbt_no, set_push_mbt_no),
			new LuaField("is_no_reflect_dmg", get_is_no_reflect_dmg, set_is_no_reflect_dmg),
			new LuaField("is_dissipated", get_is_dissipated, set_is_dissipated),
			new LuaField("wander_radius", get_wander_radius, set_wander_radius),
			new LuaField("is_passive_monster", get_is_passive_monster, set_is_passive_monster),
			new LuaField("bt_name_monster_yellow", get_bt_name_monster_yellow, set_bt_name_monster_yellow),
			new LuaField("bt_name_monster_red", get_bt_name_monster_red, set_bt_name_monster_red),
			new LuaField("bt_name_pet", get_bt_name_pet, set_bt_name_pet),
			new LuaField("bt_name_building", get_bt_name_building, set_bt_name_building),
			new LuaField("obstacle_type", get_obstacle_type, set_obstacle_type),
			new LuaField("param1", get_param1, set_param1),
			new LuaField("param2", get_param2, set_param2),
			new LuaField("param3", get_param3, set_param3),
			new LuaField("param4", get_param4, set_param4),
		};

		// Registers the library under the global name CSCUnitSDesc, tied to the C# type
		// CSCUnitSDesc, with System.Object passed as the base type argument. Both tables must be
		// fully built before this call.
		LuaScriptMgr.RegisterLib(L, "CSCUnitSDesc", typeof(CSCUnitSDesc), reg, fields, typeof(object));
	}

	/// <summary>
	/// Lua-side constructor. Only a call with no arguments is accepted. It builds a default
	/// CSCUnitSDesc and pushes it as a single return value; any argument count other than zero is
	/// reported as a Lua error naming CSCUnitSDesc.New.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCSCUnitSDesc(IntPtr L)
	{
		// The stack top equals the number of arguments Lua passed. For example, CSCUnitSDesc.New()
		// gives 0, and CSCUnitSDesc.New(5) gives 1 and takes the error branch.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			CSCUnitSDesc obj = new CSCUnitSDesc();
			// The new object is handed to Lua through LuaScriptMgr; its fields keep whatever
			// defaults the CSCUnitSDesc constructor gives them until Lua assigns them through the
			// setters below.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// Reports misuse back to the calling Lua script with a message naming the Lua-visible
			// method.
			LuaDLL.luaL_error(L, "invalid arguments to method: CSCUnitSDesc.New");
			return 0;
		}
	}

	/// <summary>
	/// Pushes the cached System.Type for CSCUnitSDesc from the static classType field and returns
	/// it as one Lua value; it reads nothing from the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter used for reads of the id member. Every get_ function below follows the same steps:
	/// resolve the object at stack index 1, raise a Lua error if it is missing, then push the
	/// member value and return 1 as the Lua result count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_id(IntPtr L)
	{
		// Stack index 1 holds the receiver of the member access. The cast that follows expects it
		// to be a CSCUnitSDesc or nothing; a non-null object of another C# type makes the cast
		// throw an InvalidCastException.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		// A null result means no CSCUnitSDesc is bound to index 1, and the Lua value type is
		// inspected to choose a message.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			// A plain Lua table at index 1 is reported as an unknown member name. Any other value,
			// such as nil, is reported as indexing a nil value.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}

		// Pushes the int member as a Lua number; 1 is returned because exactly one value was
		// pushed.
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	/// <summary>
	/// Reads use_csharp. Like id, it is an int member, so Lua receives a number rather than a
	/// boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_use_csharp(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name use_csharp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index use_csharp on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.use_csharp);
		return 1;
	}

	/// <summary>
	/// Reads radius. Its setter stores GetNumber's result with no integer cast, so fractional
	/// values written from Lua come back unchanged here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_radius(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name radius");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index radius on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.radius);
		return 1;
	}

	/// <summary>
	/// Reads block_radius, the second member that, like radius, is stored without integer
	/// truncation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_block_radius(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name block_radius");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index block_radius on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.block_radius);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_unit_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name unit_type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index unit_type on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.unit_type);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_armor_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name armor_type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index armor_type on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.armor_type);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_target_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target_type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target_type on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.target_type);
		return 1;
	}

	/// <summary>
	/// Reads the skills array. Unlike the scalar getters, this one calls PushArray, which hands the
	/// whole array to Lua as a single value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skills(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skills");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skills on a nil value");
			}
		}

		// PushArray is used because skills is an int array. The setter replaces the whole array,
		// so a Lua script cannot change single elements through this field binding.
		LuaScriptMgr.PushArray(L, obj.skills);
		return 1;
	}

	/// <summary>
	/// Reads skills_priorities, an int array handled the same way as skills. The two arrays are
	/// read and written independently, so nothing here keeps their lengths matched.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skills_priorities(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skills_priorities");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skills_priorities on a nil value");
			}
		}

		LuaScriptMgr.PushArray(L, obj.skills_priorities);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ai_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ai_type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ai_type on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ai_type);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ai_target_filter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ai_target_filter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ai_target_filter on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ai_target_filter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cure_limits(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cure_limits");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cure_limits on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.cure_limits);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_invisible_unit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name invisible_unit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index invisible_unit on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.invisible_unit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_anti_invisiblity(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name anti_invisiblity");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index anti_invisiblity on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.anti_invisiblity);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_race_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name race_id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index race_id on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.race_id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_push_mbt_no(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name push_mbt_no");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index push_mbt_no on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.push_mbt_no);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_is_no_reflect_dmg(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name is_no_reflect_dmg");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index is_no_reflect_dmg on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.is_no_reflect_dmg);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_is_dissipated(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name is_dissipated");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index is_dissipated on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.is_dissipated);
		return 1;
	}

	/// <summary>
	/// Reads wander_radius. Unlike radius and block_radius, its setter truncates to int, so a value
	/// written as 7.8 reads back as 7.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_wander_radius(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name wander_radius");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index wander_radius on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.wander_radius);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_is_passive_monster(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name is_passive_monster");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index is_passive_monster on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.is_passive_monster);
		return 1;
	}

	/// <summary>
	/// Reads the bt_name_monster_yellow string. It is pushed as is, and its setter fills it from
	/// GetString.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bt_name_monster_yellow(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bt_name_monster_yellow");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bt_name_monster_yellow on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.bt_name_monster_yellow);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bt_name_monster_red(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bt_name_monster_red");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bt_name_monster_red on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.bt_name_monster_red);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bt_name_pet(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bt_name_pet");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bt_name_pet on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.bt_name_pet);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bt_name_building(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bt_name_building");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bt_name_building on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.bt_name_building);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_obstacle_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name obstacle_type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index obstacle_type on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.obstacle_type);
		return 1;
	}

	/// <summary>
	/// Reads param1. Like param2 through param4, it is filled from GetNumber without an integer
	/// cast, so fractional values written from Lua are preserved.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_param1(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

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

		LuaScriptMgr.Push(L, obj.param1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_param2(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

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

		LuaScriptMgr.Push(L, obj.param2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_param3(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name param3");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index param3 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.param3);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_param4(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name param4");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index param4 on a nil value");
			}
		}

		// Last getter; param4 follows the same no-truncation rule as param1.
		LuaScriptMgr.Push(L, obj.param4);
		return 1;
	}

	/// <summary>
	/// Setter used for writes to the id member. Every set_ function below uses the same receiver
	/// check as the getters, then takes the new value from stack index 3 and returns 0 because
	/// nothing is pushed back to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_id(IntPtr L)
	{
		// For an assignment, index 1 is the receiver, index 2 is the member name and index 3 is
		// the value being assigned; only indexes 1 and 3 are used here.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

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

		// GetNumber yields a double that the (int) cast truncates toward zero. Assigning 12.9
		// stores 12, and assigning -3.7 stores -3.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_use_csharp(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name use_csharp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index use_csharp on a nil value");
			}
		}

		// use_csharp is stored as an int, so a Lua true or false is not the intended input;
		// numbers such as 0 or 1 are.
		obj.use_csharp = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_radius(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name radius");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index radius on a nil value");
			}
		}

		// The value from GetNumber is assigned with no cast, so 2.5 stays 2.5 instead of being
		// truncated to 2 as the int members are.
		obj.radius = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_block_radius(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name block_radius");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index block_radius on a nil value");
			}
		}

		// block_radius takes the number unchanged, like radius.
		obj.block_radius = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_unit_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name unit_type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index unit_type on a nil value");
			}
		}

		// unit_type is truncated like id; a written 4.0 and a written 4.6 both store 4.
		obj.unit_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_armor_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name armor_type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index armor_type on a nil value");
			}
		}

		obj.armor_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_target_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target_type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target_type on a nil value");
			}
		}

		obj.target_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_skills(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skills");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skills on a nil value");
			}
		}

		// Converts the Lua value at index 3 into a new Int32 array that replaces the old skills
		// array as a whole. Number elements go through the same int conversion as the scalar
		// members.
		obj.skills = LuaScriptMgr.GetArrayNumber<System.Int32>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_skills_priorities(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skills_priorities");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skills_priorities on a nil value");
			}
		}

		// Replaces skills_priorities the same way. Assigning it does not touch skills, so scripts
		// that rely on the two arrays lining up must assign both.
		obj.skills_priorities = LuaScriptMgr.GetArrayNumber<System.Int32>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ai_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ai_type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ai_type on a nil value");
			}
		}

		// ai_type is an int member and receives the truncated number.
		obj.ai_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ai_target_filter(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ai_target_filter");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ai_target_filter on a nil value");
			}
		}

		// ai_target_filter is an int member; a fractional Lua value loses its fraction here.
		obj.ai_target_filter = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cure_limits(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cure_limits");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cure_limits on a nil value");
			}
		}

		obj.cure_limits = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_invisible_unit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name invisible_unit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index invisible_unit on a nil value");
			}
		}

		obj.invisible_unit = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_anti_invisiblity(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name anti_invisiblity");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index anti_invisiblity on a nil value");
			}
		}

		// Stores anti_invisiblity under the member name as spelled in the field table.
		obj.anti_invisiblity = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_race_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name race_id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index race_id on a nil value");
			}
		}

		obj.race_id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_push_mbt_no(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name push_mbt_no");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index push_mbt_no on a nil value");
			}
		}

		// push_mbt_no is an int member and truncates like the other integer setters.
		obj.push_mbt_no = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_is_no_reflect_dmg(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name is_no_reflect_dmg");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index is_no_reflect_dmg on a nil value");
			}
		}

		obj.is_no_reflect_dmg = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_is_dissipated(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name is_dissipated");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index is_dissipated on a nil value");
			}
		}

		obj.is_dissipated = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_wander_radius(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name wander_radius");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index wander_radius on a nil value");
			}
		}

		// wander_radius is cast to int even though radius and block_radius are not, so 7.8 stores
		// 7 here but 7.8 in radius.
		obj.wander_radius = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_is_passive_monster(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name is_passive_monster");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index is_passive_monster on a nil value");
			}
		}

		// is_passive_monster is an int member, not a bool, so Lua scripts assign a number such as
		// 0 or 1.
		obj.is_passive_monster = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bt_name_monster_yellow(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bt_name_monster_yellow");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bt_name_monster_yellow on a nil value");
			}
		}

		// Reads the string at stack index 3 through GetString; no number conversion is applied to
		// the bt_name_* members.
		obj.bt_name_monster_yellow = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bt_name_monster_red(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bt_name_monster_red");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bt_name_monster_red on a nil value");
			}
		}

		// bt_name_monster_red is filled the same way as bt_name_monster_yellow, from the string at
		// index 3.
		obj.bt_name_monster_red = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bt_name_pet(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bt_name_pet");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bt_name_pet on a nil value");
			}
		}

		obj.bt_name_pet = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bt_name_building(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bt_name_building");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bt_name_building on a nil value");
			}
		}

		// Last of the bt_name_* string setters.
		obj.bt_name_building = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_obstacle_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name obstacle_type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index obstacle_type on a nil value");
			}
		}

		// obstacle_type is stored as an int, truncated like the other integer members.
		obj.obstacle_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_param1(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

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

		// param1 takes GetNumber's value with no cast, keeping any fractional part; param2 through
		// param4 below behave the same.
		obj.param1 = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_param2(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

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

		obj.param2 = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_param3(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name param3");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index param3 on a nil value");
			}
		}

		obj.param3 = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_param4(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitSDesc obj = (CSCUnitSDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name param4");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index param4 on a nil value");
			}
		}

		// Last setter; param4 keeps fractional values exactly like param1.
		obj.param4 = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Type object pushed by GetClassType. It is set once when the class is initialised and shared
	/// by every Lua state that registers this library.
	/// </summary>
	static System.Type classType = typeof(CSCUnitSDesc);
}
