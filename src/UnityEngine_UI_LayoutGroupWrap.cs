/*
 * Exposes UnityEngine.UI.LayoutGroup to Lua. Register builds a table of callable methods and a
 * table of property accessors, then passes both to LuaScriptMgr.RegisterLib with the Lua-side
 * name, the wrapped type and UIBehaviour. Every callback takes the Lua state, reads its arguments
 * by stack position and returns how many results it pushed, as Lua C functions do. Property
 * accessors find their target at stack index 1 and raise a Lua error when it is missing, with a
 * message that depends on whether the slot held a table. Methods fetch the target through
 * GetUnityObjectSelf after an exact argument-count check.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_LayoutGroupWrap
{
	/// <summary>
	/// Cached once when the class loads and handed out by GetClassType, so Lua can obtain the
	/// System.Type of LayoutGroup.
	/// </summary>
	static Type classType = typeof(UnityEngine.UI.LayoutGroup);

	public static void Register(IntPtr L)
	{
		// Each entry pairs a Lua-visible name with its callback; "New" and "__eq" sit in the same
		// table as the instance methods, so construction and the == operator are routed through
		// this registration too.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("CalculateLayoutInputHorizontal", CalculateLayoutInputHorizontal),
			new LuaMethod("CalculateLayoutInputVertical", CalculateLayoutInputVertical),
			new LuaMethod("SetLayoutHorizontal", SetLayoutHorizontal),
			new LuaMethod("SetLayoutVertical", SetLayoutVertical),
			new LuaMethod("New", _CreateLayoutGroup),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Only padding and childAlignment get setters; the seven size and priority entries pass
		// null, so Lua can read them but has no setter to assign through.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("padding", get_padding, set_padding),
			new LuaField("childAlignment", get_childAlignment, set_childAlignment),
			new LuaField("minWidth", get_minWidth, null),
			new LuaField("preferredWidth", get_preferredWidth, null),
			new LuaField("flexibleWidth", get_flexibleWidth, null),
			new LuaField("minHeight", get_minHeight, null),
			new LuaField("preferredHeight", get_preferredHeight, null),
			new LuaField("flexibleHeight", get_flexibleHeight, null),
			new LuaField("layoutPriority", get_layoutPriority, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.LayoutGroup", typeof(UnityEngine.UI.LayoutGroup), regs, fields, typeof(UnityEngine.EventSystems.UIBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLayoutGroup(IntPtr L)
	{
		// New exists only to raise a Lua error, so Lua code cannot construct a LayoutGroup and
		// must work with instances obtained elsewhere.
		LuaDLL.luaL_error(L, "LayoutGroup class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_padding(IntPtr L)
	{
		// In an __index call the target is at stack index 1 and the key at 2; obj is null only
		// when GetLuaObject returns null for slot 1, because a non-null object of another type
		// makes the cast throw instead.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.LayoutGroup obj = (UnityEngine.UI.LayoutGroup)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table in slot 1 means the lookup reached this accessor on a table with no backing
			// object, so the error reports an unknown member rather than indexing nil.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name padding");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index padding on a nil value");
			}
		}

		// padding is a RectOffset, a class, so it goes through PushObject rather than the Push
		// overloads the value-type getters use.
		LuaScriptMgr.PushObject(L, obj.padding);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_padding(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.LayoutGroup obj = (UnityEngine.UI.LayoutGroup)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name padding");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index padding on a nil value");
			}
		}

		// In a __newindex call the stack holds target, key and new value, so the RectOffset is
		// read from index 3, fetched by type and cast.
		obj.padding = (UnityEngine.RectOffset)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.RectOffset));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_childAlignment(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.LayoutGroup obj = (UnityEngine.UI.LayoutGroup)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name childAlignment");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index childAlignment on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.childAlignment);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_childAlignment(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.LayoutGroup obj = (UnityEngine.UI.LayoutGroup)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name childAlignment");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index childAlignment on a nil value");
			}
		}

		// The enum value in slot 3 is fetched as an object of type TextAnchor and unboxed by the
		// cast.
		obj.childAlignment = (UnityEngine.TextAnchor)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.TextAnchor));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_minWidth(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.LayoutGroup obj = (UnityEngine.UI.LayoutGroup)o;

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

		// The remaining getters repeat the same null check and differ only in the member read and
		// the name in the error text; each pushes one value and returns 1.
		LuaScriptMgr.Push(L, obj.minWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_preferredWidth(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.LayoutGroup obj = (UnityEngine.UI.LayoutGroup)o;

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

		LuaScriptMgr.Push(L, obj.preferredWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_flexibleWidth(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.LayoutGroup obj = (UnityEngine.UI.LayoutGroup)o;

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

		LuaScriptMgr.Push(L, obj.flexibleWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_minHeight(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.LayoutGroup obj = (UnityEngine.UI.LayoutGroup)o;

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

		LuaScriptMgr.Push(L, obj.minHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_preferredHeight(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.LayoutGroup obj = (UnityEngine.UI.LayoutGroup)o;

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

		LuaScriptMgr.Push(L, obj.preferredHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_flexibleHeight(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.LayoutGroup obj = (UnityEngine.UI.LayoutGroup)o;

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

		LuaScriptMgr.Push(L, obj.flexibleHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_layoutPriority(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.LayoutGroup obj = (UnityEngine.UI.LayoutGroup)o;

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

		LuaScriptMgr.Push(L, obj.layoutPriority);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CalculateLayoutInputHorizontal(IntPtr L)
	{
		// Only the target is expected, so exactly one stack slot is required; a Lua call written
		// with colon syntax, such as group:CalculateLayoutInputHorizontal(), supplies it.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The type name is passed along with index 1, and the result is cast to LayoutGroup before
		// the call.
		UnityEngine.UI.LayoutGroup obj = (UnityEngine.UI.LayoutGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LayoutGroup");
		obj.CalculateLayoutInputHorizontal();
		// Returns 0 because the wrapped method is void and nothing is pushed.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CalculateLayoutInputVertical(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.LayoutGroup obj = (UnityEngine.UI.LayoutGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LayoutGroup");
		obj.CalculateLayoutInputVertical();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLayoutHorizontal(IntPtr L)
	{
		// SetLayoutHorizontal and SetLayoutVertical have the same one-argument shape; these
		// wrappers call the layout methods directly and impose no order relative to the
		// CalculateLayoutInput calls.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.LayoutGroup obj = (UnityEngine.UI.LayoutGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LayoutGroup");
		obj.SetLayoutHorizontal();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLayoutVertical(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.LayoutGroup obj = (UnityEngine.UI.LayoutGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "LayoutGroup");
		obj.SetLayoutVertical();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Two operands are required, one for each side of the == comparison.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn any operand that is not a UnityEngine.Object into null, so two such
		// operands both become null and compare equal.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's == operator rather than plain reference equality, so a
		// destroyed object compares equal to null.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
