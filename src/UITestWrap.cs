/*
 * Binds UITest's static test routine into a Lua library named "UITest", so scripts reach it
 * through the callbacks below. Register builds the method table once. Each callback checks the Lua
 * stack's argument count, converts the arguments, calls the matching UITest member and pushes any
 * result back. Only New creates an instance; the other calls are static and need no object.
 */
using System;
using LuaInterface;

public class UITestWrap
{    
	public static void Register(IntPtr L)
	{
		LuaMethod[] methodList =
		{
			new LuaMethod("startTest", startTest),
			new LuaMethod("endTest", endTest),
			new LuaMethod("isFinished", isFinished),
			new LuaMethod("onShowUI", onShowUI),
			new LuaMethod("onHideUI", onHideUI),
			new LuaMethod("onUpdate", onUpdate),
			new LuaMethod("New", _CreateUITest),
			new LuaMethod("GetClassType", GetClassType)
		};

		// The empty field list exposes no properties to Lua.
		LuaField[] fieldList =
		{
		};

		LuaScriptMgr.RegisterLib(L, "UITest", typeof(UITest), methodList, fieldList, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUITest(IntPtr L)
	{
		int count = LuaDLL.lua_gettop_32(L);

		// New accepts only zero arguments; any other count raises a Lua error instead of returning
		// nil.
		if (count == 0)
		{
			UITest obj = new UITest();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: UITest.New");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int startTest(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Lua numbers arrive as doubles, and the int cast truncates toward zero, so 2.9 becomes 2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		UITest.startTest(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int endTest(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UITest.endTest();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isFinished(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = UITest.isFinished();
		// Pushes a single boolean, which is why the callback returns 1.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int onShowUI(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		UITest.onShowUI(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int onHideUI(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		UITest.onHideUI(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int onUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The double is narrowed to float, which can lose precision.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
		UITest.onUpdate(arg0);
		return 0;
	}
	/// <summary>
	/// GetClassType pushes this cached Type.
	/// </summary>
	static Type classType = typeof(UITest);
}
