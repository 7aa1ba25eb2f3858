/// <summary>
/// Exposes CSCUnitCDesc to Lua through LuaScriptMgr. Register binds a constructor, a type query and
/// 26 fields to the static callbacks below, each field with one getter and one setter. Every
/// callback gets only the raw Lua state pointer, reads its arguments from the Lua stack, and
/// returns how many values it pushed back. Getters and setters share one shape: resolve stack slot
/// 1 to a CSCUnitCDesc, raise a Lua error when that yields null, then push the field or assign it
/// from stack slot 3. The static classType is the only state the callbacks share.
/// </summary>
public class CSCUnitCDescWrap
{
	/// <summary>
	/// Builds the method and field tables and hands them to LuaScriptMgr.RegisterLib under the Lua
	/// name CSCUnitCDesc. Nothing is reachable from scripts until this has run for the given state
	/// L.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// Method names as Lua sees them. The script name New is bound to _CreateCSCUnitCDesc, so a
		// script writes CSCUnitCDesc.New() and never the C# method name.
		LuaMethod[] functions = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCSCUnitCDesc),
			new LuaMethod("GetClassType", GetClassType),
		};
		// Each entry ties a Lua-visible name to a getter and a setter. The string is what scripts
		// use, so renaming it changes the script API even if the C# field keeps its name. A field
		// missing from this list is invisible to Lua even when it has callbacks below.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", get_id, set_id),
			new LuaField("base_speed", get_base_speed, set_base_speed),
			new LuaField("res_prefix", get_res_prefix, set_res_prefix),
			new LuaField("display_priority", get_display_priority, set_display_priority),
			new LuaField("inv_disp_type", get_inv_disp_type, set_inv_disp_type),
			new LuaField("hp_type", get_hp_type, set_hp_type),
			new LuaField("height", get_height, set_height),
			new LuaField("fly_height", get_fly_height, set_fly_height),
			new LuaField("scale", get_scale, set_scale),
			new LuaField("gravity_acceleration", get_gravity_acceleration, set_gravity_acceleration),
			new LuaField("physics_type", get_physics_type, set_physics_type),
			new LuaField("move_type", get_move_type, set_move_type),
			new LuaField("turn_type", get_turn_type, set_turn_type),
			new LuaField("function_comp", get_function_comp, set_function_comp),
			new LuaField("turn_speed", get_turn_speed, set_turn_speed),
			new LuaField("respath", get_respath, set_respath),
			new LuaField("blood_bar_apear_delay", get_blood_bar_apear_delay, set_blood_bar_apear_delay),
			new LuaField("bar_scale", get_bar_scale, set_bar_scale),
			new LuaField("visual_radius", get_visual_radius, set_visual_radius),
			new LuaField("move_turn_speed", get_move_turn_speed, set_move_turn_speed),
			new LuaField("hit_efx", get_hit_efx, set_hit_efx),
			new LuaField("hit_efx_anchor", get_hit_efx_anchor, set_hit_efx_anchor),
			new LuaField("hit_efx_duration", get_hit_efx_duration, set_hit_efx_duration),
			new LuaField("born_type", get_born_type, set_born_type),
			new LuaField("hit_height", get_hit_height, set_hit_height),
			new LuaField("addunit_con", get_addunit_con, set_addunit_con),
		};
		// Registers the library with typeof(object) as the base type, so no other wrapped type's
		// members are offered through this class. The functions and fields arrays are passed as
		// built above; their order has no effect on lookup by name.
		LuaScriptMgr.RegisterLib(L, "CSCUnitCDesc", typeof(CSCUnitCDesc), functions, fields, typeof(object));
	}
	/// <summary>
	/// MonoPInvokeCallback marks this static method as a LuaCSFunction that native Lua code may
	/// call, which ahead-of-time compiled runtimes need. Every callback in this class carries the
	/// same attribute for the same reason.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateCSCUnitCDesc(System.IntPtr L)
	{
		// lua_gettop_32 gives the number of values on the stack, which for a freshly called
		// function equals its argument count. CSCUnitCDesc.New() gives 0 and builds an object;
		// CSCUnitCDesc.New(5) gives 1 and takes the error branch.
		int count = LuaInterface.LuaDLL.lua_gettop_32(L);
		if (count == 0)
		{
			// Only the parameterless constructor is reachable from Lua, so every field starts at
			// whatever the constructor leaves and is then filled through the setters below.
			CSCUnitCDesc obj = new CSCUnitCDesc();
			// PushObject places the new instance on the stack as a userdata that scripts can
			// index. Returning 1 tells Lua that exactly one result, the new object, is on top.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error that the calling script sees with this message. In the
			// Lua C API it does not return to its caller, so the return 0 below does not set the
			// script's result.
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: CSCUnitCDesc.New");
			return 0;
		}
	}
	/// <summary>
	/// Answers CSCUnitCDesc.GetClassType() from Lua. It ignores any arguments and reads no object,
	/// so it works even before an instance exists.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		// Pushes the System.Type held in classType, not an instance. The single pushed value is
		// why the method returns 1.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	/// <summary>
	/// Read path for id. All 26 getters follow this pattern and differ only in the field read and
	/// the name in the error texts.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_id(System.IntPtr L)
	{
		// Slot 1 holds the object being indexed. GetLuaObject converts it back to the C# object it
		// stands for, and the null case below covers a slot that gave no object.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// This is a direct cast, so a non-null object of another type throws InvalidCastException
		// here and never reaches the null check; only a null result takes the error path.
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			// The Lua type of slot 1 picks the message. A table that did not map to a CSCUnitCDesc
			// gets the unknown member text, and anything else, nil included, gets the nil index
			// text.
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				// Example: with a Lua table in slot 1 the script sees the message "unknown member
				// name id".
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name id");
			}
			else
			{
				// Example: with nil in slot 1, as when a script indexes a variable that holds nil,
				// the script sees "attempt to index id on a nil value".
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}

		// luaL_error above leaves the function on the null path, so this dereference only runs
		// with a resolved object. The Push overload is chosen by the field's compile-time type,
		// which decides whether Lua receives a number or a string.
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_base_speed(System.IntPtr L)
	{
		// Same resolve-and-check sequence as get_id. The only field-specific parts are the message
		// texts and the field pushed at the end.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name base_speed");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index base_speed on a nil value");
			}
		}

		// base_speed is assigned a float in set_base_speed, so Lua reads it back as a number; a
		// value stored as 0.1 comes back as the float nearest to 0.1, not exactly 0.1.
		LuaScriptMgr.Push(L, obj.base_speed);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_res_prefix(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name res_prefix");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index res_prefix on a nil value");
			}
		}

		// res_prefix is written from GetString in its setter, so this pushes a string or whatever
		// Push does with a null reference.
		LuaScriptMgr.Push(L, obj.res_prefix);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_display_priority(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name display_priority");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index display_priority on a nil value");
			}
		}

		// display_priority is stored as an int, so a value set from Lua as 2.9 reads back here as
		// 2.
		LuaScriptMgr.Push(L, obj.display_priority);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_inv_disp_type(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name inv_disp_type");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index inv_disp_type on a nil value");
			}
		}

		// Like every getter, this pushes exactly one value and returns 1; Lua receives the value
		// as the result of indexing the object.
		LuaScriptMgr.Push(L, obj.inv_disp_type);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_hp_type(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name hp_type");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index hp_type on a nil value");
			}
		}

		// hp_type holds an int, so only whole numbers survive a write followed by this read.
		LuaScriptMgr.Push(L, obj.hp_type);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_height(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name height");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index height on a nil value");
			}
		}

		// height is a float field; Lua numbers are wider, so a value written and read back may
		// differ in its low digits.
		LuaScriptMgr.Push(L, obj.height);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_fly_height(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fly_height");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fly_height on a nil value");
			}
		}

		// fly_height is read independently of height; neither getter checks the other, so any
		// relation between them is left to the code that sets them.
		LuaScriptMgr.Push(L, obj.fly_height);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_scale(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name scale");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index scale on a nil value");
			}
		}

		// scale is returned as stored; no range is enforced by this wrapper, so zero or negative
		// values set from Lua come back unchanged.
		LuaScriptMgr.Push(L, obj.scale);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_gravity_acceleration(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name gravity_acceleration");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index gravity_acceleration on a nil value");
			}
		}

		// gravity_acceleration is pushed as stored; the setter applies no clamp, so a negative
		// value written from Lua reads back negative.
		LuaScriptMgr.Push(L, obj.gravity_acceleration);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_physics_type(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name physics_type");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index physics_type on a nil value");
			}
		}

		// physics_type, like the other int fields, reads back as a whole number because the setter
		// truncated it on the way in.
		LuaScriptMgr.Push(L, obj.physics_type);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_move_type(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name move_type");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index move_type on a nil value");
			}
		}

		// move_type follows the same int path; a write of 1.5 stores 1, which is what this push
		// returns.
		LuaScriptMgr.Push(L, obj.move_type);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_turn_type(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name turn_type");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index turn_type on a nil value");
			}
		}

		// turn_type is an int read; the wrapper does not validate which values are meaningful, it
		// only moves the number across.
		LuaScriptMgr.Push(L, obj.turn_type);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_function_comp(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name function_comp");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index function_comp on a nil value");
			}
		}

		// function_comp is an int field read back unchanged; bit-pattern meaning, if any, is not
		// interpreted here.
		LuaScriptMgr.Push(L, obj.function_comp);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_turn_speed(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name turn_speed");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index turn_speed on a nil value");
			}
		}

		// turn_speed is a float field and is separate from move_turn_speed; each has its own
		// getter and setter pair.
		LuaScriptMgr.Push(L, obj.turn_speed);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_respath(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name respath");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index respath on a nil value");
			}
		}

		// respath is a string field; the getter does no path handling and returns the text exactly
		// as last stored.
		LuaScriptMgr.Push(L, obj.respath);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_blood_bar_apear_delay(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name blood_bar_apear_delay");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index blood_bar_apear_delay on a nil value");
			}
		}

		// blood_bar_apear_delay is exposed under this exact spelling; scripts must use the same
		// spelling, since the name in Register is the only lookup key.
		LuaScriptMgr.Push(L, obj.blood_bar_apear_delay);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_bar_scale(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name bar_scale");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index bar_scale on a nil value");
			}
		}

		// bar_scale reads back the float written by set_bar_scale, with float rounding already
		// applied.
		LuaScriptMgr.Push(L, obj.bar_scale);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_visual_radius(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name visual_radius");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index visual_radius on a nil value");
			}
		}

		// visual_radius is returned as stored; negative or zero radii are not rejected by this
		// wrapper.
		LuaScriptMgr.Push(L, obj.visual_radius);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_move_turn_speed(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name move_turn_speed");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index move_turn_speed on a nil value");
			}
		}

		// move_turn_speed is a float pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.move_turn_speed);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_hit_efx(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name hit_efx");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index hit_efx on a nil value");
			}
		}

		// hit_efx is one of the five string fields; the others are res_prefix, respath,
		// hit_efx_anchor and addunit_con.
		LuaScriptMgr.Push(L, obj.hit_efx);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_hit_efx_anchor(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name hit_efx_anchor");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index hit_efx_anchor on a nil value");
			}
		}

		// hit_efx_anchor is a string read back as stored, with no lookup or validation here.
		LuaScriptMgr.Push(L, obj.hit_efx_anchor);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_hit_efx_duration(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name hit_efx_duration");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index hit_efx_duration on a nil value");
			}
		}

		// hit_efx_duration is a float even though the neighbouring hit_efx fields are strings; a
		// script writing a string here goes through GetNumber in the setter, not GetString.
		LuaScriptMgr.Push(L, obj.hit_efx_duration);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_born_type(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name born_type");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index born_type on a nil value");
			}
		}

		// born_type is an int read, so fractional values written from Lua have already been
		// truncated.
		LuaScriptMgr.Push(L, obj.born_type);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_hit_height(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name hit_height");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index hit_height on a nil value");
			}
		}

		// hit_height is a float and unrelated in this code to height or fly_height; each is set
		// and read on its own.
		LuaScriptMgr.Push(L, obj.hit_height);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_addunit_con(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name addunit_con");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index addunit_con on a nil value");
			}
		}

		// addunit_con is the last registered field and a string; it is pushed as stored.
		LuaScriptMgr.Push(L, obj.addunit_con);
		return 1;
	}
	/// <summary>
	/// Write path for id. All 26 setters repeat the getter's resolve-and-error sequence, so reads
	/// and writes on a bad receiver fail with the same message.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_id(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name id");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}

		// The new value is read from stack slot 3; slot 2 is not read. The double from GetNumber
		// is cast to int, which truncates toward zero: 3.9 becomes 3 and -2.7 becomes -2.
		// Returning 0 means nothing is pushed back to Lua.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_base_speed(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name base_speed");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index base_speed on a nil value");
			}
		}

		// Casting the double to float narrows precision: 1.23456789 stores as about 1.2345679.
		// Setters for height, scale and the other float fields narrow the same way.
		obj.base_speed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_res_prefix(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name res_prefix");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index res_prefix on a nil value");
			}
		}

		// GetString reads slot 3 as text. The string fields are the only ones that do not go
		// through GetNumber and a numeric cast.
		obj.res_prefix = LuaScriptMgr.GetString(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_display_priority(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name display_priority");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index display_priority on a nil value");
			}
		}

		// Same truncation as id: a display_priority of 7.99 is stored as 7.
		obj.display_priority = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_inv_disp_type(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name inv_disp_type");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index inv_disp_type on a nil value");
			}
		}

		// inv_disp_type uses the int path, so 0.5 stores as 0 and -0.5 also stores as 0, since
		// truncation goes toward zero.
		obj.inv_disp_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_hp_type(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name hp_type");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index hp_type on a nil value");
			}
		}

		// hp_type is truncated to int; no range check follows, so any whole number the cast yields
		// is stored.
		obj.hp_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_height(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name height");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index height on a nil value");
			}
		}

		// height is narrowed from double to float here and is not checked against fly_height or
		// hit_height.
		obj.height = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_fly_height(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fly_height");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fly_height on a nil value");
			}
		}

		// fly_height goes through the same float narrowing as height.
		obj.fly_height = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_scale(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name scale");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index scale on a nil value");
			}
		}

		// scale is stored without a range check; a write of 0 is accepted as is.
		obj.scale = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_gravity_acceleration(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name gravity_acceleration");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index gravity_acceleration on a nil value");
			}
		}

		// gravity_acceleration is narrowed to float and stored without a sign check.
		obj.gravity_acceleration = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_physics_type(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name physics_type");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index physics_type on a nil value");
			}
		}

		// physics_type is truncated to int; 2.0 and 2.6 both store 2.
		obj.physics_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_move_type(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name move_type");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index move_type on a nil value");
			}
		}

		// move_type uses the same truncating int cast as the other type fields.
		obj.move_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_turn_type(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name turn_type");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index turn_type on a nil value");
			}
		}

		// turn_type is stored as the truncated int.
		obj.turn_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_function_comp(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name function_comp");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index function_comp on a nil value");
			}
		}

		// function_comp is truncated to int before storing.
		obj.function_comp = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_turn_speed(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name turn_speed");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index turn_speed on a nil value");
			}
		}

		// turn_speed is narrowed to float; move_turn_speed has its own setter below and is not
		// changed here.
		obj.turn_speed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_respath(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name respath");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index respath on a nil value");
			}
		}

		// respath takes the slot 3 text through GetString, stored without trimming or path checks.
		obj.respath = LuaScriptMgr.GetString(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_blood_bar_apear_delay(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name blood_bar_apear_delay");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index blood_bar_apear_delay on a nil value");
			}
		}

		// blood_bar_apear_delay is narrowed to float; a negative delay is stored as given.
		obj.blood_bar_apear_delay = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_bar_scale(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name bar_scale");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index bar_scale on a nil value");
			}
		}

		// bar_scale is narrowed to float and stored without bounds.
		obj.bar_scale = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_visual_radius(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name visual_radius");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index visual_radius on a nil value");
			}
		}

		// visual_radius is narrowed to float; this wrapper enforces no minimum.
		obj.visual_radius = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_move_turn_speed(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name move_turn_speed");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index move_turn_speed on a nil value");
			}
		}

		// move_turn_speed is narrowed to float, independently of turn_speed.
		obj.move_turn_speed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_hit_efx(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name hit_efx");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index hit_efx on a nil value");
			}
		}

		// hit_efx is stored from GetString with no lookup of the named effect here.
		obj.hit_efx = LuaScriptMgr.GetString(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_hit_efx_anchor(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name hit_efx_anchor");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index hit_efx_anchor on a nil value");
			}
		}

		// hit_efx_anchor is stored as text, separately from hit_efx, so the two can be set in
		// either order.
		obj.hit_efx_anchor = LuaScriptMgr.GetString(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_hit_efx_duration(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name hit_efx_duration");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index hit_efx_duration on a nil value");
			}
		}

		// hit_efx_duration goes through GetNumber and a float cast, unlike the two string hit_efx
		// fields.
		obj.hit_efx_duration = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_born_type(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name born_type");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index born_type on a nil value");
			}
		}

		// born_type is truncated to int; 1.9 stores as 1.
		obj.born_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_hit_height(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name hit_height");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index hit_height on a nil value");
			}
		}

		// hit_height is narrowed to float and stored without reference to height.
		obj.hit_height = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_addunit_con(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUnitCDesc obj = (CSCUnitCDesc)o;
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name addunit_con");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index addunit_con on a nil value");
			}
		}

		// addunit_con is the last string setter; it stores the slot 3 text and pushes nothing
		// back.
		obj.addunit_con = LuaScriptMgr.GetString(L, 3);
		return 0;
	}
	/// <summary>
	/// Set once when the wrapper type is initialised and returned by GetClassType. Register passes
	/// typeof(CSCUnitCDesc) directly, so this field only serves the Lua-side type query.
	/// </summary>
	static System.Type classType = typeof(CSCUnitCDesc);
}
