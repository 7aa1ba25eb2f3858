/*
 * Exposes CSCUnitAttrDesc to Lua: Register gives LuaScriptMgr.RegisterLib a constructor, a
 * class-type query and twenty named properties, each bound to one getter and one setter callback.
 * Every callback receives the Lua state pointer, reads its operands from the Lua stack and returns
 * how many results it pushed. All property callbacks share one guard: the target object comes from
 * stack slot 1, and when that yields null a Lua error is raised whose text depends on whether the
 * slot holds a table. Setters take the new value from slot 3; twelve of them truncate it to int
 * and eight store it without a cast. Register must run on a state before Lua code can call New or
 * touch these properties.
 */
using System;
using LuaInterface;
/// <summary>
/// Holds only static callbacks and the cached classType, so it keeps no per-instance state; all
/// data lives in the CSCUnitAttrDesc objects passed in from Lua.
/// </summary>
public class CSCUnitAttrDescWrap
{
	public static void Register(IntPtr L)
	{
		// Method table looked up by these exact strings from Lua: New builds an instance and
		// GetClassType returns the System.Type.
		LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("New", _CreateCSCUnitAttrDesc),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each LuaField pairs a Lua-visible name with a getter and setter. The string is what
		// scripts use, while the C# member touched is chosen inside the callbacks, so renaming one
		// side alone breaks access.
		LuaField[] fields = new LuaField[]{
			new LuaField("id", get_id, set_id),
			new LuaField("acc", get_acc, set_acc),
			new LuaField("hp_recover", get_hp_recover, set_hp_recover),
			new LuaField("vision_range", get_vision_range, set_vision_range),
			new LuaField("fow_radius", get_fow_radius, set_fow_radius),
			new LuaField("exit_battle_hp_recover_add", get_exit_battle_hp_recover_add, set_exit_battle_hp_recover_add),
			new LuaField("rune_effectable", get_rune_effectable, set_rune_effectable),
			new LuaField("target_type_tendency", get_target_type_tendency, set_target_type_tendency),
			new LuaField("target_team_tendency", get_target_team_tendency, set_target_team_tendency),
			new LuaField("out_range_threat_dec", get_out_range_threat_dec, set_out_range_threat_dec),
			new LuaField("be_select_max", get_be_select_max, set_be_select_max),
			new LuaField("massacre_tendency", get_massacre_tendency, set_massacre_tendency),
			new LuaField("effective_tendency", get_effective_tendency, set_effective_tendency),
			new LuaField("reject_select_same_target", get_reject_select_same_target, set_reject_select_same_target),
			new LuaField("reject_select_same_target_radius", get_reject_select_same_target_radius, set_reject_select_same_target_radius),
			new LuaField("target_type_hatred", get_target_type_hatred, set_target_type_hatred),
			new LuaField("target_type_hatred_ratio", get_target_type_hatred_ratio, set_target_type_hatred_ratio),
			new LuaField("target_type_threat", get_target_type_threat, set_target_type_threat),
			new LuaField("target_threat_dec", get_target_threat_dec, set_target_threat_dec),
			new LuaField("pet_follow_distance", get_pet_follow_distance, set_pet_follow_distance),
		};

		// Registers the library under the global name CSCUnitAttrDesc with System.Object as base
		// type, passing both tables built above.
		LuaScriptMgr.RegisterLib(L, "CSCUnitAttrDesc", typeof(CSCUnitAttrDesc), regs, fields, typeof(System.Object));
	}

	/// <summary>
	/// Lua constructor. It accepts only a call with no arguments and returns one new instance.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateCSCUnitAttrDesc(IntPtr L)
	{
		// Number of values on the stack, which equals the argument count: New() gives 0 and New(5)
		// gives 1.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			CSCUnitAttrDesc obj = new CSCUnitAttrDesc();
			// Leaves the new instance on the Lua stack; returning 1 tells Lua that one result is
			// there.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// Any argument lands here, including the table passed as self by a colon call such as
			// CSCUnitAttrDesc:New().
			LuaDLL.luaL_error(L, "invalid arguments to method: CSCUnitAttrDesc.New");
		}

