/*
 * Exposes UnityEngine.RectTransform to Lua: nine layout properties (rect read-only, the rest
 * read/write), four instance methods, GetClassType, a New that always errors, and an equality
 * callback. Transform, the class RectTransform derives from, is passed as the final RegisterLib
 * argument. RectTransform is a reference type, so setters assign straight onto the object from
 * slot 1 and write nothing back to the stack. Instance methods take the object through
 * GetUnityObjectSelf from slot 1 and their arguments from the slots after it.
 */
using System;
using LuaInterface;

public class RectTransformWrap
{
	static Type classType = typeof(UnityEngine.RectTransform);

	public static void Register(IntPtr L)
	{
		// Lua_Eq is registered under the Lua metamethod name __eq, next to the ordinary methods.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetInsetAndSizeFromParentEdge", SetInsetAndSizeFromParentEdge),
			new LuaMethod("SetSizeWithCurrentAnchors", SetSizeWithCurrentAnchors),
			new LuaMethod("GetLocalCorners", GetLocalCorners),
			new LuaMethod("GetWorldCorners", GetWorldCorners),
			new LuaMethod("New", _CreateRectTransform),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("rect", get_rect, null),
			new LuaField("anchoredPosition", get_anchoredPosition, set_anchoredPosition),
			new LuaField("anchoredPosition3D", get_anchoredPosition3D, set_anchoredPosition3D),
			new LuaField("anchorMin", get_anchorMin, set_anchorMin),
			new LuaField("anchorMax", get_anchorMax, set_anchorMax),
			new LuaField("sizeDelta", get_sizeDelta, set_sizeDelta),
			new LuaField("pivot", get_pivot, set_pivot),
			new LuaField("offsetMin", get_offsetMin, set_offsetMin),
			new LuaField("offsetMax", get_offsetMax, set_offsetMax),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.RectTransform", typeof(UnityEngine.RectTransform), regs, fields, typeof(UnityEngine.Transform));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateRectTransform(IntPtr L)
	{
		// A RectTransform cannot be created from Lua. This always raises an error, and the return
		// only satisfies the signature.
		LuaDLL.luaL_error(L, "RectTransform class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// Casting null to the class succeeds, so a value that is not wrapped shows up as null in
		// the check below.
		UnityEngine.RectTransform obj = (UnityEngine.RectTransform)o;

		// A table in slot 1 gets "unknown member name"; other values get the nil-index message.
		// luaL_error does not return normally, so obj is non-null afterwards.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rect");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rect on a nil value");
			}
		}

		// rect is pushed with PushValue, as Rect values are elsewhere, while the vector properties
		// below go through Push. rect has no setter.
		LuaScriptMgr.PushValue(L, obj.rect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_anchoredPosition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.RectTransform obj = (UnityEngine.RectTransform)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name anchoredPosition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index anchoredPosition on a nil value");
			}
		}

