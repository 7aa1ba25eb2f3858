/*
 * Exposes the InputFieldU1 input field to Lua by registering a table of native callbacks under the
 * type's full name, with InputField passed as the base type. Register must run before scripts use
 * the type. Each callback reads its arguments from the Lua stack at L and returns the number of
 * values it pushed.
 */
using LuaInterface;
using System;
using UnityEngine.EventSystems;
using Object = UnityEngine.Object;

public class UnityEngine_UI_InputFieldU1Wrap
{
	static Type classType = typeof(UnityEngine.UI.InputFieldU1);

	static LuaCSFunction onUpdateSelectedFunc = new LuaCSFunction(OnUpdateSelected);
	static LuaCSFunction createFunc = new LuaCSFunction(_CreateUnityEngine_UI_InputFieldU1);
	static LuaCSFunction getClassTypeFunc = new LuaCSFunction(GetClassType);
	static LuaCSFunction luaEqFunc = new LuaCSFunction(Lua_Eq);

	public UnityEngine_UI_InputFieldU1Wrap()
	{
	}

	public static void Register(IntPtr L)
	{
		LuaMethod[] a = new LuaMethod[]
		{
			new LuaMethod("OnUpdateSelected", onUpdateSelectedFunc),
			new LuaMethod("New", createFunc),
			new LuaMethod("GetClassType", getClassTypeFunc),
			new LuaMethod("__eq", luaEqFunc)
		};
		LuaField[] lf = new LuaField[]
		{
		};

		// The field array is empty, so no properties are registered.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.InputFieldU1", classType, a, lf, typeof(UnityEngine.UI.InputField));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_UI_InputFieldU1(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return normally, so the return only satisfies
		// the compiler.
		LuaDLL.luaL_error(L, "UnityEngine.UI.InputFieldU1 class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnUpdateSelected(IntPtr L)
	{
		// Exactly two arguments: the instance as self, then the event data.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.InputFieldU1 instance = (UnityEngine.UI.InputFieldU1)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.UI.InputFieldU1");
		BaseEventData eventData = (BaseEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(BaseEventData));
		instance.OnUpdateSelected(eventData);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The `as` cast turns non-Unity values into null, so two such values compare equal.
		// UnityEngine.Object's == also treats a destroyed object as equal to null.
		Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as Object;
		Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as Object;

		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);

		return 1;
	}
}
