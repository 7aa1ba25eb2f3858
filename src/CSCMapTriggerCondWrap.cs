/*
 * Binds CSCMapTriggerCond to Lua under that name, with a zero-argument New, GetClassType, and a
 * getter and setter for each of its nine fields. Getters look up the wrapped object in stack slot
 * 1 and push one value. Setters take the object from slot 1 and the new value from slot 3, push
 * nothing and return 0. Integer and float fields go through GetNumber with a cast, while cond
 * travels as an enum object. Register has to be called on a Lua state before scripts can build or
 * read these objects.
 */
using System;
using UnityEngine;
using LuaInterface;

public class CSCMapTriggerCondWrap
{
	/// <summary>
	/// Methods on the CSCMapTriggerCond table: New builds an empty instance and GetClassType
	/// returns its System.Type.
	/// </summary>
	static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateCSCMapTriggerCond),
		new LuaMethod("GetClassType", GetClassType),
	};

	/// <summary>
	/// Each entry ties a Lua field name to its getter and setter. The Lua names match the C# field
	/// names exactly, and the error strings inside each callback repeat them, so a rename touches
	/// all three places.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("cond", get_cond, set_cond),
		new LuaField("int1", get_int1, set_int1),
		new LuaField("int2", get_int2, set_int2),
		new LuaField("int3", get_int3, set_int3),
		new LuaField("int4", get_int4, set_int4),
		new LuaField("float1", get_float1, set_float1),
		new LuaField("float2", get_float2, set_float2),
		new LuaField("float3", get_float3, set_float3),
		new LuaField("float4", get_float4, set_float4),
	};

	/// <summary>
	/// Must run on a Lua state before any script uses CSCMapTriggerCond; the last argument names
	/// object as the base type.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "CSCMapTriggerCond", typeof(CSCMapTriggerCond), regs, fields, typeof(object));
	}

	/// <summary>
	/// Creates a CSCMapTriggerCond with cond at its enum's default value of zero and all numbers at
	/// zero, then pushes it as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCSCMapTriggerCond(IntPtr L)
	{
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			CSCMapTriggerCond obj = new CSCMapTriggerCond();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// Any arguments, even nil ones, count toward the stack top and lead to this error.
			LuaDLL.luaL_error(L, "invalid arguments to method: CSCMapTriggerCond.New");
			return 0;
		}
	}

	/// <summary>
	/// Pushes the cached typeof(CSCMapTriggerCond) held in classType as a single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter for cond. Every getter and setter below repeats this same lookup-and-check pattern,
	/// differing only in the field and its conversion.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cond(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerCond obj = (CSCMapTriggerCond)o;

		// Null comes from GetLuaObject returning nothing for slot 1; a non-null object of another
		// type would already have thrown InvalidCastException at the cast above.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cond");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cond on a nil value");
			}
		}

		// Boxed as System.Enum before pushing, so Push receives it through an Enum-typed argument
		// rather than as the concrete enum type or an int.
		LuaScriptMgr.Push(L, (Enum)obj.cond);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_int1(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerCond obj = (CSCMapTriggerCond)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name int1");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index int1 on a nil value");
			}
		}

		// Same null handling as get_cond; the int goes onto the stack as a single result.
		LuaScriptMgr.Push(L, obj.int1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_int2(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerCond obj = (CSCMapTriggerCond)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name int2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index int2 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.int2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_int3(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerCond obj = (CSCMapTriggerCond)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name int3");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index int3 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.int3);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_int4(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerCond obj = (CSCMapTriggerCond)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name int4");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index int4 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.int4);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_float1(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerCond obj = (CSCMapTriggerCond)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name float1");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index float1 on a nil value");
			}
		}

		// Floats are pushed as Lua numbers; as with the ints, exactly one result is returned.
		LuaScriptMgr.Push(L, obj.float1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_float2(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerCond obj = (CSCMapTriggerCond)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name float2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index float2 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.float2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_float3(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerCond obj = (CSCMapTriggerCond)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name float3");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index float3 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.float3);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_float4(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerCond obj = (CSCMapTriggerCond)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name float4");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index float4 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.float4);
		return 1;
	}

	/// <summary>
	/// Setter for cond: slot 1 is the object, slot 2 goes unread, and slot 3 holds the new value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cond(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerCond obj = (CSCMapTriggerCond)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cond");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cond on a nil value");
			}
		}

		// GetNetObject fetches slot 3 as the enum type. Unboxing then needs a boxed
		// MAP_TRIGGER_COND or its underlying integer type, and a null result throws
		// NullReferenceException.
		obj.cond = (WELRODEX.MAP_TRIGGER_COND)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.MAP_TRIGGER_COND));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_int1(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerCond obj = (CSCMapTriggerCond)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name int1");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index int1 on a nil value");
			}
		}

		// The cast truncates toward zero, so a Lua value of -3.9 stores -3.
		obj.int1 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_int2(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerCond obj = (CSCMapTriggerCond)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name int2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index int2 on a nil value");
			}
		}

		obj.int2 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_int3(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerCond obj = (CSCMapTriggerCond)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name int3");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index int3 on a nil value");
			}
		}

		// Values outside the int range give an unspecified result from this cast in the default
		// unchecked context.
		obj.int3 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_int4(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerCond obj = (CSCMapTriggerCond)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name int4");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index int4 on a nil value");
			}
		}

		obj.int4 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_float1(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerCond obj = (CSCMapTriggerCond)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name float1");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index float1 on a nil value");
			}
		}

		// Narrowed to float, so precise Lua values lose digits; for example, 0.1 is stored as the
		// nearest float.
		obj.float1 = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_float2(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerCond obj = (CSCMapTriggerCond)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name float2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index float2 on a nil value");
			}
		}

		obj.float2 = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_float3(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerCond obj = (CSCMapTriggerCond)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name float3");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index float3 on a nil value");
			}
		}

		obj.float3 = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_float4(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CSCMapTriggerCond obj = (CSCMapTriggerCond)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name float4");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index float4 on a nil value");
			}
		}

		// Like the other setters, returns 0 because nothing is pushed back to Lua.
		obj.float4 = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Cached type object returned by GetClassType. Its static initializer sets it before
	/// GetClassType first reads it.
	/// </summary>
	static Type classType = typeof(CSCMapTriggerCond);
}
