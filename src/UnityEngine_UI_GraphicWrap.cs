/*
 * Exposes Unity's abstract UI Graphic base type to Lua through Register: dirty-flag and rebuild
 * methods, pixel adjustment, hit testing, colour cross-fading and ten fields, seven of them
 * read-only. Instance methods read the graphic from stack slot 1 through GetUnityObjectSelf. Field
 * accessors read slot 1 themselves and raise a Lua error when nothing resolves there. Each
 * callback returns the count of values it left on the Lua stack, which is zero for setters and
 * void methods. New exists only to report that no Graphic is constructed from Lua.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_GraphicWrap
{
	/// <summary>
	/// Returned unchanged by GetClassType.
	/// </summary>
	static Type classType = typeof(UnityEngine.UI.Graphic);

	public static void Register(IntPtr L)
	{
		// Each entry maps a Lua method name to the callback of the same name, with New and
		// GetClassType bound to the helper callbacks.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetAllDirty", SetAllDirty),
			new LuaMethod("SetLayoutDirty", SetLayoutDirty),
			new LuaMethod("SetVerticesDirty", SetVerticesDirty),
			new LuaMethod("SetMaterialDirty", SetMaterialDirty),
			new LuaMethod("Rebuild", Rebuild),
			new LuaMethod("SetNativeSize", SetNativeSize),
			new LuaMethod("GetPixelAdjustedRect", GetPixelAdjustedRect),
			new LuaMethod("PixelAdjustPoint", PixelAdjustPoint),
			new LuaMethod("Raycast", Raycast),
			new LuaMethod("CrossFadeColor", CrossFadeColor),
			new LuaMethod("New", _CreateGraphic),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Entries with null as the setter are read-only from Lua; only color, raycastTarget and
		// material accept assignment.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("defaultGraphicMaterial", get_defaultGraphicMaterial, null),
			new LuaField("defaultMaterial", get_defaultMaterial, null),
			new LuaField("color", get_color, set_color),
			new LuaField("raycastTarget", get_raycastTarget, set_raycastTarget),
			new LuaField("rectTransform", get_rectTransform, null),
			new LuaField("canvas", get_canvas, null),
			new LuaField("canvasRenderer", get_canvasRenderer, null),
			new LuaField("material", get_material, set_material),
			new LuaField("materialForRendering", get_materialForRendering, null),
			new LuaField("mainTexture", get_mainTexture, null),
		};

		// UIBehaviour is passed last as the type Graphic derives from.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Graphic", typeof(UnityEngine.UI.Graphic), regs, fields, typeof(UnityEngine.EventSystems.UIBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGraphic(IntPtr L)
	{
		// New always raises this Lua error, and no Graphic is created here.
		LuaDLL.luaL_error(L, "Graphic class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_defaultGraphicMaterial(IntPtr L)
	{
		// This is a static property, so no object is read from slot 1 and no null check is needed.
		LuaScriptMgr.Push(L, UnityEngine.UI.Graphic.defaultGraphicMaterial);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_defaultMaterial(IntPtr L)
	{
		// Unlike defaultGraphicMaterial, this per-instance value needs the graphic in slot 1. It
		// shares the null-check pattern of the other getters: a table there reports an unknown
		// member, and anything else a nil index.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name defaultMaterial");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index defaultMaterial on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.defaultMaterial);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_color(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)o;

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

		// obj.color yields a copy of the Color struct, so changes made to it in Lua reach the
		// graphic only when assigned back through set_color.
		LuaScriptMgr.Push(L, obj.color);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_color(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)o;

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

		// The new colour is read from slot 3, after the object and the field name.
		obj.color = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_raycastTarget(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name raycastTarget");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index raycastTarget on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.raycastTarget);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_raycastTarget(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name raycastTarget");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index raycastTarget on a nil value");
			}
		}

		// Slot 3 is read with GetBoolean as the new raycastTarget flag.
		obj.raycastTarget = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rectTransform(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rectTransform");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rectTransform on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.rectTransform);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_canvas(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name canvas");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index canvas on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.canvas);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_canvasRenderer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name canvasRenderer");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index canvasRenderer on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.canvasRenderer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_material(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name material");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index material on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.material);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_material(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name material");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index material on a nil value");
			}
		}

		// The material must be a UnityEngine.Material; GetUnityObject reads it from slot 3 with
		// that type.
		obj.material = (UnityEngine.Material)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Material));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_materialForRendering(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name materialForRendering");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index materialForRendering on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.materialForRendering);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mainTexture(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mainTexture");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mainTexture on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.mainTexture);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAllDirty(IntPtr L)
	{
		// The four Set...Dirty callbacks each take only self, so calls look like g:SetAllDirty(),
		// and they return nothing to Lua.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Graphic");
		obj.SetAllDirty();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLayoutDirty(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Graphic");
		obj.SetLayoutDirty();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetVerticesDirty(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Graphic");
		obj.SetVerticesDirty();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMaterialDirty(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Graphic");
		obj.SetMaterialDirty();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Rebuild(IntPtr L)
	{
		// Takes two values: self, then a CanvasUpdate enum value fetched as a .NET object and
		// unboxed by the cast.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Graphic");
		UnityEngine.UI.CanvasUpdate arg0 = (UnityEngine.UI.CanvasUpdate)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.UI.CanvasUpdate));
		obj.Rebuild(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetNativeSize(IntPtr L)
	{
		// Only self is expected; the graphic resizes itself and nothing is pushed.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Graphic");
		obj.SetNativeSize();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPixelAdjustedRect(IntPtr L)
	{
		// Only self is read, and the pixel-adjusted Rect, pushed with PushValue, is the one
		// result.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Graphic");
		UnityEngine.Rect o = obj.GetPixelAdjustedRect();
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PixelAdjustPoint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Graphic");
		// The point is read from slot 2 as a Vector2, and the adjusted point is the single result.
		UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
		UnityEngine.Vector2 o = obj.PixelAdjustPoint(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Raycast(IntPtr L)
	{
		// g:Raycast(screenPoint, camera) takes three values and yields one result, the boolean
		// returned by Graphic.Raycast.
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Graphic");
		UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
		// The camera in slot 3 is fetched as a UnityEngine.Camera through GetUnityObject.
		UnityEngine.Camera arg1 = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Camera));
		bool o = obj.Raycast(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CrossFadeColor(IntPtr L)
	{
		// CrossFadeColor is overloaded by arity, so the dispatch counts stack values: self plus
		// four arguments, or self plus five.
		int count = LuaDLL.lua_gettop(L);

		// Five values mean target colour, duration in seconds, ignoreTimeScale and useAlpha, e.g.
		// g:CrossFadeColor(c, 0.25, false, true).
		if (count == 5)
		{
			UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Graphic");
			UnityEngine.Color arg0 = LuaScriptMgr.GetColor(L, 2);
			// The duration arrives as a Lua double and narrows to float.
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
			bool arg2 = LuaScriptMgr.GetBoolean(L, 4);
			bool arg3 = LuaScriptMgr.GetBoolean(L, 5);
			obj.CrossFadeColor(arg0, arg1, arg2, arg3);
			return 0;
		}

		// Six values add a final useRGB flag and select the five-parameter overload.
		if (count == 6)
		{
			UnityEngine.UI.Graphic obj = (UnityEngine.UI.Graphic)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Graphic");
			UnityEngine.Color arg0 = LuaScriptMgr.GetColor(L, 2);
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
			bool arg2 = LuaScriptMgr.GetBoolean(L, 4);
			bool arg3 = LuaScriptMgr.GetBoolean(L, 5);
			bool arg4 = LuaScriptMgr.GetBoolean(L, 6);
			obj.CrossFadeColor(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}

		// Any other count, such as g:CrossFadeColor(c, 0.25) with three values, raises this error.
		LuaDLL.luaL_error(L, "invalid arguments to method: Graphic.CrossFadeColor");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Takes exactly two values, as Lua passes to __eq. Each is cast with as, so anything that
		// is not a UnityEngine.Object becomes null before Unity's == compares the pair.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
