/*
 * Exposes UIBehaviour to Lua with IsActive, GetClassType, an __eq that compares as Unity objects,
 * and a New that raises an error instead of building an instance. No fields are listed, and
 * MonoBehaviour is the base type.
 */
using System;
using LuaInterface;

public class UnityEngine_EventSystems_UIBehaviourWrap
{
	static Type classType = typeof(UnityEngine.EventSystems.UIBehaviour);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("IsActive", IsActive),
			new LuaMethod("New", _CreateUIBehaviour),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.EventSystems.UIBehaviour", typeof(UnityEngine.EventSystems.UIBehaviour), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUIBehaviour(IntPtr L)
	{
		// luaL_error raises the error in Lua, so the caller receives an error rather than an
		// instance.
		LuaDLL.luaL_error(L, "UIBehaviour class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsActive(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Slot 1 is the receiver, fetched as a Unity object under the name UIBehaviour. IsActive
		// is called on it and the bool is pushed.
		UnityEngine.EventSystems.UIBehaviour obj = (UnityEngine.EventSystems.UIBehaviour)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIBehaviour");
		bool o = obj.IsActive();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Both slots pass through "as UnityEngine.Object", so a non-Unity value becomes null.
		// Unity's overloaded == also treats a destroyed object as null, so a destroyed component
		// compares equal to any non-Unity value.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
