/*
 * Binds UnityEngine.Light to Lua. Register builds a method table (construction, the static
 * GetLights, type lookup and equality) and a table of getter/setter pairs, then passes both to
 * LuaScriptMgr.RegisterLib with Behaviour as the base type. Every field accessor first resolves
 * the Light from stack slot 1 and raises a Lua error when there is none. Getters then push one
 * value and return 1, while setters read the new value from slot 3, assign it and return 0. The
 * only shared state is the cached classType.
 */
using System;
using LuaInterface;

public class LightWrap
{
	/// <summary>
	/// Cached Type that GetClassType returns to Lua.
	/// </summary>
	static Type classType = typeof(UnityEngine.Light);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetLights", GetLights),
			new LuaMethod("New", _CreateLight),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each LuaField pairs a Lua-visible property name with its getter and setter, and the name
		// string is what scripts use.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("type", get_type, set_type),
			new LuaField("color", get_color, set_color),
			new LuaField("intensity", get_intensity, set_intensity),
			new LuaField("range", get_range, set_range),
			new LuaField("cullingMask", get_cullingMask, set_cullingMask),
			new LuaField("bakingOutput", get_bakingOutput, set_bakingOutput),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Light", typeof(UnityEngine.Light), regs, fields, typeof(UnityEngine.Behaviour));
	}

	/// <summary>
	/// CheckArgsCount requires exactly zero Lua arguments before the Light is constructed and
	/// pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLight(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.Light obj = new UnityEngine.Light();
		LuaScriptMgr.Push(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Slot 1 is the object being indexed. When obj is null, the Lua type of slot 1 decides the
	/// message: a table with no bound Light gives "unknown member name", while any other value, nil
	/// included, gives "attempt to index ... on a nil value". Lua's luaL_error does not return to
	/// its caller, so the push below runs only with a non-null obj. The same check opens every
	/// accessor in this class.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Light obj = (UnityEngine.Light)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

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

	/// <summary>
	/// Slot 2 is not read; the assigned value comes from slot 3. GetNetObject is asked for a
	/// LightType and the result is unboxed, so the value must be a LightType, such as one pushed by
	/// LightTypeWrap.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Light obj = (UnityEngine.Light)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index type on a nil value");
			}
		}

		obj.type = (UnityEngine.LightType)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.LightType));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_color(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Light obj = (UnityEngine.Light)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name color");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index color on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.color);
		return 1;
	}

	/// <summary>
	/// Slot 3 is read through GetColor, the Color-specific reader, rather than through
	/// GetNetObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_color(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Light obj = (UnityEngine.Light)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name color");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index color on a nil value");
			}
		}

		obj.color = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_intensity(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Light obj = (UnityEngine.Light)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name intensity");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index intensity on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.intensity);
		return 1;
	}

	/// <summary>
	/// GetNumber returns a double that is narrowed to float, so a value like 0.1 is stored at float
	/// precision.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_intensity(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Light obj = (UnityEngine.Light)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name intensity");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index intensity on a nil value");
			}
		}

		obj.intensity = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_range(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Light obj = (UnityEngine.Light)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name range");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index range on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.range);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_range(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Light obj = (UnityEngine.Light)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name range");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index range on a nil value");
			}
		}

		obj.range = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cullingMask(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Light obj = (UnityEngine.Light)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cullingMask");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cullingMask on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.cullingMask);
		return 1;
	}

	/// <summary>
	/// cullingMask is a layer bit mask. The double from slot 3 is truncated toward zero, so
	/// lighting layers 0 and 3 needs 1 + 8 = 9, and 9.7 would also store 9.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cullingMask(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Light obj = (UnityEngine.Light)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cullingMask");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cullingMask on a nil value");
			}
		}

		obj.cullingMask = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// LightBakingOutput is a struct, so obj.bakingOutput hands back a copy, which is pushed with
	/// PushValue rather than Push. Changes made to it on the Lua side reach the light only when
	/// they are written back through set_bakingOutput.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bakingOutput(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Light obj = (UnityEngine.Light)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bakingOutput");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bakingOutput on a nil value");
			}
		}

		LuaScriptMgr.PushValue(L, obj.bakingOutput);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bakingOutput(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Light obj = (UnityEngine.Light)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bakingOutput");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bakingOutput on a nil value");
			}
		}

		// The slot 3 object is unboxed, so it must be exactly a LightBakingOutput.
		obj.bakingOutput = (UnityEngine.LightBakingOutput)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.LightBakingOutput));
		return 0;
	}

	/// <summary>
	/// This is a static call with no self. Slot 1 holds the LightType and slot 2 the layer number,
	/// which is truncated to int. CheckArgsCount requires exactly two arguments, and the resulting
	/// Light array goes back to Lua as one value through PushArray.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLights(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.LightType arg0 = (UnityEngine.LightType)LuaScriptMgr.GetNetObject(L, 1, typeof(UnityEngine.LightType));
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.Light[] o = UnityEngine.Light.GetLights(arg0, arg1);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	/// <summary>
	/// Backs the __eq entry. Both slots are converted with as, so a value that is not a
	/// UnityEngine.Object becomes null, and == is UnityEngine.Object's overloaded operator. For
	/// example, two non-Unity values give null == null, which is true, and a destroyed Light
	/// compares equal to null under that operator.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
