/*
 * Exposes CSCBuffEffectDesc to Lua. Register installs a library named CSCBuffEffectDesc with a New
 * constructor, GetClassType and fifteen properties, each backed by a static getter and setter
 * callback. Every callback receives only the Lua state and works on its stack. It resolves the C#
 * object in slot 1 and raises a Lua error when that slot yields no such object. A getter then
 * pushes the field and reports one result; a setter writes the value from slot 3 into the field
 * and reports none. Register must run on a state before scripts can use the name.
 */
using UnityEngine;
using System;
using LuaInterface;

/// <summary>
/// Holds only static callbacks and one static Type and keeps no per-object state, so every property
/// access goes straight through to the wrapped CSCBuffEffectDesc instance.
/// </summary>
public class CSCBuffEffectDescWrap {
	/// <summary>
	/// 创建Lua代码访问的C#表
	/// </summary>
	public static void Register(IntPtr L) {
		// The strings are the names scripts call, as CSCBuffEffectDesc.New and
		// CSCBuffEffectDesc.GetClassType. Renaming a string breaks those scripts even when the C#
		// method keeps its name.
		LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("New", _CreateCSCBuffEffectDesc),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry binds one Lua property name to a getter and a setter. Scripts index the name
		// string, not the C# method name, so both callbacks in an entry must touch the same
		// member, or reads and writes would hit different fields.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("parentBuffID", get_parentBuffID, set_parentBuffID),
			new LuaField("parentIdx", get_parentIdx, set_parentIdx),
			new LuaField("type", get_type, set_type),
			new LuaField("param1", get_param1, set_param1),
			new LuaField("param2", get_param2, set_param2),
			new LuaField("param3", get_param3, set_param3),
			new LuaField("param4", get_param4, set_param4),
			new LuaField("param5", get_param5, set_param5),
			new LuaField("param6", get_param6, set_param6),
			new LuaField("param7", get_param7, set_param7),
			new LuaField("param8", get_param8, set_param8),
			new LuaField("trigger", get_trigger, set_trigger),
			new LuaField("target_filter", get_target_filter, set_target_filter),
			new LuaField("times", get_times, set_times),
			new LuaField("bt_name", get_bt_name, set_bt_name),
		};

		// Combines the method and field tables above with System.Object as the base type; nothing
		// in this class is reachable from Lua until this call has run.
		LuaScriptMgr.RegisterLib(L, "CSCBuffEffectDesc", typeof(CSCBuffEffectDesc), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCSCBuffEffectDesc(IntPtr L) {
		// Number of arguments Lua passed to New, read from the stack top.
		int count = LuaDLL.lua_gettop_32(L);

		// Only the zero-argument form is supported. CSCBuffEffectDesc.New() yields a default
		// instance, while New(5) or any other call with arguments takes the error branch.
		if (count == 0)
		{
			// Built with the parameterless constructor, so every field starts at its default until
			// a setter assigns it.
			CSCBuffEffectDesc obj = new CSCBuffEffectDesc();
			// Returning 1 tells Lua that the one value just pushed is the call's result.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// In standard Lua, luaL_error raises an error and does not return to its caller.
			LuaDLL.luaL_error(L, "invalid arguments to method: CSCBuffEffectDesc.New");
		}

		// Reached only if the error branch returns, and completes the method's int return path
		// with zero results.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {
		// classType is a static field set at its declaration, so it already holds
		// typeof(CSCBuffEffectDesc) when this runs.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_parentBuffID(IntPtr L) {
		// Slot 1 holds the receiver of a Lua read such as obj.parentBuffID. GetLuaObject maps it
		// back to a C# object, and the null check below handles the case where no object is found.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// The direct cast throws InvalidCastException if slot 1 maps to a C# object of another
		// type; only a null result reaches the check below.
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)o;

		if(obj == null) {
			// The Lua type of slot 1 picks the message. A plain table means the name was looked up
			// on something that is not this wrapper, while nil, a number or any other type is
			// reported as indexing a nil value.
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name parentBuffID");
			} else {
				LuaDLL.luaL_error(L, "attempt to index parentBuffID on a nil value");
			}
		}

