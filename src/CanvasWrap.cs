/*
 * Exposes UnityEngine.Canvas to Lua in the same shape as the other wrappers. Register passes
 * method and property tables to RegisterLib, and each callback works on the Lua stack and returns
 * the count of values it pushed. Property accessors resolve the Canvas in slot 1 and raise a Lua
 * error when it is absent. They then read the property, or assign from slot 3 with a conversion
 * chosen by the property's C# type: number casts for float and int, GetNetObject for the enum,
 * GetUnityObject for the camera, GetLuaString for the name. Lua cannot construct a Canvas, and two
 * properties are read-only.
 */
using System;
using LuaInterface;

public class CanvasWrap
{
	/// <summary>
	/// Computed once for the class and pushed unchanged by every GetClassType call.
	/// </summary>
	static Type classType = typeof(UnityEngine.Canvas);

	/// <summary>
	/// Eleven properties are listed. isRootCanvas and rootCanvas pass null as their setter, so only
	/// getters are registered for them. ForceUpdateCanvases is registered beside the instance
	/// members even though it is static.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("ForceUpdateCanvases", ForceUpdateCanvases),
			new LuaMethod("New", _CreateCanvas),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("renderMode", get_renderMode, set_renderMode),
			new LuaField("worldCamera", get_worldCamera, set_worldCamera),
			new LuaField("planeDistance", get_planeDistance, set_planeDistance),
			new LuaField("overrideSorting", get_overrideSorting, set_overrideSorting),
			new LuaField("sortingOrder", get_sortingOrder, set_sortingOrder),
			new LuaField("sortingLayerID", get_sortingLayerID, set_sortingLayerID),
			new LuaField("sortingLayerName", get_sortingLayerName, set_sortingLayerName),
			new LuaField("referencePixelsPerUnit", get_referencePixelsPerUnit, set_referencePixelsPerUnit),
			new LuaField("scaleFactor", get_scaleFactor, set_scaleFactor),
			new LuaField("isRootCanvas", get_isRootCanvas, null),
			new LuaField("rootCanvas", get_rootCanvas, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Canvas", typeof(UnityEngine.Canvas), regs, fields, typeof(UnityEngine.Behaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCanvas(IntPtr L)
	{
		// New raises a Lua error instead of building a Canvas, so the New key exists but never
		// yields an instance; luaL_error does not return, so the return 0 is not reached.
		LuaDLL.luaL_error(L, "Canvas class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_renderMode(IntPtr L)
	{
		// The lookup pattern matches every accessor in this class: slot 1 is the receiver, and a
		// null result leads to the error branch.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Canvas obj = (UnityEngine.Canvas)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table receiver gets the unknown-member message and any other value the nil-index
			// message; luaL_error does not return, so the property access below needs a non-null
			// obj.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name renderMode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index renderMode on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.renderMode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_renderMode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Canvas obj = (UnityEngine.Canvas)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name renderMode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index renderMode on a nil value");
			}
		}

		// Slot 3 is requested from GetNetObject as a RenderMode and unboxed to the enum, so Lua
		// must supply a RenderMode value rather than a plain number.
		obj.renderMode = (UnityEngine.RenderMode)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.RenderMode));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_worldCamera(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Canvas obj = (UnityEngine.Canvas)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name worldCamera");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index worldCamera on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.worldCamera);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_worldCamera(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Canvas obj = (UnityEngine.Canvas)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name worldCamera");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index worldCamera on a nil value");
			}
		}

		// GetUnityObject reads slot 3 as a Camera, and the result is cast to the property's type
		// before assignment.
		obj.worldCamera = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Camera));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_planeDistance(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Canvas obj = (UnityEngine.Canvas)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name planeDistance");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index planeDistance on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.planeDistance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_planeDistance(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Canvas obj = (UnityEngine.Canvas)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name planeDistance");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index planeDistance on a nil value");
			}
		}

		// Lua numbers are doubles; the float cast may round, for example 0.1 becomes the nearest
		// float.
		obj.planeDistance = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_overrideSorting(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Canvas obj = (UnityEngine.Canvas)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name overrideSorting");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index overrideSorting on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.overrideSorting);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_overrideSorting(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Canvas obj = (UnityEngine.Canvas)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name overrideSorting");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index overrideSorting on a nil value");
			}
		}

		// GetBoolean turns slot 3 into a C# bool for the assignment.
		obj.overrideSorting = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sortingOrder(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Canvas obj = (UnityEngine.Canvas)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sortingOrder");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sortingOrder on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.sortingOrder);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sortingOrder(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Canvas obj = (UnityEngine.Canvas)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sortingOrder");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sortingOrder on a nil value");
			}
		}

		// The int cast truncates toward zero: 2.9 becomes 2 and -1.5 becomes -1, so any fraction
		// in the Lua value is dropped.
		obj.sortingOrder = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sortingLayerID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Canvas obj = (UnityEngine.Canvas)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sortingLayerID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sortingLayerID on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.sortingLayerID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sortingLayerID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Canvas obj = (UnityEngine.Canvas)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sortingLayerID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sortingLayerID on a nil value");
			}
		}

		// The same truncation applies here. An ID read through get_sortingLayerID round-trips
		// exactly, because an int converts to a double and back without loss.
		obj.sortingLayerID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sortingLayerName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Canvas obj = (UnityEngine.Canvas)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sortingLayerName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sortingLayerName on a nil value");
			}
		}

		// Pushes the layer name string as one result.
		LuaScriptMgr.Push(L, obj.sortingLayerName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sortingLayerName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Canvas obj = (UnityEngine.Canvas)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sortingLayerName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sortingLayerName on a nil value");
			}
		}

		// GetLuaString reads slot 3 as the new layer name.
		obj.sortingLayerName = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_referencePixelsPerUnit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Canvas obj = (UnityEngine.Canvas)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name referencePixelsPerUnit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index referencePixelsPerUnit on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.referencePixelsPerUnit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_referencePixelsPerUnit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Canvas obj = (UnityEngine.Canvas)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name referencePixelsPerUnit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index referencePixelsPerUnit on a nil value");
			}
		}

		// Same double-to-float narrowing as the other float setters.
		obj.referencePixelsPerUnit = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scaleFactor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Canvas obj = (UnityEngine.Canvas)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name scaleFactor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index scaleFactor on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.scaleFactor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scaleFactor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Canvas obj = (UnityEngine.Canvas)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name scaleFactor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index scaleFactor on a nil value");
			}
		}

		// Same double-to-float narrowing as the other float setters.
		obj.scaleFactor = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isRootCanvas(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Canvas obj = (UnityEngine.Canvas)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isRootCanvas");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isRootCanvas on a nil value");
			}
		}

		// Read-only from Lua: Register pairs this getter with a null setter.
		LuaScriptMgr.Push(L, obj.isRootCanvas);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rootCanvas(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Canvas obj = (UnityEngine.Canvas)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rootCanvas");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rootCanvas on a nil value");
			}
		}

		// Pushes a Canvas object, and the same __eq applies to it; also read-only from Lua.
		LuaScriptMgr.Push(L, obj.rootCanvas);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ForceUpdateCanvases(IntPtr L)
	{
		// The Unity method is static and takes no receiver, so zero arguments are expected. Lua
		// must call it with a dot, because a colon call adds an argument and fails this count. The
		// 0 returned means no results.
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.Canvas.ForceUpdateCanvases();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// As in the other wrappers, both operands are taken as UnityEngine.Object and compared
		// with Unity's overloaded ==. Values of any other type become null and compare equal to
		// each other.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
