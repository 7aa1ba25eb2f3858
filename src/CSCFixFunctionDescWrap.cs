/*
 * Exposes CSCFixFunctionDesc objects to Lua scripts through the LuaInterface bridge. Register
 * hands LuaScriptMgr a constructor, a type query, and a getter and setter for each of the eight
 * fields. Every callback reads its inputs from the Lua stack L and returns how many values it
 * pushed back. Getters and setters find the target object at stack index 1, and setters take the
 * new value from index 3. id, type, param1 and param2 are stored as int, while param3 to param6
 * are stored as float, so incoming Lua numbers are truncated or narrowed to match.
 */
using System;
using LuaInterface;

public class CSCFixFunctionDescWrap
{
	/// <summary>
	/// Must run against a Lua state before any script refers to the global CSCFixFunctionDesc,
	/// since scripts can only reach these callbacks through the names registered here.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Static functions scripts call on the class table: New builds an instance and
		// GetClassType returns the .NET type.
		LuaMethod[] element = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCSCFixFunctionDesc),
			new LuaMethod("GetClassType", GetClassType)
		};
		// Each entry binds a Lua field name to its getter and setter. Adding a field to
		// CSCFixFunctionDesc needs an entry here plus both callbacks below, or Lua cannot see it.
		LuaField[] variable = new LuaField[]
		{
			new LuaField("id", get_id, set_id),
			new LuaField("type", get_type, set_type),
			new LuaField("param1", get_param1, set_param1),
			new LuaField("param2", get_param2, set_param2),
			new LuaField("param3", get_param3, set_param3),
			new LuaField("param4", get_param4, set_param4),
			new LuaField("param5", get_param5, set_param5),
			new LuaField("param6", get_param6, set_param6)
		};
		// typeof(object) is passed as the base type, so no other registered class's members are
		// chained in.
		LuaScriptMgr.RegisterLib(L, "CSCFixFunctionDesc", typeof(CSCFixFunctionDesc), element, variable, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCSCFixFunctionDesc(IntPtr L)
	{
		// lua_gettop_32 gives the number of arguments on the stack, so CSCFixFunctionDesc.New()
		// sees 0 and anything like New(5) sees 1.
		int totalParam = LuaDLL.lua_gettop_32(L);

		// Only the no-argument form is supported. The single pushed result is the new object,
		// which is why 1 is returned.
		if (totalParam == 0)
		{
			CSCFixFunctionDesc o = new CSCFixFunctionDesc();
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}

		// Reached for any non-zero argument count. The call raises a Lua error naming the method,
		// and 0 values are reported.
		LuaDLL.luaL_error(L, "invalid arguments to method: CSCFixFunctionDesc.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the Type cached in classType instead of calling typeof on each request.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_id(IntPtr L)
	{
		// For obj.id, Lua passes the indexed object at index 1 and the key at index 2. The
		// explicit cast throws InvalidCastException if a different non-null .NET object is passed.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCFixFunctionDesc obj = (CSCFixFunctionDesc)o;

		// A null here is split into two messages. A Lua table at index 1 means the key is not a
		// member of that table, and any other type is reported as indexing a nil value.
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

		// The field value is the one pushed result. Every getter below repeats this pattern,
		// changing only the field and the name in the messages.
		LuaScriptMgr.Push(L, obj.id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCFixFunctionDesc obj = (CSCFixFunctionDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index type on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.type);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_param1(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCFixFunctionDesc obj = (CSCFixFunctionDesc)o;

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

		// Same checks as get_id, reading param1.
		LuaScriptMgr.Push(L, obj.param1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_param2(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCFixFunctionDesc obj = (CSCFixFunctionDesc)o;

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
	private static int get_param3(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCFixFunctionDesc obj = (CSCFixFunctionDesc)o;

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
	private static int get_param4(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCFixFunctionDesc obj = (CSCFixFunctionDesc)o;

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

		// Same checks as get_id. param4 is a float field, so Lua receives the single-precision
		// value widened back to a Lua number.
		LuaScriptMgr.Push(L, obj.param4);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_param5(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCFixFunctionDesc obj = (CSCFixFunctionDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name param5");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index param5 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.param5);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_param6(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCFixFunctionDesc obj = (CSCFixFunctionDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name param6");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index param6 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.param6);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCFixFunctionDesc obj = (CSCFixFunctionDesc)o;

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

		// A Lua assignment obj.id = v calls this with (obj, "id", v), so the value sits at index
		// 3. The int cast drops the fraction toward zero: 3.9 becomes 3 and -2.5 becomes -2.
		// Nothing is pushed, so 0 is returned.
		obj.id = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCFixFunctionDesc obj = (CSCFixFunctionDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index type on a nil value");
			}
		}

		// type is stored as int with the same truncation, for example 7.6 stored as 7.
		obj.type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_param1(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCFixFunctionDesc obj = (CSCFixFunctionDesc)o;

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

		// param1 is also truncated to int.
		obj.param1 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_param2(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCFixFunctionDesc obj = (CSCFixFunctionDesc)o;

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

		// param2 is also truncated to int.
		obj.param2 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_param3(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCFixFunctionDesc obj = (CSCFixFunctionDesc)o;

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

		// Unlike param1 and param2, param3 is narrowed to float. A Lua value of 0.1 is stored as
		// the nearest single-precision number, and reading it back does not return exactly 0.1.
		obj.param3 = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_param4(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCFixFunctionDesc obj = (CSCFixFunctionDesc)o;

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

		// param4 is narrowed to float, the same as param3.
		obj.param4 = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_param5(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCFixFunctionDesc obj = (CSCFixFunctionDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name param5");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index param5 on a nil value");
			}
		}

		// param5 is narrowed to float.
		obj.param5 = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_param6(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCFixFunctionDesc obj = (CSCFixFunctionDesc)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name param6");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index param6 on a nil value");
			}
		}

		// param6 is narrowed to float, the same as param3 to param5.
		obj.param6 = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Cached once per AppDomain and returned by GetClassType.
	/// </summary>
	static Type classType = typeof(CSCFixFunctionDesc);

}
