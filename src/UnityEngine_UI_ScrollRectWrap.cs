/*
 * Makes UnityEngine.UI.ScrollRect usable from Lua. Register hands RegisterLib seven callable
 * entries and ten properties, each with both a getter and a setter, with UIBehaviour as the parent
 * type. Property callbacks resolve slot 1 to the ScrollRect and raise a Lua error when that gives
 * null. A getter then pushes the current value and returns 1; a setter reads the new value from
 * slot 3, assigns it and returns 0. Method callbacks fetch the ScrollRect through
 * GetUnityObjectSelf and forward drag events or StopMovement to it. Each value kind (booleans,
 * numbers narrowed to float, Vector2, Unity objects and plain .NET objects) uses its own
 * LuaScriptMgr call.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_ScrollRectWrap
{
	/// <summary>
	/// Type object handed back by GetClassType, read once when the class initializes.
	/// </summary>
	static Type classType = typeof(UnityEngine.UI.ScrollRect);

	public static void Register(IntPtr L)
	{
		// Names Lua can call on the class table. __eq is the metamethod Lua consults for ==; it is
		// routed to Lua_Eq, so two wrappers of the same ScrollRect compare equal.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("StopMovement", StopMovement),
			new LuaMethod("OnBeginDrag", OnBeginDrag),
			new LuaMethod("OnEndDrag", OnEndDrag),
			new LuaMethod("OnDrag", OnDrag),
			new LuaMethod("New", _CreateScrollRect),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Every property here is both readable and writable from Lua, so each entry pairs a get_
		// and a set_ callback.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("content", get_content, set_content),
			new LuaField("horizontal", get_horizontal, set_horizontal),
			new LuaField("vertical", get_vertical, set_vertical),
			new LuaField("inertia", get_inertia, set_inertia),
			new LuaField("viewport", get_viewport, set_viewport),
			new LuaField("onValueChanged", get_onValueChanged, set_onValueChanged),
			new LuaField("velocity", get_velocity, set_velocity),
			new LuaField("normalizedPosition", get_normalizedPosition, set_normalizedPosition),
			new LuaField("horizontalNormalizedPosition", get_horizontalNormalizedPosition, set_horizontalNormalizedPosition),
			new LuaField("verticalNormalizedPosition", get_verticalNormalizedPosition, set_verticalNormalizedPosition),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.ScrollRect", typeof(UnityEngine.UI.ScrollRect), regs, fields, typeof(UnityEngine.EventSystems.UIBehaviour));
	}

	/// <summary>
	/// MonoPInvokeCallback lets native Lua code call these static methods on ahead-of-time compiled
	/// platforms. Each has the LuaCSFunction shape: it takes the state pointer and returns the
	/// count of results it pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateScrollRect(IntPtr L)
	{
		// Construction takes no Lua arguments, and the new ScrollRect is the single pushed result.
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.UI.ScrollRect obj = new UnityEngine.UI.ScrollRect();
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
	static int get_content(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// The direct cast throws InvalidCastException if slot 1 holds a non-null object that is
		// not a ScrollRect. The null check below covers only the null case.
		UnityEngine.UI.ScrollRect obj = (UnityEngine.UI.ScrollRect)o;

		// A null target stops the access. A table in slot 1 reports an unknown member name; any
		// other value reports indexing nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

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

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_content(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.ScrollRect obj = (UnityEngine.UI.ScrollRect)o;

		// Setters run the same guard as getters before touching the ScrollRect, so a bad receiver
		// is reported before slot 3 is read.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name content");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index content on a nil value");
			}
		}

		// The value sits in slot 3. GetUnityObject is asked for a RectTransform, and the result is
		// cast to that type before assignment.
		obj.content = (UnityEngine.RectTransform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.RectTransform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_horizontal(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.ScrollRect obj = (UnityEngine.UI.ScrollRect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name horizontal");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index horizontal on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.horizontal);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_horizontal(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.ScrollRect obj = (UnityEngine.UI.ScrollRect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name horizontal");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index horizontal on a nil value");
			}
		}

		// GetBoolean reads slot 3 as the new horizontal flag. Nothing is pushed, so the setter
		// returns 0.
		obj.horizontal = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_vertical(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.ScrollRect obj = (UnityEngine.UI.ScrollRect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name vertical");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index vertical on a nil value");
			}
		}

		// vertical is read as a plain bool and pushed as one Lua boolean.
		LuaScriptMgr.Push(L, obj.vertical);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_vertical(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.ScrollRect obj = (UnityEngine.UI.ScrollRect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name vertical");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index vertical on a nil value");
			}
		}

		obj.vertical = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_inertia(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.ScrollRect obj = (UnityEngine.UI.ScrollRect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name inertia");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index inertia on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.inertia);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_inertia(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.ScrollRect obj = (UnityEngine.UI.ScrollRect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name inertia");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index inertia on a nil value");
			}
		}

		// inertia is set from the boolean in slot 3, and no value goes back to Lua.
		obj.inertia = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_viewport(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.ScrollRect obj = (UnityEngine.UI.ScrollRect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name viewport");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index viewport on a nil value");
			}
		}

		// viewport is pushed as a Unity object reference, the same way content is.
		LuaScriptMgr.Push(L, obj.viewport);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_viewport(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.ScrollRect obj = (UnityEngine.UI.ScrollRect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name viewport");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index viewport on a nil value");
			}
		}

		// viewport takes a RectTransform from slot 3, read the same way as content.
		obj.viewport = (UnityEngine.RectTransform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.RectTransform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onValueChanged(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.ScrollRect obj = (UnityEngine.UI.ScrollRect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onValueChanged");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onValueChanged on a nil value");
			}
		}

		// ScrollRectEvent is a reference type, so the getter passes the ScrollRect's event
		// reference to PushObject.
		LuaScriptMgr.PushObject(L, obj.onValueChanged);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onValueChanged(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.ScrollRect obj = (UnityEngine.UI.ScrollRect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onValueChanged");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onValueChanged on a nil value");
			}
		}

		// Replaces the event object held by the ScrollRect with the one in slot 3, which is
		// fetched as a plain .NET object and cast to ScrollRectEvent.
		obj.onValueChanged = (UnityEngine.UI.ScrollRect.ScrollRectEvent)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.UI.ScrollRect.ScrollRectEvent));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_velocity(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.ScrollRect obj = (UnityEngine.UI.ScrollRect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name velocity");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index velocity on a nil value");
			}
		}

		// velocity is read from the ScrollRect and pushed as a Vector2.
		LuaScriptMgr.Push(L, obj.velocity);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_velocity(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.ScrollRect obj = (UnityEngine.UI.ScrollRect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name velocity");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index velocity on a nil value");
			}
		}

		// GetVector2 reads slot 3 as the new velocity.
		obj.velocity = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_normalizedPosition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.ScrollRect obj = (UnityEngine.UI.ScrollRect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name normalizedPosition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index normalizedPosition on a nil value");
			}
		}

		// normalizedPosition carries both axes in one Vector2. The horizontal and vertical
		// properties below expose each axis as a single number.
		LuaScriptMgr.Push(L, obj.normalizedPosition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_normalizedPosition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.ScrollRect obj = (UnityEngine.UI.ScrollRect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name normalizedPosition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index normalizedPosition on a nil value");
			}
		}

		// Writes both axes in a single assignment from the Vector2 in slot 3.
		obj.normalizedPosition = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_horizontalNormalizedPosition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.ScrollRect obj = (UnityEngine.UI.ScrollRect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name horizontalNormalizedPosition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index horizontalNormalizedPosition on a nil value");
			}
		}

		// The horizontal axis comes back as a float and is pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.horizontalNormalizedPosition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_horizontalNormalizedPosition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.ScrollRect obj = (UnityEngine.UI.ScrollRect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name horizontalNormalizedPosition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index horizontalNormalizedPosition on a nil value");
			}
		}

		// GetNumber's result is cast to float, so precision beyond float is dropped. For example,
		// a Lua 0.1 is stored as about 0.100000001.
		obj.horizontalNormalizedPosition = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_verticalNormalizedPosition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.ScrollRect obj = (UnityEngine.UI.ScrollRect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name verticalNormalizedPosition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index verticalNormalizedPosition on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.verticalNormalizedPosition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_verticalNormalizedPosition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.ScrollRect obj = (UnityEngine.UI.ScrollRect)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name verticalNormalizedPosition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index verticalNormalizedPosition on a nil value");
			}
		}

		// Same float narrowing as the horizontal setter, applied to the vertical axis.
		obj.verticalNormalizedPosition = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopMovement(IntPtr L)
	{
		// CheckArgsCount requires exactly one value, the ScrollRect itself.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetUnityObjectSelf resolves slot 1 as the receiver and is passed the type name
		// ScrollRect.
		UnityEngine.UI.ScrollRect obj = (UnityEngine.UI.ScrollRect)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ScrollRect");
		obj.StopMovement();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBeginDrag(IntPtr L)
	{
		// Drag callbacks take the ScrollRect and a PointerEventData in slot 2. PointerEventData is
		// not a UnityEngine.Object, so it is read with GetNetObject.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.ScrollRect obj = (UnityEngine.UI.ScrollRect)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ScrollRect");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		// Calling OnBeginDrag here drives the ScrollRect's drag handling directly from Lua with
		// the supplied event data, not through the event system's own dispatch.
		obj.OnBeginDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnEndDrag(IntPtr L)
	{
		// OnEndDrag and OnDrag follow the same two-argument pattern as OnBeginDrag; only the
		// forwarded call differs.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.ScrollRect obj = (UnityEngine.UI.ScrollRect)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ScrollRect");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnEndDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDrag(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.ScrollRect obj = (UnityEngine.UI.ScrollRect)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ScrollRect");
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnDrag(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Anything that is not a UnityEngine.Object, including a Lua table, becomes null through
		// as, so comparing two such values yields true. Under Unity's == overload, a destroyed
		// object compares equal to null.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
