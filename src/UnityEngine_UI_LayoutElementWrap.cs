/*
 * Exposes UnityEngine.UI.LayoutElement to Lua, with UIBehaviour as the base type. Register binds
 * eight layout properties, all with both a getter and a setter, plus two layout calculation
 * methods. Each property callback resolves the LayoutElement in stack slot 1 and raises a Lua
 * error if none is found, so reads and writes fail the same way. Getters push one value and return
 * 1. Setters convert slot 3 to the property's type (bool, float or int) and return 0. New creates
 * a component directly.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_LayoutElementWrap
{
	static Type classType = typeof(UnityEngine.UI.LayoutElement);

	public static void Register(IntPtr L)
	{
		// Only the two CalculateLayoutInput methods are bound as instance calls; New, GetClassType
		// and __eq complete the table.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("CalculateLayoutInputHorizontal", CalculateLayoutInputHorizontal),
			new LuaMethod("CalculateLayoutInputVertical", CalculateLayoutInputVertical),
			new LuaMethod("New", _CreateLayoutElement),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Unlike the read-only layout values in the Image wrap, every entry here has a setter, so
		// all eight can be assigned from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("ignoreLayout", get_ignoreLayout, set_ignoreLayout),
			new LuaField("minWidth", get_minWidth, set_minWidth),
			new LuaField("minHeight", get_minHeight, set_minHeight),
			new LuaField("preferredWidth", get_preferredWidth, set_preferredWidth),
			new LuaField("preferredHeight", get_preferredHeight, set_preferredHeight),
			new LuaField("flexibleWidth", get_flexibleWidth, set_flexibleWidth),
			new LuaField("flexibleHeight", get_flexibleHeight, set_flexibleHeight),
			new LuaField("layoutPriority", get_layoutPriority, set_layoutPriority),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.LayoutElement", typeof(UnityEngine.UI.LayoutElement), regs, fields, typeof(UnityEngine.EventSystems.UIBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLayoutElement(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Builds the component with a plain constructor call, with no GameObject involved, and
		// returns it as one value.
		UnityEngine.UI.LayoutElement obj = new UnityEngine.UI.LayoutElement();
		LuaScriptMgr.Push(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Returns the Type cached in classType.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ignoreLayout(IntPtr L)
	{
		// GetLuaObject resolves slot 1; a null result sends the call into the error branch below.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.LayoutElement obj = (UnityEngine.UI.LayoutElement)o;

		// The error message depends on what slot 1 holds. A Lua table gives "unknown member name
		// ignoreLayout"; nil or any other value gives the "attempt to index" message.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ignoreLayout");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ignoreLayout on a nil value");
			}
		}

		// Pushes the bool as the only result.
		LuaScriptMgr.Push(L, obj.ignoreLayout);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ignoreLayout(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.LayoutElement obj = (UnityEngine.UI.LayoutElement)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ignoreLayout");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ignoreLayout on a nil value");
			}
		}

		// GetBoolean reads slot 3, the value position used by every setter here; slot 2 is never
		// read.
		obj.ignoreLayout = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_minWidth(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.LayoutElement obj = (UnityEngine.UI.LayoutElement)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name minWidth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index minWidth on a nil value");
			}
		}

		// Pushes minWidth as one number.
		LuaScriptMgr.Push(L, obj.minWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_minWidth(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.LayoutElement obj = (UnityEngine.UI.LayoutElement)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name minWidth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index minWidth on a nil value");
			}
		}

		// The number from slot 3 is narrowed to float, so precision beyond float is dropped before
		// it is stored.
		obj.minWidth = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_minHeight(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.LayoutElement obj = (UnityEngine.UI.LayoutElement)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name minHeight");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index minHeight on a nil value");
			}
		}

		// Pushes minHeight; the getters below follow the same lookup, error split and single push.
		LuaScriptMgr.Push(L, obj.minHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_minHeight(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.LayoutElement obj = (UnityEngine.UI.LayoutElement)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name minHeight");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index minHeight on a nil value");
			}
		}

		// Stores slot 3 as a float in minHeight.
		obj.minHeight = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_preferredWidth(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.LayoutElement obj = (UnityEngine.UI.LayoutElement)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name preferredWidth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index preferredWidth on a nil value");
			}
		}

		// Pushes preferredWidth as the only result.
		LuaScriptMgr.Push(L, obj.preferredWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_preferredWidth(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.LayoutElement obj = (UnityEngine.UI.LayoutElement)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name preferredWidth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index preferredWidth on a nil value");
			}
		}

		// Narrows slot 3 to float and stores it in preferredWidth.
		obj.preferredWidth = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_preferredHeight(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.LayoutElement obj = (UnityEngine.UI.LayoutElement)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name preferredHeight");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index preferredHeight on a nil value");
			}
		}

		// Pushes preferredHeight as one number.
		LuaScriptMgr.Push(L, obj.preferredHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_preferredHeight(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.LayoutElement obj = (UnityEngine.UI.LayoutElement)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name preferredHeight");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index preferredHeight on a nil value");
			}
		}

		// Narrows slot 3 to float and assigns preferredHeight.
		obj.preferredHeight = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_flexibleWidth(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.LayoutElement obj = (UnityEngine.UI.LayoutElement)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name flexibleWidth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index flexibleWidth on a nil value");
			}
		}

		// Pushes flexibleWidth as one number.
		LuaScriptMgr.Push(L, obj.flexibleWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_flexibleWidth(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.LayoutElement obj = (UnityEngine.UI.LayoutElement)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name flexibleWidth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index flexibleWidth on a nil value");
			}
		}

		// Narrows slot 3 to float and assigns flexibleWidth.
		obj.flexibleWidth = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_flexibleHeight(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.LayoutElement obj = (UnityEngine.UI.LayoutElement)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name flexibleHeight");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index flexibleHeight on a nil value");
			}
		}

		// Pushes flexibleHeight as one number.
		LuaScriptMgr.Push(L, obj.flexibleHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_flexibleHeight(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.LayoutElement obj = (UnityEngine.UI.LayoutElement)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name flexibleHeight");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index flexibleHeight on a nil value");
			}
		}

		// Narrows slot 3 to float and assigns flexibleHeight.
		obj.flexibleHeight = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_layoutPriority(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.LayoutElement obj = (UnityEngine.UI.LayoutElement)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name layoutPriority");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index layoutPriority on a nil value");
			}
		}

		// layoutPriority is an integer and is pushed as one value.
		LuaScriptMgr.Push(L, obj.layoutPriority);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_layoutPriority(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.LayoutElement obj = (UnityEngine.UI.LayoutElement)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name layoutPriority");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index layoutPriority on a nil value");
			}
		}

		// The (int) cast drops any fractional part toward zero, so 2.7 from Lua stores 2 and -1.5
		// stores -1.
		obj.layoutPriority = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CalculateLayoutInputHorizontal(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The receiver is resolved from slot 1 with the class name "LayoutElement"; no other
		// argument is read.
		UnityEngine.UI.LayoutElement obj = (UnityEngine.UI.LayoutElement)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LayoutElement");
		// Runs the horizontal layout input pass; nothing is pushed, hence the return of 0.
		obj.CalculateLayoutInputHorizontal();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CalculateLayoutInputVertical(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.LayoutElement obj = (UnityEngine.UI.LayoutElement)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LayoutElement");
		// Runs the vertical layout input pass, again returning no values to Lua.
		obj.CalculateLayoutInputVertical();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Two operands are required, matching the __eq name this callback is registered under.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Both sides were cast with as, so two non-Unity values are both null here and this
		// comparison yields true for them.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
