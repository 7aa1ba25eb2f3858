/*
 * Exposes UnityEngine.UI.InputField to Lua with Selectable as its base type. Two properties are
 * bound: the onValueChanged event object and the text string. One method, OnUpdateSelected, is
 * bound as well. Property callbacks resolve the InputField in stack slot 1 and raise a Lua error
 * if none is found. Getters push one value, and setters read the new value from slot 3.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_InputFieldWrap
{
	static Type classType = typeof(UnityEngine.UI.InputField);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("OnUpdateSelected", OnUpdateSelected),
			new LuaMethod("New", _CreateInputField),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Both properties have a getter and a setter, so Lua can replace the event object as well
		// as the text.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("onValueChanged", get_onValueChanged, set_onValueChanged),
			new LuaField("text", get_text, set_text),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.InputField", typeof(UnityEngine.UI.InputField), regs, fields, typeof(UnityEngine.UI.Selectable));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateInputField(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Unlike the Image wrap, New here builds a component with a plain constructor call and
		// pushes it as the single result.
		UnityEngine.UI.InputField obj = new UnityEngine.UI.InputField();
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
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)o;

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

		// The event is pushed with PushObject rather than Push, the call also used when New
		// creates OnChangeEvent objects in their own wrap.
		LuaScriptMgr.PushObject(L, obj.onValueChanged);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onValueChanged(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)o;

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

		// GetNetObject reads slot 3 with the OnChangeEvent type, and the cast result replaces the
		// whole event object instead of adding a listener to it.
		obj.onValueChanged = (UnityEngine.UI.InputField.OnChangeEvent)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.UI.InputField.OnChangeEvent));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_text(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name text");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index text on a nil value");
			}
		}

		// Pushes the current text string as one result.
		LuaScriptMgr.Push(L, obj.text);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_text(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name text");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index text on a nil value");
			}
		}

		// GetLuaString reads slot 3; slot 2 is not used.
		obj.text = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnUpdateSelected(IntPtr L)
	{
		// Two arguments are expected: the InputField in slot 1 and the event data in slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.InputField obj = (UnityEngine.UI.InputField)LuaScriptMgr.GetUnityObjectSelf(L, 1, "InputField");
		// The event data is read with GetNetObject as a BaseEventData and cast before the call.
		UnityEngine.EventSystems.BaseEventData arg0 = (UnityEngine.EventSystems.BaseEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.BaseEventData));
		obj.OnUpdateSelected(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Non-Unity operands become null through the as cast and so compare equal under Unity's ==
		// operator.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
