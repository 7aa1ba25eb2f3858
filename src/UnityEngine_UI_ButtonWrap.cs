/*
 * Exposes Button to Lua with onClick as a read-write field, plus OnPointerClick, New, GetClassType
 * and an __eq that compares as Unity objects; Selectable is the base type. Both onClick accessors
 * resolve the button from slot 1 and raise a Lua error when it is missing.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_ButtonWrap
{
	static Type classType = typeof(UnityEngine.UI.Button);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("OnPointerClick", OnPointerClick),
			new LuaMethod("New", _CreateButton),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("onClick", get_onClick, set_onClick),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Button", typeof(UnityEngine.UI.Button), regs, fields, typeof(UnityEngine.UI.Selectable));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateButton(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.UI.Button obj = new UnityEngine.UI.Button();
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
	static int get_onClick(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Button obj = (UnityEngine.UI.Button)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onClick");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onClick on a nil value");
			}
		}

		// The ButtonClickedEvent instance itself is pushed by reference, so listeners that Lua
		// adds through it land on this button's event.
		LuaScriptMgr.PushObject(L, obj.onClick);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onClick(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Button obj = (UnityEngine.UI.Button)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onClick");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onClick on a nil value");
			}
		}

		// This replaces the whole event object. Listeners added through the previous object stay
		// with it and are no longer reached through this button.
		obj.onClick = (UnityEngine.UI.Button.ButtonClickedEvent)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.UI.Button.ButtonClickedEvent));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerClick(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Two arguments are required: the button in slot 1 and a PointerEventData in slot 2, which
		// is passed on to Button.OnPointerClick.
		UnityEngine.UI.Button obj = (UnityEngine.UI.Button)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Button");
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
		// Non-Unity values become null before Unity's == runs, so a destroyed button compares
		// equal to such values.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
