/*
 * Exposes CanvasScaler to Lua with New, GetClassType, an __eq that compares as Unity objects, and
 * five read-write fields: scale mode, reference pixels per unit, scale factor, reference
 * resolution and the width/height match weight. Each accessor resolves the scaler in slot 1 and
 * raises a Lua error naming the member when that fails. Setters take the new value from slot 3.
 * UIBehaviour is the base type.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_CanvasScalerWrap
{
	static Type classType = typeof(UnityEngine.UI.CanvasScaler);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateCanvasScaler),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("uiScaleMode", get_uiScaleMode, set_uiScaleMode),
			new LuaField("referencePixelsPerUnit", get_referencePixelsPerUnit, set_referencePixelsPerUnit),
			new LuaField("scaleFactor", get_scaleFactor, set_scaleFactor),
			new LuaField("referenceResolution", get_referenceResolution, set_referenceResolution),
			new LuaField("matchWidthOrHeight", get_matchWidthOrHeight, set_matchWidthOrHeight),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.CanvasScaler", typeof(UnityEngine.UI.CanvasScaler), regs, fields, typeof(UnityEngine.EventSystems.UIBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCanvasScaler(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.UI.CanvasScaler obj = new UnityEngine.UI.CanvasScaler();
		LuaScriptMgr.Push(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_uiScaleMode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.CanvasScaler obj = (UnityEngine.UI.CanvasScaler)o;

		// A plain Lua table in slot 1 is reported as an unknown member, and anything else, nil
		// included, as indexing nil. The same check opens every accessor in this class.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name uiScaleMode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index uiScaleMode on a nil value");
			}
		}

		// uiScaleMode is pushed as its enum value; set_uiScaleMode expects a value of the same
		// kind back.
		LuaScriptMgr.Push(L, obj.uiScaleMode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_uiScaleMode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.CanvasScaler obj = (UnityEngine.UI.CanvasScaler)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name uiScaleMode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index uiScaleMode on a nil value");
			}
		}

		// The cast unboxes slot 3 into ScaleMode, so a boxed value of an unrelated type makes it
		// throw.
		obj.uiScaleMode = (UnityEngine.UI.CanvasScaler.ScaleMode)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.UI.CanvasScaler.ScaleMode));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_referencePixelsPerUnit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.CanvasScaler obj = (UnityEngine.UI.CanvasScaler)o;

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
		UnityEngine.UI.CanvasScaler obj = (UnityEngine.UI.CanvasScaler)o;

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

		// GetNumber's result is narrowed to float, so a Lua value such as 0.1 is stored as the
		// nearest float, about 0.100000001.
		obj.referencePixelsPerUnit = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scaleFactor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.CanvasScaler obj = (UnityEngine.UI.CanvasScaler)o;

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
		UnityEngine.UI.CanvasScaler obj = (UnityEngine.UI.CanvasScaler)o;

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

		// The value is narrowed to float like the other numeric setters and is passed on with no
		// range check in this wrapper.
		obj.scaleFactor = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_referenceResolution(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.CanvasScaler obj = (UnityEngine.UI.CanvasScaler)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name referenceResolution");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index referenceResolution on a nil value");
			}
		}

		// referenceResolution is a Vector2 struct, so Lua gets a copy. To change it, a whole new
		// value must be assigned through the setter.
		LuaScriptMgr.Push(L, obj.referenceResolution);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_referenceResolution(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.CanvasScaler obj = (UnityEngine.UI.CanvasScaler)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name referenceResolution");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index referenceResolution on a nil value");
			}
		}

		// GetVector2 converts slot 3 as one value, so width and height are always set together.
		obj.referenceResolution = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_matchWidthOrHeight(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.CanvasScaler obj = (UnityEngine.UI.CanvasScaler)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name matchWidthOrHeight");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index matchWidthOrHeight on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.matchWidthOrHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_matchWidthOrHeight(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.CanvasScaler obj = (UnityEngine.UI.CanvasScaler)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name matchWidthOrHeight");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index matchWidthOrHeight on a nil value");
			}
		}

		// This wrapper does not clamp the value: 0.5 stays 0.5, and 1.5 reaches the component as
		// 1.5.
		obj.matchWidthOrHeight = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Both slots pass through "as UnityEngine.Object", so a destroyed scaler compares equal to
		// a non-Unity value under Unity's ==.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
