/*
 * Exposes Unity's UI Dropdown to Lua scripts. Register publishes a constructor, a type accessor,
 * an equality metamethod, two instance methods and four read-write fields, each backed by a static
 * callback below. Every callback follows the Lua C-function contract: it reads its arguments from
 * the Lua stack of state L and returns how many results it pushed. Field getters and setters first
 * resolve the indexed object from stack slot 1 and raise a Lua error when nothing resolves there.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_DropdownWrap
{
	/// <summary>
	/// Held once and pushed unchanged by GetClassType, giving Lua the System.Type of Dropdown.
	/// </summary>
	static Type classType = typeof(UnityEngine.UI.Dropdown);

	/// <summary>
	/// Pairs each Lua-visible name with its callback, and each field with a getter and a setter;
	/// Lua can reach the callbacks only through the tables passed to RegisterLib here.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("RefreshShownValue", RefreshShownValue),
			new LuaMethod("AddOptions", AddOptions),
			new LuaMethod("New", _CreateDropdown),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("captionText", get_captionText, set_captionText),
			new LuaField("options", get_options, set_options),
			new LuaField("onValueChanged", get_onValueChanged, set_onValueChanged),
			new LuaField("value", get_value, set_value),
		};

		// The final argument is Selectable, the Unity UI type Dropdown derives from.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Dropdown", typeof(UnityEngine.UI.Dropdown), regs, fields, typeof(UnityEngine.UI.Selectable));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateDropdown(IntPtr L)
	{
		// New accepts no arguments, so Dropdown.New() is the only valid call shape; it pushes one
		// result, the new object.
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.UI.Dropdown obj = new UnityEngine.UI.Dropdown();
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
	static int get_captionText(IntPtr L)
	{
		// Slot 1 is the object being indexed. If it yields no Dropdown, the message depends on its
		// Lua type: a table gets the unknown-member text, and anything else, nil included, gets
		// the nil-index text.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Dropdown obj = (UnityEngine.UI.Dropdown)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name captionText");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index captionText on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.captionText);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_captionText(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Dropdown obj = (UnityEngine.UI.Dropdown)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name captionText");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index captionText on a nil value");
			}
		}

		// Slot 3 holds the assigned value and slot 2, the field name, is skipped, matching the
		// object, key, value order of a Lua assignment. Nothing is pushed, so 0 is returned.
		obj.captionText = (UnityEngine.UI.Text)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.UI.Text));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_options(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Dropdown obj = (UnityEngine.UI.Dropdown)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name options");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index options on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.options);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_options(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Dropdown obj = (UnityEngine.UI.Dropdown)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name options");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index options on a nil value");
			}
		}

		// Lua must supply a .NET List of OptionData in slot 3, and the field is replaced as a
		// whole by that object.
		obj.options = (System.Collections.Generic.List<UnityEngine.UI.Dropdown.OptionData>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.UI.Dropdown.OptionData>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onValueChanged(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Dropdown obj = (UnityEngine.UI.Dropdown)o;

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

		LuaScriptMgr.PushObject(L, obj.onValueChanged);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onValueChanged(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Dropdown obj = (UnityEngine.UI.Dropdown)o;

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

		obj.onValueChanged = (UnityEngine.UI.Dropdown.DropdownEvent)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.UI.Dropdown.DropdownEvent));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_value(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Dropdown obj = (UnityEngine.UI.Dropdown)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name value");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index value on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.value);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_value(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Dropdown obj = (UnityEngine.UI.Dropdown)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name value");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index value on a nil value");
			}
		}

		// Lua numbers arrive as doubles and the cast truncates toward zero, so assigning 2.9
		// selects option index 2.
		obj.value = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RefreshShownValue(IntPtr L)
	{
		// Called as dd:RefreshShownValue(), so the only argument is the dropdown itself.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.Dropdown obj = (UnityEngine.UI.Dropdown)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Dropdown");
		obj.RefreshShownValue();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddOptions(IntPtr L)
	{
		// AddOptions has two .NET overloads, so the callback picks one by testing slot types. Both
		// branches need exactly two values: self, then the list.
		int count = LuaDLL.lua_gettop(L);

		// A List of OptionData is tried first. CheckTypes starts at slot 1, checking the dropdown
		// and the list together.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.UI.Dropdown), typeof(System.Collections.Generic.List<UnityEngine.UI.Dropdown.OptionData>)))
		{
			UnityEngine.UI.Dropdown obj = (UnityEngine.UI.Dropdown)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Dropdown");
			System.Collections.Generic.List<UnityEngine.UI.Dropdown.OptionData> arg0 = (System.Collections.Generic.List<UnityEngine.UI.Dropdown.OptionData>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.UI.Dropdown.OptionData>));
			obj.AddOptions(arg0);
			return 0;
		}

		// A List of strings reaches the second overload, which adds one option per string.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.UI.Dropdown), typeof(System.Collections.Generic.List<string>)))
		{
			UnityEngine.UI.Dropdown obj = (UnityEngine.UI.Dropdown)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Dropdown");
			System.Collections.Generic.List<string> arg0 = (System.Collections.Generic.List<string>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.List<string>));
			obj.AddOptions(arg0);
			return 0;
		}

		// Any other count or type, for example a call with only self or with a third argument,
		// ends in this Lua error.
		LuaDLL.luaL_error(L, "invalid arguments to method: Dropdown.AddOptions");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Both slots go through the as-cast to UnityEngine.Object, so a value that is not a Unity
		// object becomes null. The comparison then uses Unity's overloaded ==, under which two
		// such values compare equal.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
