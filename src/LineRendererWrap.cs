/*
 * Binds UnityEngine.LineRenderer to Lua with Renderer as the base type. Register assembles the
 * methods (SetPosition, GetPosition, construction, type lookup and equality) and nine property
 * accessors, and hands them to LuaScriptMgr.RegisterLib. Property accessors find the renderer in
 * slot 1 with GetLuaObject and raise a Lua error when it is missing, while SetPosition and
 * GetPosition resolve it through GetUnityObjectSelf instead. Getters push one result, and setters
 * take the new value from slot 3 and return 0. Scripts that build a line set positionCount before
 * calling SetPosition, because point indices must lie below it.
 */
using System;
using LuaInterface;

public class LineRendererWrap
{
	/// <summary>
	/// Cached LineRenderer Type that GetClassType pushes.
	/// </summary>
	static Type classType = typeof(UnityEngine.LineRenderer);

	/// <summary>
	/// Renderer is passed to RegisterLib as the base-type argument, after the two tables.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Method table in which each string is the name scripts call. New maps to the constructor
		// wrapper and __eq to Lua_Eq.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetPosition", SetPosition),
			new LuaMethod("GetPosition", GetPosition),
			new LuaMethod("New", _CreateLineRenderer),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Property table in Lua-name, getter, setter order. Every property listed has a setter, so
		// each can be written from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("positionCount", get_positionCount, set_positionCount),
			new LuaField("useWorldSpace", get_useWorldSpace, set_useWorldSpace),
			new LuaField("loop", get_loop, set_loop),
			new LuaField("startWidth", get_startWidth, set_startWidth),
			new LuaField("endWidth", get_endWidth, set_endWidth),
			new LuaField("widthMultiplier", get_widthMultiplier, set_widthMultiplier),
			new LuaField("widthCurve", get_widthCurve, set_widthCurve),
			new LuaField("startColor", get_startColor, set_startColor),
			new LuaField("endColor", get_endColor, set_endColor),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.LineRenderer", typeof(UnityEngine.LineRenderer), regs, fields, typeof(UnityEngine.Renderer));
	}

	/// <summary>
	/// CheckArgsCount enforces exactly zero arguments before the renderer is constructed and
	/// pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLineRenderer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.LineRenderer obj = new UnityEngine.LineRenderer();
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
	/// Null handling matches the other accessors: a table with no bound renderer reports an unknown
	/// member, and any other value reports indexing a nil value. luaL_error does not return, so obj
	/// is non-null when the push runs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_positionCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.LineRenderer obj = (UnityEngine.LineRenderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name positionCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index positionCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.positionCount);
		return 1;
	}

	/// <summary>
	/// The slot 3 double is truncated toward zero, so 3.9 sets 3 points, with valid SetPosition
	/// indices 0, 1 and 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_positionCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.LineRenderer obj = (UnityEngine.LineRenderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name positionCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index positionCount on a nil value");
			}
		}

		obj.positionCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_useWorldSpace(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.LineRenderer obj = (UnityEngine.LineRenderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name useWorldSpace");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index useWorldSpace on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.useWorldSpace);
		return 1;
	}

	/// <summary>
	/// When the flag is true, positions given to SetPosition are in world coordinates. When it is
	/// false, they are relative to the renderer's transform.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_useWorldSpace(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.LineRenderer obj = (UnityEngine.LineRenderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name useWorldSpace");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index useWorldSpace on a nil value");
			}
		}

		obj.useWorldSpace = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_loop(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.LineRenderer obj = (UnityEngine.LineRenderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name loop");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index loop on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.loop);
		return 1;
	}

	/// <summary>
	/// loop joins the last point back to the first without adding a point, so positionCount is
	/// unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_loop(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.LineRenderer obj = (UnityEngine.LineRenderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name loop");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index loop on a nil value");
			}
		}

		obj.loop = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_startWidth(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.LineRenderer obj = (UnityEngine.LineRenderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startWidth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startWidth on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.startWidth);
		return 1;
	}

	/// <summary>
	/// Slot 3 is read as a double and narrowed to float, as in the other width setters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_startWidth(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.LineRenderer obj = (UnityEngine.LineRenderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startWidth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startWidth on a nil value");
			}
		}

		obj.startWidth = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_endWidth(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.LineRenderer obj = (UnityEngine.LineRenderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name endWidth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index endWidth on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.endWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_endWidth(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.LineRenderer obj = (UnityEngine.LineRenderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name endWidth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index endWidth on a nil value");
			}
		}

		obj.endWidth = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_widthMultiplier(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.LineRenderer obj = (UnityEngine.LineRenderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name widthMultiplier");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index widthMultiplier on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.widthMultiplier);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_widthMultiplier(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.LineRenderer obj = (UnityEngine.LineRenderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name widthMultiplier");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index widthMultiplier on a nil value");
			}
		}

		obj.widthMultiplier = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// AnimationCurve is a class and is pushed with PushObject, unlike the value-type properties,
	/// which are pushed with Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_widthCurve(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.LineRenderer obj = (UnityEngine.LineRenderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name widthCurve");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index widthCurve on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.widthCurve);
		return 1;
	}

	/// <summary>
	/// The slot 3 object is cast to AnimationCurve, so it must be an AnimationCurve.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_widthCurve(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.LineRenderer obj = (UnityEngine.LineRenderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name widthCurve");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index widthCurve on a nil value");
			}
		}

		obj.widthCurve = (UnityEngine.AnimationCurve)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.AnimationCurve));
		return 0;
	}

	/// <summary>
	/// Color is a struct, so the pushed value is a copy. A change made in Lua affects the line only
	/// after it is assigned back through set_startColor.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_startColor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.LineRenderer obj = (UnityEngine.LineRenderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startColor on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.startColor);
		return 1;
	}

	/// <summary>
	/// Colors are read with GetColor from slot 3, the same reader LightWrap uses for its color.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_startColor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.LineRenderer obj = (UnityEngine.LineRenderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startColor on a nil value");
			}
		}

		obj.startColor = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_endColor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.LineRenderer obj = (UnityEngine.LineRenderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name endColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index endColor on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.endColor);
		return 1;
	}

	/// <summary>
	/// endColor is the color at the last point and, like startColor, is read from slot 3 with
	/// GetColor.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_endColor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.LineRenderer obj = (UnityEngine.LineRenderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name endColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index endColor on a nil value");
			}
		}

		obj.endColor = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	/// <summary>
	/// CheckArgsCount(3) counts self, so the Lua call is line:SetPosition(index, pos). The object
	/// comes from GetUnityObjectSelf with the type name LineRenderer rather than from the
	/// GetLuaObject null check. The index is truncated to int, so 1.9 becomes 1, and the zero-based
	/// index must be below positionCount.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPosition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.LineRenderer obj = (UnityEngine.LineRenderer)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LineRenderer");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
		obj.SetPosition(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Takes two arguments, self and index. The Vector3 result is the only value returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPosition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.LineRenderer obj = (UnityEngine.LineRenderer)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LineRenderer");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The index follows the same truncation and range as in SetPosition.
		UnityEngine.Vector3 o = obj.GetPosition(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Both sides are converted with as, so non-Unity values become null and any two of them
	/// compare equal. == is UnityEngine.Object's operator, which also treats a destroyed renderer
	/// as equal to null.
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