		// Zero results, because nothing was pushed on the error path.
		return 0;
	}

	/// <summary>
	/// Pushes the cached classType instead of evaluating typeof on each call; the field's
	/// initializer has set it before this read.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter for id. For a property read Lua places the object in slot 1, and the LuaField mapping
	/// has already chosen this callback by name, so the key is never inspected.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// This is a C# cast, so an object of another mapped type in slot 1 throws
		// InvalidCastException rather than producing the Lua messages below.
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		// Null means slot 1 held nothing mapped to an object. A plain Lua table gets "unknown
		// member name id"; nil or any other value gets the nil-index message.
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

		// In standard Lua, luaL_error raises an error and does not return, so this push runs only
		// with a non-null obj.
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	/// <summary>
	/// Same guard as get_id. Pushes acc, which set_acc stores without an int cast, so a fractional
	/// value keeps its fraction when read back.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_acc(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name acc");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index acc on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.acc);
		return 1;
	}

	/// <summary>
	/// Reads hp_recover from the object in slot 1 and leaves it as the single result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_hp_recover(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hp_recover");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hp_recover on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.hp_recover);
		return 1;
	}

	/// <summary>
	/// Getter for vision_range. An unmapped table in slot 1 reports "unknown member name" instead
	/// of the nil message.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_vision_range(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name vision_range");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index vision_range on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.vision_range);
		return 1;
	}

	/// <summary>
	/// Getter for fow_radius. Both error strings contain the Lua-side name and must be kept in step
	/// with the LuaField entry by hand.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_fow_radius(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fow_radius");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fow_radius on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.fow_radius);
		return 1;
	}

	/// <summary>
	/// Getter for exit_battle_hp_recover_add. Its setter truncates to int, so a value set as 4.8
	/// reads back as 4.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_exit_battle_hp_recover_add(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name exit_battle_hp_recover_add");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index exit_battle_hp_recover_add on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.exit_battle_hp_recover_add);
		return 1;
	}

	/// <summary>
	/// Pushes rune_effectable, which set_rune_effectable fills with a truncated number: 1.0 stays 1
	/// and 0.6 becomes 0.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_rune_effectable(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rune_effectable");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rune_effectable on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.rune_effectable);
		return 1;
	}

	/// <summary>
	/// Getter for target_type_tendency. It returns 1 because exactly one value, the field, is left
	/// for Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_target_type_tendency(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target_type_tendency");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target_type_tendency on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.target_type_tendency);
		return 1;
	}

	/// <summary>
	/// Getter for target_team_tendency, with the same slot-1 lookup and the same two error texts as
	/// every other accessor here.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_target_team_tendency(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target_team_tendency");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target_team_tendency on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.target_team_tendency);
		return 1;
	}

	/// <summary>
	/// Getter for out_range_threat_dec. Its setter casts to int, so a negative input such as -2.5
	/// reads back as -2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_out_range_threat_dec(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name out_range_threat_dec");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index out_range_threat_dec on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.out_range_threat_dec);
		return 1;
	}

	/// <summary>
	/// Pushes be_select_max. After a write of 3.99 the stored value is 3, since the setter
	/// truncates.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_be_select_max(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name be_select_max");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index be_select_max on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.be_select_max);
		return 1;
	}

	/// <summary>
	/// Getter for massacre_tendency. A nil receiver, as in reading the field through an unset
	/// variable, produces the "on a nil value" message.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_massacre_tendency(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name massacre_tendency");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index massacre_tendency on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.massacre_tendency);
		return 1;
	}

	/// <summary>
	/// Getter for effective_tendency. It has the same structure as the others, so a change to the
	/// shared guard has to be made in all forty accessors.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_effective_tendency(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name effective_tendency");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index effective_tendency on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.effective_tendency);
		return 1;
	}

	/// <summary>
	/// Pushes reject_select_same_target, an int-truncated field: a write of 0.9 reads back as 0.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_reject_select_same_target(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name reject_select_same_target");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index reject_select_same_target on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.reject_select_same_target);
		return 1;
	}

	/// <summary>
	/// Getter for reject_select_same_target_radius. Unlike reject_select_same_target, its setter
	/// has no int cast, so values like 1.5 are kept.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_reject_select_same_target_radius(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name reject_select_same_target_radius");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index reject_select_same_target_radius on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.reject_select_same_target_radius);
		return 1;
	}

	/// <summary>
	/// Getter for target_type_hatred, whose setter truncates to int.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_target_type_hatred(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target_type_hatred");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target_type_hatred on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.target_type_hatred);
		return 1;
	}

	/// <summary>
	/// Pushes target_type_hatred_ratio. Its setter also truncates, so a ratio written as 0.5 reads
	/// back as 0.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_target_type_hatred_ratio(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target_type_hatred_ratio");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target_type_hatred_ratio on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.target_type_hatred_ratio);
		return 1;
	}

	/// <summary>
	/// Getter for target_type_threat. Its setter stores the number without an int cast.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_target_type_threat(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target_type_threat");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target_type_threat on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.target_type_threat);
		return 1;
	}

	/// <summary>
	/// Getter for target_threat_dec. Its setter keeps fractional values, unlike
	/// out_range_threat_dec.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_target_threat_dec(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target_threat_dec");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target_threat_dec on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.target_threat_dec);
		return 1;
	}

	/// <summary>
	/// Pushes pet_follow_distance, the last of the twenty fields listed in Register.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_pet_follow_distance(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pet_follow_distance");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pet_follow_distance on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.pet_follow_distance);
		return 1;
	}

	/// <summary>
	/// Setter for id. For an assignment the stack holds object, key and new value, so the value is
	/// read from slot 3; it returns 0 because nothing is pushed back.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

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

		// The int cast truncates toward zero, so 3.9 stores 3 and -3.9 stores -3.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for acc. The guard is identical to the getter's, so assigning through nil raises the
	/// same message.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_acc(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name acc");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index acc on a nil value");
			}
		}

		// No int cast here, so 0.75 is stored as GetNumber returns it.
		obj.acc = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for hp_recover, one of the eight fields written without truncation.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_hp_recover(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hp_recover");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hp_recover on a nil value");
			}
		}

		obj.hp_recover = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for vision_range. The value comes from slot 3 with no int cast.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_vision_range(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name vision_range");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index vision_range on a nil value");
			}
		}

		obj.vision_range = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for fow_radius. The new value is stored as read, fraction included.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_fow_radius(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fow_radius");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fow_radius on a nil value");
			}
		}

		obj.fow_radius = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for exit_battle_hp_recover_add. Slot 3 is converted and truncated before it is
	/// stored.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_exit_battle_hp_recover_add(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name exit_battle_hp_recover_add");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index exit_battle_hp_recover_add on a nil value");
			}
		}

		// Truncation: writing 10.6 stores 10.
		obj.exit_battle_hp_recover_add = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for rune_effectable, which truncates like the other int-cast setters.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_rune_effectable(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rune_effectable");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rune_effectable on a nil value");
			}
		}

		obj.rune_effectable = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for target_type_tendency. The value in slot 3 is cast to int, so 2.2 stores 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_target_type_tendency(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target_type_tendency");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target_type_tendency on a nil value");
			}
		}

		obj.target_type_tendency = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for target_team_tendency. It returns 0 because an assignment yields no results to
	/// Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_target_team_tendency(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target_team_tendency");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target_team_tendency on a nil value");
			}
		}

		obj.target_team_tendency = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for out_range_threat_dec, an int-cast field, so -1.7 stores -1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_out_range_threat_dec(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name out_range_threat_dec");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index out_range_threat_dec on a nil value");
			}
		}

		obj.out_range_threat_dec = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for be_select_max. A write of 5.5 stores 5.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_be_select_max(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name be_select_max");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index be_select_max on a nil value");
			}
		}

		obj.be_select_max = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for massacre_tendency. It shares the null guard, so the field is written only when
	/// slot 1 maps to an object.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_massacre_tendency(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name massacre_tendency");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index massacre_tendency on a nil value");
			}
		}

		obj.massacre_tendency = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for effective_tendency, int-truncated.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_effective_tendency(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name effective_tendency");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index effective_tendency on a nil value");
			}
		}

		obj.effective_tendency = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for reject_select_same_target. An input of 1.0 stores 1 and 0.99 stores 0.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_reject_select_same_target(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name reject_select_same_target");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index reject_select_same_target on a nil value");
			}
		}

		obj.reject_select_same_target = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for reject_select_same_target_radius. It has no cast, so 2.5 is kept as 2.5, unlike
	/// the neighbouring reject_select_same_target.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_reject_select_same_target_radius(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name reject_select_same_target_radius");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index reject_select_same_target_radius on a nil value");
			}
		}

		obj.reject_select_same_target_radius = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for target_type_hatred. It truncates toward zero.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_target_type_hatred(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target_type_hatred");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target_type_hatred on a nil value");
			}
		}

		obj.target_type_hatred = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for target_type_hatred_ratio. The int cast drops any fraction, so 1.25 stores 1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_target_type_hatred_ratio(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target_type_hatred_ratio");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target_type_hatred_ratio on a nil value");
			}
		}

		obj.target_type_hatred_ratio = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for target_type_threat. It stores the value without truncation.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_target_type_threat(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target_type_threat");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target_type_threat on a nil value");
			}
		}

		obj.target_type_threat = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for target_threat_dec, written without an int cast.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_target_threat_dec(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name target_threat_dec");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index target_threat_dec on a nil value");
			}
		}

		obj.target_threat_dec = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for pet_follow_distance. Its fractional values are kept, for example 3.5 stays 3.5.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_pet_follow_distance(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitAttrDesc obj = (CSCUnitAttrDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pet_follow_distance");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pet_follow_distance on a nil value");
			}
		}

		obj.pet_follow_distance = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Cached System.Type returned by GetClassType; it is the same type Register passes to
	/// RegisterLib.
	/// </summary>
	static System.Type classType = typeof(CSCUnitAttrDesc);
}
