/*
 * Exposes CSCSceneElementDesc to Lua through LuaInterface. Register hands a table of method
 * callbacks and one getter/setter pair per field to LuaScriptMgr.RegisterLib under the Lua name
 * "CSCSceneElementDesc". Lua calls then enter the static callbacks, which read their arguments
 * from the Lua stack at L, act on the wrapped object, and return how many values they pushed.
 * Every getter and setter first recovers the object from stack slot 1 and raises a Lua error if it
 * cannot. Getters then push one field value, while setters read the new value from slot 3 and
 * convert it to a number type or a string.
 */
using System;
using LuaInterface;

public class CSCSceneElementDescWrap
{
	/// <summary>
	/// Called once per Lua state. The strings in regs and fields are the names Lua scripts use, so
	/// renaming an entry here changes the API scripts see even if the C# member keeps its name.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// These methods are callable on the registered table. Unlike the field callbacks, neither
		// of them reads an object from slot 1.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCSCSceneElementDesc),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each LuaField pairs a getter with a setter for one member. A member left out of this
		// list cannot be reached from Lua at all.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", get_id, set_id),
			new LuaField("ele_type", get_ele_type, set_ele_type),
			new LuaField("scene_id", get_scene_id, set_scene_id),
			new LuaField("x", get_x, set_x),
			new LuaField("y", get_y, set_y),
			new LuaField("z", get_z, set_z),
			new LuaField("name", get_name, set_name),
			new LuaField("res_id", get_res_id, set_res_id),
			new LuaField("open_cost_time", get_open_cost_time, set_open_cost_time),
		};

		// Scripts reach everything through this name, as in CSCSceneElementDesc.New(). Keep it in
		// step with the name used in the error text of _CreateCSCSceneElementDesc.
		LuaScriptMgr.RegisterLib(L, "CSCSceneElementDesc", typeof(CSCSceneElementDesc), regs, fields, typeof(System.Object));
	}

	/// <summary>
	/// The attribute lets this static method be handed to native Lua as a callback on ahead-of-time
	/// compiled platforms. Every callback in this class is static and carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCSCSceneElementDesc(IntPtr L)
	{
		// The stack height here equals the number of arguments passed to New.
		int count = LuaDLL.lua_gettop_32(L);

		// Only the no-argument form is supported. New() yields a fresh object with default field
		// values, while New(5) has a count of 1 and falls through to the error.
		if (count == 0)
		{
			CSCSceneElementDesc obj = new CSCSceneElementDesc();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		// luaL_error raises a Lua error instead of returning normally, so the return 0 below is
		// not reached in practice. C# still requires a return statement.
		LuaDLL.luaL_error(L, "invalid arguments to method: CSCSceneElementDesc.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached classType so scripts can get the System.Type of the wrapped class. Any
		// arguments are ignored.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_id(IntPtr L)
	{
		// Slot 1 holds the receiver, for example desc in desc.id, and GetLuaObject maps it back to
		// the C# instance. The cast throws InvalidCastException if that instance is of some other
		// class.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSceneElementDesc obj = (CSCSceneElementDesc)o;
		if (obj == null)
		{
			// A null result is split by Lua type. A table in slot 1 reports the member as unknown,
			// and anything else, such as nil, reports indexing a nil value.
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

		// Reached only with a non-null obj, because both error branches raise a Lua error. The int
		// goes to Lua as a number, and returning 1 tells Lua that one result was pushed.
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ele_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSceneElementDesc obj = (CSCSceneElementDesc)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ele_type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ele_type on a nil value");
			}
		}

		// Uses the same lookup and error split as get_id, differing only in the member name and
		// the field pushed.
		LuaScriptMgr.Push(L, obj.ele_type);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scene_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSceneElementDesc obj = (CSCSceneElementDesc)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name scene_id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index scene_id on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.scene_id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_x(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSceneElementDesc obj = (CSCSceneElementDesc)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name x");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index x on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.x);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_y(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSceneElementDesc obj = (CSCSceneElementDesc)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name y");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index y on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.y);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_z(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSceneElementDesc obj = (CSCSceneElementDesc)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name z");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index z on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.z);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_name(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSceneElementDesc obj = (CSCSceneElementDesc)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name name");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index name on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.name);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_res_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSceneElementDesc obj = (CSCSceneElementDesc)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name res_id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index res_id on a nil value");
			}
		}

		// Every getter ends the same way: it pushes exactly one value and returns 1.
		LuaScriptMgr.Push(L, obj.res_id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_open_cost_time(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSceneElementDesc obj = (CSCSceneElementDesc)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name open_cost_time");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index open_cost_time on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.open_cost_time);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_id(IntPtr L)
	{
		// Setters share the getters' receiver check and messages, so a bad receiver gives the same
		// Lua error whether the field was being read or written.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSceneElementDesc obj = (CSCSceneElementDesc)o;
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

		// The new value comes from slot 3, and slot 2 is not read. Lua numbers are doubles, so the
		// cast truncates toward zero: 3.9 becomes 3 and -2.7 becomes -2. Returning 0 means no
		// results are pushed.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ele_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSceneElementDesc obj = (CSCSceneElementDesc)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ele_type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ele_type on a nil value");
			}
		}

		obj.ele_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scene_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSceneElementDesc obj = (CSCSceneElementDesc)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name scene_id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index scene_id on a nil value");
			}
		}

		// scene_id is converted with a uint cast, so a Lua value of 12.6 is stored as 12.
		obj.scene_id = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_x(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSceneElementDesc obj = (CSCSceneElementDesc)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name x");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index x on a nil value");
			}
		}

		// x, y and z are stored as int in the same way as id. Fractional coordinates therefore
		// lose their fraction, so 10.5 becomes 10.
		obj.x = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_y(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSceneElementDesc obj = (CSCSceneElementDesc)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name y");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index y on a nil value");
			}
		}

		obj.y = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_z(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSceneElementDesc obj = (CSCSceneElementDesc)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name z");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index z on a nil value");
			}
		}

		obj.z = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_name(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSceneElementDesc obj = (CSCSceneElementDesc)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name name");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index name on a nil value");
			}
		}

		// name is the only member read with GetString rather than converted from a number.
		obj.name = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_res_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSceneElementDesc obj = (CSCSceneElementDesc)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name res_id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index res_id on a nil value");
			}
		}

		// res_id and open_cost_time use the same uint truncation as scene_id, so 7.8 is stored as
		// 7.
		obj.res_id = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_open_cost_time(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCSceneElementDesc obj = (CSCSceneElementDesc)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name open_cost_time");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index open_cost_time on a nil value");
			}
		}

		obj.open_cost_time = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Computed once for the class and read only by GetClassType.
	/// </summary>
	static Type classType = typeof(CSCSceneElementDesc);
}
