/*
 * Exposes UnityEngine.UI.ToggleGroup to Lua under the name UnityEngine.UI.ToggleGroup, registering
 * UIBehaviour as its base type. Scripts get one read-write property, allowSwitchOff, plus four
 * group methods. Each of these methods takes the ToggleGroup as self in slot 1, and the
 * toggle-related ones also take a Toggle in slot 2. NotifyToggleOn picks an overload by counting
 * stack entries, while the other three group methods check a fixed argument count.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_ToggleGroupWrap
{
	static Type classType = typeof(UnityEngine.UI.ToggleGroup);

	public static void Register(IntPtr L)
	{
		// NotifyToggleOn, UnregisterToggle, RegisterToggle and AnyTogglesOn are forwarded to the
		// group; New, GetClassType and __eq follow the shared wrapper pattern.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("NotifyToggleOn", NotifyToggleOn),
			new LuaMethod("UnregisterToggle", UnregisterToggle),
			new LuaMethod("RegisterToggle", RegisterToggle),
			new LuaMethod("AnyTogglesOn", AnyTogglesOn),
			new LuaMethod("New", _CreateToggleGroup),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("allowSwitchOff", get_allowSwitchOff, set_allowSwitchOff),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.ToggleGroup", typeof(UnityEngine.UI.ToggleGroup), regs, fields, typeof(UnityEngine.EventSystems.UIBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateToggleGroup(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.UI.ToggleGroup obj = new UnityEngine.UI.ToggleGroup();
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
	static int get_allowSwitchOff(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.ToggleGroup obj = (UnityEngine.UI.ToggleGroup)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name allowSwitchOff");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index allowSwitchOff on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.allowSwitchOff);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_allowSwitchOff(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.ToggleGroup obj = (UnityEngine.UI.ToggleGroup)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name allowSwitchOff");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index allowSwitchOff on a nil value");
			}
		}

		// GetBoolean converts slot 3 to the bool stored in allowSwitchOff; slot 2 is not read.
		obj.allowSwitchOff = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NotifyToggleOn(IntPtr L)
	{
		// lua_gettop counts self plus the arguments, so group:NotifyToggleOn(t) gives 2 and
		// group:NotifyToggleOn(t, false) gives 3.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			// Two entries: self and a Toggle, forwarded to the one-argument overload.
			UnityEngine.UI.ToggleGroup obj = (UnityEngine.UI.ToggleGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ToggleGroup");
			UnityEngine.UI.Toggle arg0 = (UnityEngine.UI.Toggle)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.UI.Toggle));
			obj.NotifyToggleOn(arg0);
			return 0;
		}

		if (count == 3)
		{
			// Three entries: the bool in slot 3 is passed as the second argument of the
			// two-argument overload.
			UnityEngine.UI.ToggleGroup obj = (UnityEngine.UI.ToggleGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ToggleGroup");
			UnityEngine.UI.Toggle arg0 = (UnityEngine.UI.Toggle)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.UI.Toggle));
			bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
			obj.NotifyToggleOn(arg0, arg1);
			return 0;
		}

		// Any other count, for example a call with only self, raises this error.
		LuaDLL.luaL_error(L, "invalid arguments to method: ToggleGroup.NotifyToggleOn");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnregisterToggle(IntPtr L)
	{
		// Self and the Toggle to drop from the group; the count must be exactly 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.ToggleGroup obj = (UnityEngine.UI.ToggleGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ToggleGroup");
		UnityEngine.UI.Toggle arg0 = (UnityEngine.UI.Toggle)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.UI.Toggle));
		obj.UnregisterToggle(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterToggle(IntPtr L)
	{
		// Self and the Toggle to add; the toggle is fetched through GetUnityObject with
		// typeof(Toggle).
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.ToggleGroup obj = (UnityEngine.UI.ToggleGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ToggleGroup");
		UnityEngine.UI.Toggle arg0 = (UnityEngine.UI.Toggle)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.UI.Toggle));
		obj.RegisterToggle(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AnyTogglesOn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.ToggleGroup obj = (UnityEngine.UI.ToggleGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ToggleGroup");
		// The group's answer is pushed as a Lua boolean, the single result.
		bool o = obj.AnyTogglesOn();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Unity's overloaded == decides equality, so a destroyed group equals null.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
