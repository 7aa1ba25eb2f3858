/// <summary>
/// Exposes CSCMapTriggerDesc to Lua scripts. Register hands three methods and twelve field
/// accessors to LuaScriptMgr.RegisterLib, after which Lua code can create instances, read and write
/// their fields, and call InitArr. Each callback receives only the Lua state, finds its target
/// object in stack slot 1, and exchanges values through the Lua stack; the int it returns is the
/// number of values it pushed. All getters and setters share one guard that raises a Lua error when
/// slot 1 holds no CSCMapTriggerDesc. The only shared state is the static classType field.
/// </summary>
public class CSCMapTriggerDescWrap {
	/// <summary>
	/// Must run before any Lua script touches CSCMapTriggerDesc, because none of the names below
	/// exist on the Lua side until RegisterLib has been called.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// Method names as Lua sees them; "New" is bound to the constructor wrapper, not to a
		// method of that name on the class.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("InitArr", InitArr),
			new LuaMethod("New", _CreateCSCMapTriggerDesc),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry pairs a Lua-visible name with its getter and setter; changing a string here
		// renames the field for Lua only, while the callbacks still read and write the same C#
		// member.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", get_id, set_id),
			new LuaField("scene_id", get_scene_id, set_scene_id),
			new LuaField("area_type", get_area_type, set_area_type),
			new LuaField("area_type_param1", get_area_type_param1, set_area_type_param1),
			new LuaField("area_type_param2", get_area_type_param2, set_area_type_param2),
			new LuaField("area_type_param3", get_area_type_param3, set_area_type_param3),
			new LuaField("parent_trigger", get_parent_trigger, set_parent_trigger),
			new LuaField("x", get_x, set_x),
			new LuaField("y", get_y, set_y),
			new LuaField("cond_logic_type", get_cond_logic_type, set_cond_logic_type),
			new LuaField("trigger_cond", get_trigger_cond, set_trigger_cond),
			new LuaField("trigger_func", get_trigger_func, set_trigger_func),
		};

		// The last argument passes typeof(object) as the base type of the registered library.
		LuaScriptMgr.RegisterLib(L, "CSCMapTriggerDesc", typeof(CSCMapTriggerDesc), regs, fields, typeof(object));
	}

	/// <summary>
	/// Constructor bridge: accepts only a call with no arguments and pushes the new object as its
	/// single result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateCSCMapTriggerDesc(System.IntPtr L) {
		// lua_gettop_32 gives the number of values on the stack, which is the number of arguments
		// passed to New.
		int count = LuaInterface.LuaDLL.lua_gettop_32(L);

		// Only the parameterless constructor is reachable; New(5), or any call with one or more
		// arguments, falls through to the error.
		if (count == 0)
		{
			CSCMapTriggerDesc obj = new CSCMapTriggerDesc();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		
		// Under the Lua C API, luaL_error raises a Lua error instead of returning normally, so the
		// return that follows only satisfies the C# compiler.
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: CSCMapTriggerDesc.New");
		return 0;
	}

	/// <summary>
	/// Pushes the cached classType, so Lua receives the wrapped System.Type without a typeof lookup
	/// on each call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter for id. Slot 1 holds the object being indexed, and one value is pushed, which is why
	/// the method returns 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_id(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// A null o casts to null without error, but an object of any other type makes this cast
		// throw InvalidCastException.
		CSCMapTriggerDesc obj = (CSCMapTriggerDesc)o;

		// Null means slot 1 did not yield a CSCMapTriggerDesc; the message sent back depends on
		// what Lua value was indexed.
		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			// A plain Lua table in slot 1 gets the "unknown member" text; any other type, nil
			// included, is reported as indexing a nil value.
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name id");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index id on a nil value");
		}

		// Runs only when obj is non-null, since both error branches above leave through
		// luaL_error.
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	/// <summary>
	/// Same guard as get_id; only the member name in the messages and the field pushed differ.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_scene_id(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerDesc obj = (CSCMapTriggerDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name scene_id");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index scene_id on a nil value");
		}

		LuaScriptMgr.Push(L, obj.scene_id);
		return 1;
	}

	/// <summary>
	/// Reads area_type. Its setter takes a WELRODEX.MAP_AREA_TYPE object rather than a plain
	/// number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_area_type(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerDesc obj = (CSCMapTriggerDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name area_type");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index area_type on a nil value");
		}

		LuaScriptMgr.Push(L, obj.area_type);
		return 1;
	}

	/// <summary>
	/// The three area_type_param getters are identical apart from the field; their setters narrow
	/// the stored values to float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_area_type_param1(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerDesc obj = (CSCMapTriggerDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name area_type_param1");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index area_type_param1 on a nil value");
		}

		LuaScriptMgr.Push(L, obj.area_type_param1);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_area_type_param2(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerDesc obj = (CSCMapTriggerDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name area_type_param2");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index area_type_param2 on a nil value");
		}

		LuaScriptMgr.Push(L, obj.area_type_param2);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_area_type_param3(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerDesc obj = (CSCMapTriggerDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name area_type_param3");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index area_type_param3 on a nil value");
		}

		LuaScriptMgr.Push(L, obj.area_type_param3);
		return 1;
	}

	/// <summary>
	/// Reads parent_trigger, which its setter stores as a truncated int.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_parent_trigger(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerDesc obj = (CSCMapTriggerDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name parent_trigger");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index parent_trigger on a nil value");
		}

		LuaScriptMgr.Push(L, obj.parent_trigger);
		return 1;
	}

	/// <summary>
	/// Reads x; set_x narrows whatever number Lua sends to float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_x(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerDesc obj = (CSCMapTriggerDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name x");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index x on a nil value");
		}

		LuaScriptMgr.Push(L, obj.x);
		return 1;
	}

	/// <summary>
	/// Reads y, with the same float narrowing in set_y.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_y(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerDesc obj = (CSCMapTriggerDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name y");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index y on a nil value");
		}

		LuaScriptMgr.Push(L, obj.y);
		return 1;
	}

	/// <summary>
	/// Reads cond_logic_type, an enum field set through GetNetObject, like area_type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_cond_logic_type(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerDesc obj = (CSCMapTriggerDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name cond_logic_type");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index cond_logic_type on a nil value");
		}

		LuaScriptMgr.Push(L, obj.cond_logic_type);
		return 1;
	}

	/// <summary>
	/// Getter for an array field. The whole array goes back to Lua as one value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_trigger_cond(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerDesc obj = (CSCMapTriggerDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name trigger_cond");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index trigger_cond on a nil value");
		}

		// PushArray is used here instead of Push because trigger_cond holds an array rather than a
		// scalar.
		LuaScriptMgr.PushArray(L, obj.trigger_cond);
		return 1;
	}

	/// <summary>
	/// Same pattern as get_trigger_cond, for the trigger_func array.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_trigger_func(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerDesc obj = (CSCMapTriggerDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name trigger_func");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index trigger_func on a nil value");
		}

		LuaScriptMgr.PushArray(L, obj.trigger_func);
		return 1;
	}

	/// <summary>
	/// Setter for id. Lua passes the object, the key and the new value, so the value is read from
	/// slot 3 and slot 2 is never read. It returns 0 because nothing is pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_id(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerDesc obj = (CSCMapTriggerDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name id");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index id on a nil value");
		}

		// The cast truncates toward zero: a Lua value of 3.7 stores 3, and -2.5 stores -2.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Same int truncation as set_id.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_scene_id(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerDesc obj = (CSCMapTriggerDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name scene_id");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index scene_id on a nil value");
		}

		obj.scene_id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for an enum field; unlike the numeric setters, the value is not fetched with
	/// GetNumber.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_area_type(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerDesc obj = (CSCMapTriggerDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name area_type");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index area_type on a nil value");
		}

		// GetNetObject reads slot 3 as the enum type. The unboxing cast throws if it returns null
		// or anything other than a boxed WELRODEX.MAP_AREA_TYPE.
		obj.area_type = (WELRODEX.MAP_AREA_TYPE)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.MAP_AREA_TYPE));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_area_type_param1(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerDesc obj = (CSCMapTriggerDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name area_type_param1");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index area_type_param1 on a nil value");
		}

		// The Lua double is narrowed to float, so a value such as 0.1 is stored as the nearest
		// float and may read back slightly different.
		obj.area_type_param1 = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_area_type_param2(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerDesc obj = (CSCMapTriggerDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name area_type_param2");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index area_type_param2 on a nil value");
		}

		// Same float narrowing as area_type_param1.
		obj.area_type_param2 = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_area_type_param3(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerDesc obj = (CSCMapTriggerDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name area_type_param3");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index area_type_param3 on a nil value");
		}

		// Same float narrowing as area_type_param1.
		obj.area_type_param3 = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_parent_trigger(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerDesc obj = (CSCMapTriggerDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name parent_trigger");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index parent_trigger on a nil value");
		}

		// parent_trigger is truncated toward zero like id, so 7.9 stores 7.
		obj.parent_trigger = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_x(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerDesc obj = (CSCMapTriggerDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name x");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index x on a nil value");
		}

		// x is narrowed from double to float.
		obj.x = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_y(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerDesc obj = (CSCMapTriggerDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name y");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index y on a nil value");
		}

		// y is narrowed from double to float.
		obj.y = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_cond_logic_type(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerDesc obj = (CSCMapTriggerDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name cond_logic_type");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index cond_logic_type on a nil value");
		}

		// Same unboxing rule as set_area_type, applied to WELRODEX.MAP_TRIGGER_COND_LOGIC_TYPE.
		obj.cond_logic_type = (WELRODEX.MAP_TRIGGER_COND_LOGIC_TYPE)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.MAP_TRIGGER_COND_LOGIC_TYPE));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_trigger_cond(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerDesc obj = (CSCMapTriggerDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name trigger_cond");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index trigger_cond on a nil value");
		}

		// GetArrayObject converts slot 3 into a CSCMapTriggerCond array, and the assignment
		// replaces the field's array reference as a whole.
		obj.trigger_cond = LuaScriptMgr.GetArrayObject<CSCMapTriggerCond>(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_trigger_func(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerDesc obj = (CSCMapTriggerDesc)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name trigger_func");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index trigger_func on a nil value");
		}

		// Same as set_trigger_cond, for a CSCMapTriggerFunc array.
		obj.trigger_func = LuaScriptMgr.GetArrayObject<CSCMapTriggerFunc>(L, 3);
		return 0;
	}

	/// <summary>
	/// Bridge for obj:InitArr(a, b). It expects exactly three stack values: the object in slot 1
	/// and two numbers after it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int InitArr(System.IntPtr L)
	{
		// The count of 3 includes the object itself, so a colon call from Lua passes two numbers.
		LuaScriptMgr.CheckArgsCount(L, 3);
		CSCMapTriggerDesc obj = (CSCMapTriggerDesc)LuaScriptMgr.GetNetObjectSelf(L, 1, "CSCMapTriggerDesc");
		// Both arguments are truncated to int, so 2.9 becomes 2 before reaching InitArr.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		// Nothing is pushed afterwards, so the Lua call yields no values.
		obj.InitArr(arg0,arg1);
		return 0;
	}

	/// <summary>
	/// Cached type handed out by GetClassType. As a static field initializer, it runs before
	/// GetClassType first reads it.
	/// </summary>
	static System.Type classType = typeof(CSCMapTriggerDesc);
}
