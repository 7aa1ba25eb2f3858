/*
 * Exposes UnityEngine.UI.Toggle to Lua under the name UnityEngine.UI.Toggle, with Selectable
 * registered as the base type. Four properties are read-write. graphic and group are fetched
 * through GetUnityObject with their expected type. onValueChanged is pushed with PushObject and
 * read back through GetNetObject, and isOn is a plain bool. SetIsOnWithoutNotify and
 * OnPointerClick are forwarded methods that take the toggle as self in slot 1 and one argument in
 * slot 2. Every property callback reads the toggle from slot 1 and raises a Lua error when it is
 * null.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_ToggleWrap
{
	static Type classType = typeof(UnityEngine.UI.Toggle);

	public static void Register(IntPtr L)
	{
		// Methods and metamethods callable on a Toggle; __eq makes == between two wrapped toggles
		// compare engine objects.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetIsOnWithoutNotify", SetIsOnWithoutNotify),
			new LuaMethod("OnPointerClick", OnPointerClick),
			new LuaMethod("New", _CreateToggle),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// All four properties get both accessors; none is read-only here.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("graphic", get_graphic, set_graphic),
			new LuaField("onValueChanged", get_onValueChanged, set_onValueChanged),
			new LuaField("group", get_group, set_group),
			new LuaField("isOn", get_isOn, set_isOn),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Toggle", typeof(UnityEngine.UI.Toggle), regs, fields, typeof(UnityEngine.UI.Selectable));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateToggle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.UI.Toggle obj = new UnityEngine.UI.Toggle();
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
	static int get_graphic(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// A non-null value of another type throws InvalidCastException here; only null reaches the
		// branch below.
		UnityEngine.UI.Toggle obj = (UnityEngine.UI.Toggle)o;

		if (obj == null)
		{
			// A table in slot 1 gives "unknown member name graphic"; nil or any other value gives
			// the "attempt to index" message.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name graphic");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index graphic on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.graphic);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_graphic(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Toggle obj = (UnityEngine.UI.Toggle)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name graphic");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index graphic on a nil value");
			}
		}

		// The new graphic comes from slot 3, read as a UnityEngine.UI.Graphic through
		// GetUnityObject.
		obj.graphic = (UnityEngine.UI.Graphic)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.UI.Graphic));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onValueChanged(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Toggle obj = (UnityEngine.UI.Toggle)o;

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

		// The event object is pushed with PushObject, as the slider wrapper does for its event.
		LuaScriptMgr.PushObject(L, obj.onValueChanged);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onValueChanged(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Toggle obj = (UnityEngine.UI.Toggle)o;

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

		// GetNetObject returns object, which is cast to ToggleEvent; an object of another type
		// throws on this cast.
		obj.onValueChanged = (UnityEngine.UI.Toggle.ToggleEvent)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.UI.Toggle.ToggleEvent));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_group(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Toggle obj = (UnityEngine.UI.Toggle)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name group");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index group on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.group);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_group(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Toggle obj = (UnityEngine.UI.Toggle)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name group");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index group on a nil value");
			}
		}

		// Assigns the group through the property, with the ToggleGroup read from slot 3.
		obj.group = (UnityEngine.UI.ToggleGroup)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.UI.ToggleGroup));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isOn(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Toggle obj = (UnityEngine.UI.Toggle)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isOn");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isOn on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.isOn);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isOn(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Toggle obj = (UnityEngine.UI.Toggle)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isOn");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isOn on a nil value");
			}
		}

		// Assigning through Unity's isOn property invokes onValueChanged when the value changes;
		// SetIsOnWithoutNotify below is the path that skips the callback.
		obj.isOn = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIsOnWithoutNotify(IntPtr L)
	{
		// Self plus one bool; any other count fails the check.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.Toggle obj = (UnityEngine.UI.Toggle)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Toggle");
		// GetBoolean reads the bool from slot 2 here, because this is a method call rather than a
		// property assignment.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetIsOnWithoutNotify(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerClick(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.Toggle obj = (UnityEngine.UI.Toggle)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Toggle");
		// The event data is fetched as a plain .NET object through GetNetObject, not through
		// GetUnityObject.
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
		obj.OnPointerClick(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// A destroyed Toggle compares equal to null under UnityEngine.Object's ==, and two
		// non-Object values both become null and compare true.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
