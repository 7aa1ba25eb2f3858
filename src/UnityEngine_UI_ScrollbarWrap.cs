/*
 * Exposes UnityEngine.UI.Scrollbar to Lua with only New, GetClassType and __eq as callable entries
 * and three read-write properties, registered with Selectable as the parent type. Every property
 * getter and setter first resolves slot 1 to the Scrollbar and raises a Lua error if that yields
 * null. Getters push one value and return 1; setters read slot 3 and return 0. Numeric properties
 * arrive from Lua as numbers and are cast to float before assignment.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_ScrollbarWrap
{
	/// <summary>
	/// Type returned by GetClassType, computed once.
	/// </summary>
	static Type classType = typeof(UnityEngine.UI.Scrollbar);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateScrollbar),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("onValueChanged", get_onValueChanged, set_onValueChanged),
			new LuaField("size", get_size, set_size),
			new LuaField("value", get_value, set_value),
		};

		// Selectable is passed as the parent type, matching Scrollbar's base class in
		// UnityEngine.UI.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Scrollbar", typeof(UnityEngine.UI.Scrollbar), regs, fields, typeof(UnityEngine.UI.Selectable));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateScrollbar(IntPtr L)
	{
		// Creating a Scrollbar takes no Lua arguments and pushes the new instance as the one
		// result.
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.UI.Scrollbar obj = new UnityEngine.UI.Scrollbar();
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
	static int get_onValueChanged(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Scrollbar obj = (UnityEngine.UI.Scrollbar)o;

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

		// onValueChanged is a ScrollEvent object, and its reference is passed to PushObject.
		LuaScriptMgr.PushObject(L, obj.onValueChanged);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onValueChanged(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Scrollbar obj = (UnityEngine.UI.Scrollbar)o;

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

		// The ScrollEvent in slot 3 is read as a plain .NET object and replaces the Scrollbar's
		// current event object.
		obj.onValueChanged = (UnityEngine.UI.Scrollbar.ScrollEvent)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.UI.Scrollbar.ScrollEvent));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_size(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Scrollbar obj = (UnityEngine.UI.Scrollbar)o;

		// Null receiver: a table in slot 1 gives an unknown-member error, and any other value
		// gives a nil-index error.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name size");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index size on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.size);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_size(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Scrollbar obj = (UnityEngine.UI.Scrollbar)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name size");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index size on a nil value");
			}
		}

		// size arrives as a Lua number and is cast to float. A Lua 0.25 is stored exactly, because
		// float can represent it, while 0.1 becomes about 0.100000001.
		obj.size = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_value(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Scrollbar obj = (UnityEngine.UI.Scrollbar)o;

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

		// value is pushed back to Lua as a number from the Scrollbar's float.
		LuaScriptMgr.Push(L, obj.value);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_value(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Scrollbar obj = (UnityEngine.UI.Scrollbar)o;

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

		// value is narrowed to float the same way as size before assignment.
		obj.value = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Operands that are not Unity objects turn into null through as, so comparing two of them
		// gives true. Under Unity's == overload, a destroyed Scrollbar equals null.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