		// The Vector2 is read from the live component on each call, so it reflects any layout
		// change made since the last read.
		LuaScriptMgr.Push(L, obj.anchoredPosition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_anchoredPosition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.RectTransform obj = (UnityEngine.RectTransform)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name anchoredPosition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index anchoredPosition on a nil value");
			}
		}

		// Assigned directly to the referenced component. The value comes from slot 3, and slot 2
		// is not read.
		obj.anchoredPosition = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_anchoredPosition3D(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.RectTransform obj = (UnityEngine.RectTransform)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name anchoredPosition3D");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index anchoredPosition3D on a nil value");
			}
		}

		// The 3D form holds the same anchored position plus a z component.
		LuaScriptMgr.Push(L, obj.anchoredPosition3D);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_anchoredPosition3D(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.RectTransform obj = (UnityEngine.RectTransform)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name anchoredPosition3D");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index anchoredPosition3D on a nil value");
			}
		}

		// Setting this also changes what anchoredPosition returns, since both describe the same x
		// and y.
		obj.anchoredPosition3D = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_anchorMin(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.RectTransform obj = (UnityEngine.RectTransform)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name anchorMin");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index anchorMin on a nil value");
			}
		}

		// Anchors are normalised positions in the parent: (0,0) is its lower-left corner and (1,1)
		// its upper-right.
		LuaScriptMgr.Push(L, obj.anchorMin);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_anchorMin(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.RectTransform obj = (UnityEngine.RectTransform)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name anchorMin");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index anchorMin on a nil value");
			}
		}

		// No range check is made here; the Vector2 from slot 3 is assigned as read.
		obj.anchorMin = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_anchorMax(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.RectTransform obj = (UnityEngine.RectTransform)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name anchorMax");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index anchorMax on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.anchorMax);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_anchorMax(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.RectTransform obj = (UnityEngine.RectTransform)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name anchorMax");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index anchorMax on a nil value");
			}
		}

		// Setting anchorMax equal to anchorMin, for example both (0.5,0.5), makes sizeDelta equal
		// to the rectangle's own size.
		obj.anchorMax = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sizeDelta(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.RectTransform obj = (UnityEngine.RectTransform)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sizeDelta");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sizeDelta on a nil value");
			}
		}

		// sizeDelta is the size minus the span between the anchors. With anchors (0,0) and (1,1)
		// in a parent 200 wide, a width of 180 gives sizeDelta.x = -20.
		LuaScriptMgr.Push(L, obj.sizeDelta);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sizeDelta(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.RectTransform obj = (UnityEngine.RectTransform)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sizeDelta");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sizeDelta on a nil value");
			}
		}

		// Changing sizeDelta resizes the rectangle around its pivot while the anchors stay put.
		obj.sizeDelta = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pivot(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.RectTransform obj = (UnityEngine.RectTransform)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pivot");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pivot on a nil value");
			}
		}

		// pivot is normalised within the rectangle itself; (0.5,0.5) is its centre.
		LuaScriptMgr.Push(L, obj.pivot);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_pivot(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.RectTransform obj = (UnityEngine.RectTransform)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pivot");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pivot on a nil value");
			}
		}

		// Moving the pivot also shifts where anchoredPosition places the rectangle, because that
		// position is measured at the pivot.
		obj.pivot = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_offsetMin(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.RectTransform obj = (UnityEngine.RectTransform)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name offsetMin");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index offsetMin on a nil value");
			}
		}

		// offsetMin is the lower-left corner measured from the lower-left anchor.
		LuaScriptMgr.Push(L, obj.offsetMin);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_offsetMin(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.RectTransform obj = (UnityEngine.RectTransform)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name offsetMin");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index offsetMin on a nil value");
			}
		}

		// Sets anchoredPosition and sizeDelta together. With pivot (0.5,0.5), anchoredPosition
		// (0,0) and sizeDelta (100,100), offsetMin is (-50,-50). Setting (-40,-50) gives sizeDelta
		// (90,100) and anchoredPosition (5,0).
		obj.offsetMin = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_offsetMax(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.RectTransform obj = (UnityEngine.RectTransform)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name offsetMax");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index offsetMax on a nil value");
			}
		}

		// offsetMax is the upper-right corner measured from the upper-right anchor.
		LuaScriptMgr.Push(L, obj.offsetMax);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_offsetMax(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.RectTransform obj = (UnityEngine.RectTransform)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name offsetMax");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index offsetMax on a nil value");
			}
		}

		// Mirrors offsetMin for the upper-right corner, adjusting anchoredPosition and sizeDelta
		// together.
		obj.offsetMax = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetInsetAndSizeFromParentEdge(IntPtr L)
	{
		// Expects exactly four values: the RectTransform in slot 1, then edge, inset and size. The
		// edge arrives through GetNetObject as a boxed enum, and both numbers are narrowed to
		// float.
		LuaScriptMgr.CheckArgsCount(L, 4);
		UnityEngine.RectTransform obj = (UnityEngine.RectTransform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RectTransform");
		UnityEngine.RectTransform.Edge arg0 = (UnityEngine.RectTransform.Edge)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.RectTransform.Edge));
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		obj.SetInsetAndSizeFromParentEdge(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSizeWithCurrentAnchors(IntPtr L)
	{
		// Three values: the RectTransform itself, the Axis enum in slot 2 and the size in slot 3.
		// Nothing is returned to Lua.
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.RectTransform obj = (UnityEngine.RectTransform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RectTransform");
		UnityEngine.RectTransform.Axis arg0 = (UnityEngine.RectTransform.Axis)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.RectTransform.Axis));
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.SetSizeWithCurrentAnchors(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLocalCorners(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.RectTransform obj = (UnityEngine.RectTransform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RectTransform");
		// The call returns nothing to Lua (return 0), so the corners reach the caller only through
		// the array passed in slot 2.
		UnityEngine.Vector3[] arg0 = LuaScriptMgr.GetArrayObject<UnityEngine.Vector3>(L, 2);
		obj.GetLocalCorners(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWorldCorners(IntPtr L)
	{
		// Same shape as GetLocalCorners, but the corners come out in world space.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.RectTransform obj = (UnityEngine.RectTransform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RectTransform");
		UnityEngine.Vector3[] arg0 = LuaScriptMgr.GetArrayObject<UnityEngine.Vector3>(L, 2);
		obj.GetWorldCorners(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// `as` turns any value that is not a UnityEngine.Object into null instead of throwing. The
		// comparison then uses UnityEngine.Object's overloaded == rather than plain reference
		// identity.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