		// The Push overload is chosen from the field's C# type at this call site.
		LuaScriptMgr.Push(L, obj.parentBuffID);
		// One result: the current field value.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_parentIdx(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name parentIdx");
			} else {
				LuaDLL.luaL_error(L, "attempt to index parentIdx on a nil value");
			}
		}

		// Same lookup and error pattern as get_parentBuffID; only the member name in the messages
		// and the field read differ.
		LuaScriptMgr.Push(L, obj.parentIdx);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_type(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name type");
			} else {
				LuaDLL.luaL_error(L, "attempt to index type on a nil value");
			}
		}

		// Scripts read this as obj.type. There it is a plain table key, separate from Lua's global
		// type function.
		LuaScriptMgr.Push(L, obj.type);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_param1(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name param1");
			} else {
				LuaDLL.luaL_error(L, "attempt to index param1 on a nil value");
			}
		}

		// param1 through param8 share this shape, each bound to its own field in Register. Adding
		// a param9 needs a getter, a setter and a LuaField entry together.
		LuaScriptMgr.Push(L, obj.param1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_param2(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name param2");
			} else {
				LuaDLL.luaL_error(L, "attempt to index param2 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.param2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_param3(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name param3");
			} else {
				LuaDLL.luaL_error(L, "attempt to index param3 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.param3);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_param4(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name param4");
			} else {
				LuaDLL.luaL_error(L, "attempt to index param4 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.param4);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_param5(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name param5");
			} else {
				LuaDLL.luaL_error(L, "attempt to index param5 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.param5);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_param6(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name param6");
			} else {
				LuaDLL.luaL_error(L, "attempt to index param6 on a nil value");
			}
		}

		// Reads param6 only; the other paramN values are untouched.
		LuaScriptMgr.Push(L, obj.param6);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_param7(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name param7");
			} else {
				LuaDLL.luaL_error(L, "attempt to index param7 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.param7);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_param8(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name param8");
			} else {
				LuaDLL.luaL_error(L, "attempt to index param8 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.param8);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_trigger(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name trigger");
			} else {
				LuaDLL.luaL_error(L, "attempt to index trigger on a nil value");
			}
		}

		// Pushes trigger as stored; no translation happens here.
		LuaScriptMgr.Push(L, obj.trigger);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_target_filter(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name target_filter");
			} else {
				LuaDLL.luaL_error(L, "attempt to index target_filter on a nil value");
			}
		}

		// Field name and Lua key are identical, underscore included, so scripts write
		// obj.target_filter.
		LuaScriptMgr.Push(L, obj.target_filter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_times(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name times");
			} else {
				LuaDLL.luaL_error(L, "attempt to index times on a nil value");
			}
		}

		// Returns the stored count unchanged; nothing here decrements or checks it.
		LuaScriptMgr.Push(L, obj.times);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bt_name(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name bt_name");
			} else {
				LuaDLL.luaL_error(L, "attempt to index bt_name on a nil value");
			}
		}

		// bt_name is the only property read from a string; the setters of the other fourteen
		// assign int values.
		LuaScriptMgr.Push(L, obj.bt_name);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_parentBuffID(IntPtr L) {
		// Setters repeat the getters' lookup of slot 1, so a bad receiver fails with the same
		// messages as a read would.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name parentBuffID");
			} else {
				LuaDLL.luaL_error(L, "attempt to index parentBuffID on a nil value");
			}
		}

		// Slot 3 holds the assigned value: for obj.parentBuffID = v the arguments are the object,
		// the key string and v. The int cast drops any fraction, so 7.9 is stored as 7 and -7.9 as
		// -7.
		obj.parentBuffID = (int)LuaScriptMgr.GetNumber(L, 3);
		// Zero results, since an assignment returns nothing to Lua.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_parentIdx(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name parentIdx");
			} else {
				LuaDLL.luaL_error(L, "attempt to index parentIdx on a nil value");
			}
		}

		// Same conversion as set_parentBuffID; a value of 2.5 is stored as 2.
		obj.parentIdx = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_type(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name type");
			} else {
				LuaDLL.luaL_error(L, "attempt to index type on a nil value");
			}
		}

		// Assigns obj.type from a Lua number; a string in slot 3 goes through GetNumber just like
		// any other value.
		obj.type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_param1(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name param1");
			} else {
				LuaDLL.luaL_error(L, "attempt to index param1 on a nil value");
			}
		}

		// Each paramN setter writes only its own field, and no range check is made, so any number
		// in int range is stored as is.
		obj.param1 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_param2(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name param2");
			} else {
				LuaDLL.luaL_error(L, "attempt to index param2 on a nil value");
			}
		}

		obj.param2 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_param3(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name param3");
			} else {
				LuaDLL.luaL_error(L, "attempt to index param3 on a nil value");
			}
		}

		obj.param3 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_param4(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name param4");
			} else {
				LuaDLL.luaL_error(L, "attempt to index param4 on a nil value");
			}
		}

		obj.param4 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_param5(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name param5");
			} else {
				LuaDLL.luaL_error(L, "attempt to index param5 on a nil value");
			}
		}

		obj.param5 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_param6(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name param6");
			} else {
				LuaDLL.luaL_error(L, "attempt to index param6 on a nil value");
			}
		}

		obj.param6 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_param7(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name param7");
			} else {
				LuaDLL.luaL_error(L, "attempt to index param7 on a nil value");
			}
		}

		obj.param7 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_param8(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name param8");
			} else {
				LuaDLL.luaL_error(L, "attempt to index param8 on a nil value");
			}
		}

		// Last of the eight param setters; like the rest it reads slot 3, never slot 2.
		obj.param8 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_trigger(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name trigger");
			} else {
				LuaDLL.luaL_error(L, "attempt to index trigger on a nil value");
			}
		}

		// trigger is stored as a truncated int, so 1.0 and 1.9 both become 1.
		obj.trigger = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_target_filter(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name target_filter");
			} else {
				LuaDLL.luaL_error(L, "attempt to index target_filter on a nil value");
			}
		}

		// Written like the other int fields; the value is not validated here.
		obj.target_filter = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_times(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name times");
			} else {
				LuaDLL.luaL_error(L, "attempt to index times on a nil value");
			}
		}

		// Zero and negative counts are stored without complaint.
		obj.times = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bt_name(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCBuffEffectDesc obj = (CSCBuffEffectDesc)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name bt_name");
			} else {
				LuaDLL.luaL_error(L, "attempt to index bt_name on a nil value");
			}
		}

		// GetString reads slot 3 as a string; this is the only setter that bypasses GetNumber and
		// the int cast.
		obj.bt_name = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Cached Type handed to Lua by GetClassType; Register passes typeof(CSCBuffEffectDesc)
	/// directly instead of reading this field.
	/// </summary>
	static Type classType = typeof(CSCBuffEffectDesc);
}
