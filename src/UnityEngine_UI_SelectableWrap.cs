/*
 * Binds UnityEngine.UI.Selectable for Lua, registering five instance methods, New, GetClassType
 * and __eq, plus two properties, with UIBehaviour as the parent type. allSelectables is static and
 * read-only: its getter reads nothing from the stack and pushes the class-wide list. interactable
 * has a getter and a setter guarded by the same slot-1 null check used across these bindings. The
 * navigation methods return another Selectable, which is pushed back to Lua as the single result.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_SelectableWrap
{
	static Type classType = typeof(UnityEngine.UI.Selectable);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("IsInteractable", IsInteractable),
			new LuaMethod("Select", Select),
			new LuaMethod("FindSelectable", FindSelectable),
			new LuaMethod("FindSelectableOnUp", FindSelectableOnUp),
			new LuaMethod("FindSelectableOnDown", FindSelectableOnDown),
			new LuaMethod("New", _CreateSelectable),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("allSelectables", get_allSelectables, null),
			new LuaField("interactable", get_interactable, set_interactable),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Selectable", typeof(UnityEngine.UI.Selectable), regs, fields, typeof(UnityEngine.EventSystems.UIBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSelectable(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.UI.Selectable obj = new UnityEngine.UI.Selectable();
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
	static int get_allSelectables(IntPtr L)
	{
		// Reads the static Selectable.allSelectables, so no instance is needed and slot 1 is never
		// inspected. The list object is pushed with PushObject.
		LuaScriptMgr.PushObject(L, UnityEngine.UI.Selectable.allSelectables);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_interactable(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Selectable obj = (UnityEngine.UI.Selectable)o;

		// A table in slot 1 reports an unknown member; any other null result reports indexing nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name interactable");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index interactable on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.interactable);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_interactable(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Selectable obj = (UnityEngine.UI.Selectable)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name interactable");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index interactable on a nil value");
			}
		}

		// The boolean in slot 3 becomes the new interactable flag, and nothing is pushed back.
		obj.interactable = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsInteractable(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.Selectable obj = (UnityEngine.UI.Selectable)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Selectable");
		// IsInteractable is a method call, separate from reading the interactable property; its
		// bool is the one pushed result.
		bool o = obj.IsInteractable();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Select(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.Selectable obj = (UnityEngine.UI.Selectable)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Selectable");
		// Select takes only the receiver and returns nothing to Lua.
		obj.Select();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindSelectable(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.Selectable obj = (UnityEngine.UI.Selectable)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Selectable");
		// FindSelectable takes a direction as a Vector3 from slot 2.
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		UnityEngine.UI.Selectable o = obj.FindSelectable(arg0);
		// The Selectable found, which may be null, is pushed as the one result.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindSelectableOnUp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.Selectable obj = (UnityEngine.UI.Selectable)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Selectable");
		// The up and down lookups need no arguments beyond the receiver.
		UnityEngine.UI.Selectable o = obj.FindSelectableOnUp();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindSelectableOnDown(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.Selectable obj = (UnityEngine.UI.Selectable)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Selectable");
		UnityEngine.UI.Selectable o = obj.FindSelectableOnDown();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Operands that are not UnityEngine.Object become null via as, so two of them compare
		// equal. Under Unity's == overload, a destroyed Selectable equals null.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
