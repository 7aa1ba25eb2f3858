/*
 * Exposes CSCSkillStageDesc objects to Lua scripts through the LuaInterface binding layer.
 * Register gives LuaScriptMgr.RegisterLib two tables: one of callable methods (New, InitArr,
 * GetClassType) and one of named fields, each paired with a getter stub and a setter stub. Every
 * stub is a static LuaCSFunction that reads its arguments from the stack of the Lua state L and
 * returns how many values it pushed back. Getters and setters follow one pattern: they take the
 * target object from stack slot 1 and raise a Lua error if it is missing; otherwise they push the
 * field or overwrite it from slot 3. The static classType field is the only shared state, and
 * GetClassType reads it.
 */
using System;
using LuaInterface;

public class CSCSkillStageDescWrap {
	/// <summary>
	/// Must run against a Lua state before scripts use CSCSkillStageDesc, because none of the names
	/// below resolve from Lua until RegisterLib has received these tables.
	/// </summary>
	public static void Register(IntPtr L) {
		// Methods callable from Lua. The string is the name scripts use and the delegate is the
		// stub that runs. "New" maps to _CreateCSCSkillStageDesc, so the Lua-side constructor name
		// differs from the C# stub name.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("InitArr", InitArr),
			new LuaMethod("New", _CreateCSCSkillStageDesc),
			new LuaMethod("GetClassType", GetClassType),
		};

