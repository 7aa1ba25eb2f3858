/*
 * Exposes the C# type CSCUIWordTipsDesc to Lua as a library named "CSCUIWordTipsDesc", with a
 * constructor, a type query, and read/write access to seven fields. Register builds the method and
 * field tables and hands them to LuaScriptMgr.RegisterLib. After that, Lua code calls these static
 * callbacks with the Lua state pointer L. Getters take the target object from stack slot 1 and
 * push one value. Setters take the object from slot 1 and the new value from slot 3, and return
 * nothing.
 */
using LuaInterface;

public class CSCUIWordTipsDescWrap
{
	public static void Register(System.IntPtr L)
	{
		// Entries in this table become functions on the Lua library table. "New" builds an
		// instance and "GetClassType" returns the System.Type.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCSCUIWordTipsDesc),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry binds a Lua field name to a getter and a setter. Reading obj.offset_x in Lua
		// calls get_offset_x, and assigning it calls set_offset_x. A name missing here has no Lua
		// accessor, even if the C# class has the member.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("id", get_id, set_id),
			new LuaField("content", get_content, set_content),
			new LuaField("offset_x", get_offset_x, set_offset_x),
			new LuaField("offset_y", get_offset_y, set_offset_y),
			new LuaField("delay_time", get_delay_time, set_delay_time),
			new LuaField("follow_mouse", get_follow_mouse, set_follow_mouse),
			new LuaField("disable", get_disable, set_disable),
		};

		// System.Object is passed as the base type for the registered Lua class.
		LuaScriptMgr.RegisterLib(L, "CSCUIWordTipsDesc", typeof(CSCUIWordTipsDesc), methods, fields, typeof(System.Object));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateCSCUIWordTipsDesc(System.IntPtr L)
	{
		// Counts the values Lua passed on the stack. Calling with colon syntax,
		// CSCUIWordTipsDesc:New(), passes the library table as one argument, so count becomes 1.
		int count = LuaDLL.lua_gettop_32(L);

		// Only the no-argument form is accepted. It creates a default instance and returns it as
		// one Lua value.
		if (count == 0)
		{
			CSCUIWordTipsDesc obj = new CSCUIWordTipsDesc();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// Any argument at all, for example New(5), is rejected with a Lua error instead of
			// being ignored.
			LuaDLL.luaL_error(L, "invalid arguments to method: CSCUIWordTipsDesc.New");
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		// Returns the cached classType field rather than computing typeof again on each call.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_id(System.IntPtr L)
	{
		// Slot 1 holds the object being indexed. The explicit cast passes a null through
		// unchanged, but throws if slot 1 maps to an object of another C# type.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUIWordTipsDesc obj = (CSCUIWordTipsDesc)o;

		// A null object gets one of two messages. A Lua table in slot 1 is reported as an unknown
		// member, and anything else, such as nil, as indexing a nil value.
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

		// Pushes the current field value as the single result, which is why the getter returns 1.
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_content(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUIWordTipsDesc obj = (CSCUIWordTipsDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name content");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index content on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.content);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_offset_x(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUIWordTipsDesc obj = (CSCUIWordTipsDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name offset_x");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index offset_x on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.offset_x);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_offset_y(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUIWordTipsDesc obj = (CSCUIWordTipsDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name offset_y");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index offset_y on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.offset_y);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_delay_time(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUIWordTipsDesc obj = (CSCUIWordTipsDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name delay_time");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index delay_time on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.delay_time);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_follow_mouse(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUIWordTipsDesc obj = (CSCUIWordTipsDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name follow_mouse");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index follow_mouse on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.follow_mouse);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_disable(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUIWordTipsDesc obj = (CSCUIWordTipsDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name disable");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index disable on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.disable);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_id(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUIWordTipsDesc obj = (CSCUIWordTipsDesc)o;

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

		// Slot 3 is the assigned value, following the table, key, value order of a Lua assignment.
		// GetNumber yields a double and the cast truncates toward zero, so assigning 7.9 stores 7
		// and -2.5 stores -2.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		// Setters return 0 because an assignment produces no Lua result.
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_content(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUIWordTipsDesc obj = (CSCUIWordTipsDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name content");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index content on a nil value");
			}
		}

		// The content field takes whatever string LuaScriptMgr.GetString reads from slot 3.
		obj.content = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_offset_x(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUIWordTipsDesc obj = (CSCUIWordTipsDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name offset_x");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index offset_x on a nil value");
			}
		}

		// The Lua number is narrowed from double to float. A value like 0.1 is stored as the
		// nearest float, so reading it back may not give exactly the double that was assigned.
		obj.offset_x = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_offset_y(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUIWordTipsDesc obj = (CSCUIWordTipsDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name offset_y");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index offset_y on a nil value");
			}
		}

		// Same narrowing as offset_x, applied to the vertical offset.
		obj.offset_y = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_delay_time(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUIWordTipsDesc obj = (CSCUIWordTipsDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name delay_time");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index delay_time on a nil value");
			}
		}

		// delay_time is narrowed to float like the offsets, with no range check, so negative
		// values are stored as given.
		obj.delay_time = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_follow_mouse(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUIWordTipsDesc obj = (CSCUIWordTipsDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name follow_mouse");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index follow_mouse on a nil value");
			}
		}

		// follow_mouse is stored as an int, not a bool. Lua must assign a number, and a fraction
		// such as 0.5 truncates to 0.
		obj.follow_mouse = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_disable(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCUIWordTipsDesc obj = (CSCUIWordTipsDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name disable");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index disable on a nil value");
			}
		}

		// disable is also an int, truncated like follow_mouse, so 1.9 stores 1.
		obj.disable = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Static field read by GetClassType. The runtime initializes it before any static member of
	/// this class is first used, so it is set by the time Lua can call in.
	/// </summary>
	static System.Type classType = typeof(CSCUIWordTipsDesc);
}