		// One entry per exposed field, pairing a Lua name with its getter and setter stub. Lua
		// indexes by the string, not the stub name, so renaming a string changes what scripts must
		// write. A field left out of this array can't be reached from Lua even though its stubs
		// exist.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", get_id, set_id),
			new LuaField("target_filter", get_target_filter, set_target_filter),
			new LuaField("hit_interval", get_hit_interval, set_hit_interval),
			new LuaField("prepare_time", get_prepare_time, set_prepare_time),
			new LuaField("hit_count", get_hit_count, set_hit_count),
			new LuaField("target_count", get_target_count, set_target_count),
			new LuaField("stage_type", get_stage_type, set_stage_type),
			new LuaField("stage_param1", get_stage_param1, set_stage_param1),
			new LuaField("stage_param2", get_stage_param2, set_stage_param2),
			new LuaField("targeting_method", get_targeting_method, set_targeting_method),
			new LuaField("targeting_method_param1", get_targeting_method_param1, set_targeting_method_param1),
			new LuaField("targeting_method_param2", get_targeting_method_param2, set_targeting_method_param2),
			new LuaField("targeting_method_param3", get_targeting_method_param3, set_targeting_method_param3),
			new LuaField("range_type", get_range_type, set_range_type),
			new LuaField("range_param1", get_range_param1, set_range_param1),
			new LuaField("range_param2", get_range_param2, set_range_param2),
			new LuaField("range_param3", get_range_param3, set_range_param3),
			new LuaField("range_param4", get_range_param4, set_range_param4),
			new LuaField("dmg_range_type", get_dmg_range_type, set_dmg_range_type),
			new LuaField("effect_num", get_effect_num, set_effect_num),
			new LuaField("effect_param1", get_effect_param1, set_effect_param1),
			new LuaField("effect_param2", get_effect_param2, set_effect_param2),
			new LuaField("effect_param3", get_effect_param3, set_effect_param3),
			new LuaField("effect_param4", get_effect_param4, set_effect_param4),
			new LuaField("effect_param5", get_effect_param5, set_effect_param5),
			new LuaField("effect_param6", get_effect_param6, set_effect_param6),
			new LuaField("effect_param7", get_effect_param7, set_effect_param7),
			new LuaField("effect_param8", get_effect_param8, set_effect_param8),
			new LuaField("armor_eff_mods", get_armor_eff_mods, set_armor_eff_mods),
			new LuaField("target_filter_and", get_target_filter_and, set_target_filter_and),
			new LuaField("targeting_method_param4", get_targeting_method_param4, set_targeting_method_param4),
			new LuaField("target_filter2", get_target_filter2, set_target_filter2),
			new LuaField("effect_type", get_effect_type, set_effect_type),
			new LuaField("bt_name", get_bt_name, set_bt_name),
		};

		// Ties the Lua name "CSCSkillStageDesc", the C# type, the method table and the field table
		// together in one call, with System.Object passed as the base type.
		LuaScriptMgr.RegisterLib(L, "CSCSkillStageDesc", typeof(CSCSkillStageDesc), regs, fields, typeof(System.Object));
	}

	/// <summary>
	/// Lua-side constructor. The MonoPInvokeCallback attribute lets native Lua code call this
	/// static method back on ahead-of-time compiled platforms, and every stub in this class carries
	/// it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCSCSkillStageDesc(IntPtr L) {
		// lua_gettop returns the index of the top stack slot, which for a fresh call equals the
		// number of arguments Lua passed.
		int count = LuaDLL.lua_gettop_32(L);

		// Only the zero-argument form builds an object. CSCSkillStageDesc.New() gives count 0,
		// while New(5) gives count 1. CSCSkillStageDesc:New() also gives 1, because the colon
		// passes the table as a first argument, so both of those fall through to the error.
		if (count == 0) {
			CSCSkillStageDesc obj = new CSCSkillStageDesc();
			// Pushes the new object as the single result; returning 1 tells Lua that one value is
			// on the stack for the caller.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		// In the Lua C API luaL_error does not return; it raises the error in the calling script
		// with this message.
		LuaDLL.luaL_error(L, "invalid arguments to method: CSCSkillStageDesc.New");
		return 0;
	}

	/// <summary>
	/// Reads nothing from the stack and pushes the cached Type in classType, so scripts receive the
	/// System.Type for CSCSkillStageDesc as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter for id. GetLuaObject resolves slot 1, the value being indexed, to its C# object. The
	/// cast passes null through unchanged but throws InvalidCastException if slot 1 holds a C#
	/// object of another type. Every getter below repeats these steps and differs only in the field
	/// read and the name in the error text.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_id(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		// A null obj is reported in two ways. If slot 1 is a Lua table, the message says the
		// member name is unknown; for nil or any other non-object value, it reports indexing a nil
		// value. Because luaL_error raises instead of returning, obj.id below is reached only with
		// a non-null obj.
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name id");
			} else {
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}

		// Pushes the field's current value as one result. The setter truncates to int, so writing
		// 7.9 from Lua makes this read back 7.
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	/// <summary>
	/// Getter for target_filter. Its setter truncates, so after a script writes 5.5 this pushes 5.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_target_filter(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name target_filter");
			} else {
				LuaDLL.luaL_error(L, "attempt to index target_filter on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.target_filter);
		return 1;
	}

	/// <summary>
	/// Getter for hit_interval. Its setter stores GetNumber's result without an int cast, so a
	/// written 0.5 can come back as 0.5 instead of 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_hit_interval(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name hit_interval");
			} else {
				LuaDLL.luaL_error(L, "attempt to index hit_interval on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.hit_interval);
		return 1;
	}

	/// <summary>
	/// Getter for prepare_time. Like hit_interval, its setter skips the int cast, so fractional
	/// values written from Lua are not cut to whole numbers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_prepare_time(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name prepare_time");
			} else {
				LuaDLL.luaL_error(L, "attempt to index prepare_time on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.prepare_time);
		return 1;
	}

	/// <summary>
	/// Getter for hit_count. Values come back as whole numbers because set_hit_count truncates;
	/// writing 3.2 reads back 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_hit_count(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name hit_count");
			} else {
				LuaDLL.luaL_error(L, "attempt to index hit_count on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.hit_count);
		return 1;
	}

	/// <summary>
	/// Getter for target_count. The paired setter truncates toward zero, so -1.5 is stored and read
	/// back as -1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_target_count(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name target_count");
			} else {
				LuaDLL.luaL_error(L, "attempt to index target_count on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.target_count);
		return 1;
	}

	/// <summary>
	/// Getter for stage_type. The setter casts to int, so a script writing 2.0 or 2.99 sees 2 here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_stage_type(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name stage_type");
			} else {
				LuaDLL.luaL_error(L, "attempt to index stage_type on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.stage_type);
		return 1;
	}

	/// <summary>
	/// Getter for stage_param1. It reads back the truncated int stored by set_stage_param1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_stage_param1(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name stage_param1");
			} else {
				LuaDLL.luaL_error(L, "attempt to index stage_param1 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.stage_param1);
		return 1;
	}

	/// <summary>
	/// Getter for stage_param2. Like stage_param1, it holds whatever int the setter produced after
	/// truncation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_stage_param2(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name stage_param2");
			} else {
				LuaDLL.luaL_error(L, "attempt to index stage_param2 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.stage_param2);
		return 1;
	}

	/// <summary>
	/// Getter for targeting_method. Its value comes from an int-cast setter, so any fraction
	/// written from Lua is gone by the time it is read here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targeting_method(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name targeting_method");
			} else {
				LuaDLL.luaL_error(L, "attempt to index targeting_method on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.targeting_method);
		return 1;
	}

	/// <summary>
	/// Getter for targeting_method_param1. It is one of four targeting_method_param fields, all set
	/// through an int cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targeting_method_param1(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name targeting_method_param1");
			} else {
				LuaDLL.luaL_error(L, "attempt to index targeting_method_param1 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.targeting_method_param1);
		return 1;
	}

	/// <summary>
	/// Getter for targeting_method_param2. It follows the same lookup and error split as get_id.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targeting_method_param2(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name targeting_method_param2");
			} else {
				LuaDLL.luaL_error(L, "attempt to index targeting_method_param2 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.targeting_method_param2);
		return 1;
	}

	/// <summary>
	/// Getter for targeting_method_param3. Its getter and setter sit in the same order as the field
	/// table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targeting_method_param3(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name targeting_method_param3");
			} else {
				LuaDLL.luaL_error(L, "attempt to index targeting_method_param3 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.targeting_method_param3);
		return 1;
	}

	/// <summary>
	/// Getter for range_type. Unlike range_param1 to range_param4, this field's setter truncates to
	/// int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_range_type(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name range_type");
			} else {
				LuaDLL.luaL_error(L, "attempt to index range_type on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.range_type);
		return 1;
	}

	/// <summary>
	/// Getter for range_param1. Its setter assigns GetNumber's result directly, so 1.75 written
	/// from Lua is kept with its fraction.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_range_param1(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name range_param1");
			} else {
				LuaDLL.luaL_error(L, "attempt to index range_param1 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.range_param1);
		return 1;
	}

	/// <summary>
	/// Getter for range_param2. It is paired with an uncast setter, like range_param1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_range_param2(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name range_param2");
			} else {
				LuaDLL.luaL_error(L, "attempt to index range_param2 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.range_param2);
		return 1;
	}

	/// <summary>
	/// Getter for range_param3. Its setter has no int cast, so fractions written from Lua are kept.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_range_param3(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name range_param3");
			} else {
				LuaDLL.luaL_error(L, "attempt to index range_param3 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.range_param3);
		return 1;
	}

	/// <summary>
	/// Getter for range_param4. It is the last of the four range params stored without truncation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_range_param4(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name range_param4");
			} else {
				LuaDLL.luaL_error(L, "attempt to index range_param4 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.range_param4);
		return 1;
	}

	/// <summary>
	/// Getter for dmg_range_type. Its setter truncates, so 1.9 reads back as 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_dmg_range_type(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name dmg_range_type");
			} else {
				LuaDLL.luaL_error(L, "attempt to index dmg_range_type on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.dmg_range_type);
		return 1;
	}

	/// <summary>
	/// Getter for effect_num. It is stored through an int cast like the effect_param fields that
	/// follow.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_effect_num(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name effect_num");
			} else {
				LuaDLL.luaL_error(L, "attempt to index effect_num on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.effect_num);
		return 1;
	}

	/// <summary>
	/// Getter for effect_param1. All eight effect_param getters share this shape, and their setters
	/// all truncate to int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_effect_param1(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name effect_param1");
			} else {
				LuaDLL.luaL_error(L, "attempt to index effect_param1 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.effect_param1);
		return 1;
	}

	/// <summary>
	/// Getter for effect_param2. It uses the same object check and error messages as get_id, with
	/// its own field name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_effect_param2(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name effect_param2");
			} else {
				LuaDLL.luaL_error(L, "attempt to index effect_param2 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.effect_param2);
		return 1;
	}

	/// <summary>
	/// Getter for effect_param3. It pushes the int stored by set_effect_param3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_effect_param3(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name effect_param3");
			} else {
				LuaDLL.luaL_error(L, "attempt to index effect_param3 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.effect_param3);
		return 1;
	}

	/// <summary>
	/// Getter for effect_param4. It pushes the int stored by set_effect_param4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_effect_param4(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name effect_param4");
			} else {
				LuaDLL.luaL_error(L, "attempt to index effect_param4 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.effect_param4);
		return 1;
	}

	/// <summary>
	/// Getter for effect_param5. It pushes the int stored by set_effect_param5.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_effect_param5(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name effect_param5");
			} else {
				LuaDLL.luaL_error(L, "attempt to index effect_param5 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.effect_param5);
		return 1;
	}

	/// <summary>
	/// Getter for effect_param6. It pushes the int stored by set_effect_param6.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_effect_param6(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name effect_param6");
			} else {
				LuaDLL.luaL_error(L, "attempt to index effect_param6 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.effect_param6);
		return 1;
	}

	/// <summary>
	/// Getter for effect_param7. It pushes the int stored by set_effect_param7.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_effect_param7(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name effect_param7");
			} else {
				LuaDLL.luaL_error(L, "attempt to index effect_param7 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.effect_param7);
		return 1;
	}

	/// <summary>
	/// Getter for effect_param8. It is the last of the numbered effect params.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_effect_param8(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name effect_param8");
			} else {
				LuaDLL.luaL_error(L, "attempt to index effect_param8 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.effect_param8);
		return 1;
	}

	/// <summary>
	/// Getter for armor_eff_mods. This is the only getter that calls PushArray instead of Push. It
	/// pairs with set_armor_eff_mods, which reads the value back with
	/// GetArrayObject&lt;CSArmorEffectMod&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_armor_eff_mods(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name armor_eff_mods");
			} else {
				LuaDLL.luaL_error(L, "attempt to index armor_eff_mods on a nil value");
			}
		}

		LuaScriptMgr.PushArray(L, obj.armor_eff_mods);
		return 1;
	}

	/// <summary>
	/// Getter for target_filter_and. It is an int-cast field, so 4.4 written from Lua reads back 4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_target_filter_and(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name target_filter_and");
			} else {
				LuaDLL.luaL_error(L, "attempt to index target_filter_and on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.target_filter_and);
		return 1;
	}

	/// <summary>
	/// Getter for targeting_method_param4. It is listed after target_filter_and in the field table
	/// but behaves like targeting_method_param1 to targeting_method_param3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targeting_method_param4(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name targeting_method_param4");
			} else {
				LuaDLL.luaL_error(L, "attempt to index targeting_method_param4 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.targeting_method_param4);
		return 1;
	}

	/// <summary>
	/// Getter for target_filter2. It is set through an int cast like target_filter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_target_filter2(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name target_filter2");
			} else {
				LuaDLL.luaL_error(L, "attempt to index target_filter2 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.target_filter2);
		return 1;
	}

	/// <summary>
	/// Getter for effect_type. Its value was truncated to int by set_effect_type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_effect_type(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name effect_type");
			} else {
				LuaDLL.luaL_error(L, "attempt to index effect_type on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.effect_type);
		return 1;
	}

	/// <summary>
	/// Getter for bt_name. It pushes the string last stored by set_bt_name, which is the only
	/// setter that reads its value with GetString.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bt_name(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name bt_name");
			} else {
				LuaDLL.luaL_error(L, "attempt to index bt_name on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.bt_name);
		return 1;
	}

	/// <summary>
	/// Setter for id. It uses the same lookup and error split as the getters, then reads the new
	/// value from slot 3; slot 2 is not read. It returns 0 because nothing is pushed back to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_id(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name id");
			} else {
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}

		// GetNumber returns the Lua number as a double, and the (int) cast truncates toward zero,
		// so 3.9 stores 3 and -3.9 stores -3. In an unchecked context, values outside the int
		// range give an unspecified int rather than an error.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_target_filter(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name target_filter");
			} else {
				LuaDLL.luaL_error(L, "attempt to index target_filter on a nil value");
			}
		}

		// Truncated to int like id, so writing 6.7 stores 6.
		obj.target_filter = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_hit_interval(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name hit_interval");
			} else {
				LuaDLL.luaL_error(L, "attempt to index hit_interval on a nil value");
			}
		}

		// No int cast here, so the number from slot 3 is stored as GetNumber returns it, including
		// fractions such as 0.25.
		obj.hit_interval = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_prepare_time(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name prepare_time");
			} else {
				LuaDLL.luaL_error(L, "attempt to index prepare_time on a nil value");
			}
		}

		// Stored without an int cast, like hit_interval.
		obj.prepare_time = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_hit_count(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name hit_count");
			} else {
				LuaDLL.luaL_error(L, "attempt to index hit_count on a nil value");
			}
		}

		// The int cast drops any fraction, so 10.99 becomes 10.
		obj.hit_count = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_target_count(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name target_count");
			} else {
				LuaDLL.luaL_error(L, "attempt to index target_count on a nil value");
			}
		}

		// Truncates toward zero, so -2.5 becomes -2.
		obj.target_count = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_stage_type(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name stage_type");
			} else {
				LuaDLL.luaL_error(L, "attempt to index stage_type on a nil value");
			}
		}

		// Whole-number part only, so 1.5 stores 1.
		obj.stage_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_stage_param1(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name stage_param1");
			} else {
				LuaDLL.luaL_error(L, "attempt to index stage_param1 on a nil value");
			}
		}

		// The int cast means a script passing 0.9 stores 0.
		obj.stage_param1 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_stage_param2(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name stage_param2");
			} else {
				LuaDLL.luaL_error(L, "attempt to index stage_param2 on a nil value");
			}
		}

		// Truncated like stage_param1.
		obj.stage_param2 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targeting_method(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name targeting_method");
			} else {
				LuaDLL.luaL_error(L, "attempt to index targeting_method on a nil value");
			}
		}

		// The int cast drops fractions, so 3.3 stores 3.
		obj.targeting_method = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targeting_method_param1(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name targeting_method_param1");
			} else {
				LuaDLL.luaL_error(L, "attempt to index targeting_method_param1 on a nil value");
			}
		}

		// Truncated to int, as for the other targeting_method params.
		obj.targeting_method_param1 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targeting_method_param2(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name targeting_method_param2");
			} else {
				LuaDLL.luaL_error(L, "attempt to index targeting_method_param2 on a nil value");
			}
		}

		// Truncated to int, so 8.8 stores 8.
		obj.targeting_method_param2 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targeting_method_param3(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name targeting_method_param3");
			} else {
				LuaDLL.luaL_error(L, "attempt to index targeting_method_param3 on a nil value");
			}
		}

		// Truncated to int, so -0.7 stores 0.
		obj.targeting_method_param3 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_range_type(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name range_type");
			} else {
				LuaDLL.luaL_error(L, "attempt to index range_type on a nil value");
			}
		}

		// Unlike the four range_param setters that follow, this one truncates to int.
		obj.range_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_range_param1(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name range_param1");
			} else {
				LuaDLL.luaL_error(L, "attempt to index range_param1 on a nil value");
			}
		}

		// No cast, so 2.5 is stored as 2.5.
		obj.range_param1 = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_range_param2(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name range_param2");
			} else {
				LuaDLL.luaL_error(L, "attempt to index range_param2 on a nil value");
			}
		}

		// No cast, so fractions written from Lua are kept.
		obj.range_param2 = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_range_param3(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name range_param3");
			} else {
				LuaDLL.luaL_error(L, "attempt to index range_param3 on a nil value");
			}
		}

		// No cast; the value from slot 3 is stored as given.
		obj.range_param3 = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_range_param4(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name range_param4");
			} else {
				LuaDLL.luaL_error(L, "attempt to index range_param4 on a nil value");
			}
		}

		// No cast, the same as range_param1 to range_param3.
		obj.range_param4 = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_dmg_range_type(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name dmg_range_type");
			} else {
				LuaDLL.luaL_error(L, "attempt to index dmg_range_type on a nil value");
			}
		}

		// Truncated to int, so 1.9 stores 1.
		obj.dmg_range_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_effect_num(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name effect_num");
			} else {
				LuaDLL.luaL_error(L, "attempt to index effect_num on a nil value");
			}
		}

		// The int cast cuts 4.6 down to 4.
		obj.effect_num = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_effect_param1(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name effect_param1");
			} else {
				LuaDLL.luaL_error(L, "attempt to index effect_param1 on a nil value");
			}
		}

		// Truncated to int; this holds for all eight effect_param setters.
		obj.effect_param1 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_effect_param2(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name effect_param2");
			} else {
				LuaDLL.luaL_error(L, "attempt to index effect_param2 on a nil value");
			}
		}

		// Truncated to int, so 12.3 stores 12.
		obj.effect_param2 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_effect_param3(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name effect_param3");
			} else {
				LuaDLL.luaL_error(L, "attempt to index effect_param3 on a nil value");
			}
		}

		// Truncated to int, so 5.999 stores 5.
		obj.effect_param3 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_effect_param4(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name effect_param4");
			} else {
				LuaDLL.luaL_error(L, "attempt to index effect_param4 on a nil value");
			}
		}

		// Truncated to int.
		obj.effect_param4 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_effect_param5(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name effect_param5");
			} else {
				LuaDLL.luaL_error(L, "attempt to index effect_param5 on a nil value");
			}
		}

		// Truncated to int, so -9.1 stores -9.
		obj.effect_param5 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_effect_param6(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name effect_param6");
			} else {
				LuaDLL.luaL_error(L, "attempt to index effect_param6 on a nil value");
			}
		}

		// Truncated to int.
		obj.effect_param6 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_effect_param7(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name effect_param7");
			} else {
				LuaDLL.luaL_error(L, "attempt to index effect_param7 on a nil value");
			}
		}

		// Truncated to int, so 100.5 stores 100.
		obj.effect_param7 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_effect_param8(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name effect_param8");
			} else {
				LuaDLL.luaL_error(L, "attempt to index effect_param8 on a nil value");
			}
		}

		// Truncated to int; this is the last of the numbered effect params.
		obj.effect_param8 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_armor_eff_mods(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name armor_eff_mods");
			} else {
				LuaDLL.luaL_error(L, "attempt to index armor_eff_mods on a nil value");
			}
		}

		// GetArrayObject<CSArmorEffectMod> reads slot 3 as an array of that element type. The
		// assignment replaces whatever array the field held before rather than merging into it.
		obj.armor_eff_mods = LuaScriptMgr.GetArrayObject<CSArmorEffectMod>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_target_filter_and(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name target_filter_and");
			} else {
				LuaDLL.luaL_error(L, "attempt to index target_filter_and on a nil value");
			}
		}

		// Truncated to int, so 7.2 stores 7.
		obj.target_filter_and = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targeting_method_param4(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name targeting_method_param4");
			} else {
				LuaDLL.luaL_error(L, "attempt to index targeting_method_param4 on a nil value");
			}
		}

		// Truncated to int, as for targeting_method_param1 to targeting_method_param3.
		obj.targeting_method_param4 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_target_filter2(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name target_filter2");
			} else {
				LuaDLL.luaL_error(L, "attempt to index target_filter2 on a nil value");
			}
		}

		// Truncated to int, so 2.8 stores 2.
		obj.target_filter2 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_effect_type(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name effect_type");
			} else {
				LuaDLL.luaL_error(L, "attempt to index effect_type on a nil value");
			}
		}

		// Truncated to int, so 3.5 stores 3.
		obj.effect_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bt_name(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name bt_name");
			} else {
				LuaDLL.luaL_error(L, "attempt to index bt_name on a nil value");
			}
		}

		// GetString reads slot 3 as a string; this is the only field setter here that neither uses
		// GetNumber nor reads an array.
		obj.bt_name = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Forwards InitArr to the C# object. CheckArgsCount rejects any call that does not pass
	/// exactly two arguments, so scripts call obj:InitArr(n), with the colon supplying obj as
	/// argument 1. The number is truncated like the int fields, so InitArr(4.8) passes 4. The
	/// method returns 0 because it pushes no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitArr(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CSCSkillStageDesc obj = (CSCSkillStageDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCSkillStageDesc");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.InitArr(arg0);
		return 0;
	}

	/// <summary>
	/// Initialized once with the class and read by GetClassType, so every call pushes this same
	/// Type object.
	/// </summary>
	static Type classType = typeof(CSCSkillStageDesc);
}
