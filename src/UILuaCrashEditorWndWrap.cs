/*
 * Exposes the UILuaCrashEditorWnd component to Lua as the library "UILuaCrashEditorWnd",
 * registered with MonoBehaviour as its base type. Register builds a table of callbacks and passes
 * it to LuaScriptMgr.RegisterLib. Each callback checks the Lua argument count, takes the component
 * from slot 1 for instance calls, and converts the remaining slots to C# values. It then forwards
 * to the component and returns how many results it pushed. The counts include the self slot, so
 * Lua reaches the window through Instance and calls the rest with colon syntax.
 */
using UnityEngine;     
using System;    
using LuaInterface;  
                   
public class UILuaCrashEditorWndWrap
{
    public static void Register(IntPtr L)
    {
        // Each string is the key Lua sees; "New" maps to the constructor stub and "__eq" to the
        // equality metamethod.
        LuaMethod[] methods = 
        {
            new LuaMethod("Instance", Instance),
            new LuaMethod("RequestShowCrashUIInThread", RequestShowCrashUIInThread),
            new LuaMethod("HasCriticalError", HasCriticalError),
            new LuaMethod("OnGameRestart", OnGameRestart),
            new LuaMethod("ShowCrashUI", ShowCrashUI),
            new LuaMethod("SetCrashMsg", SetCrashMsg),
            new LuaMethod("SetCrashInfo", SetCrashInfo),
            new LuaMethod("SetEnable", SetEnable),
            new LuaMethod("OnCloseWnd", OnCloseWnd),
            new LuaMethod("New", _CreateUILuaCrashEditorWnd),
            new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
        };

        // No fields are exposed, so Lua reaches the window only through the methods above.
        LuaField[] fields = 
        {
        };

        LuaScriptMgr.RegisterLib(L, "UILuaCrashEditorWnd", typeof(UILuaCrashEditorWnd), methods, fields, typeof(UnityEngine.MonoBehaviour));
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int _CreateUILuaCrashEditorWnd(IntPtr L)
    {
        // Lua has no constructor for this component; the window is obtained through Instance
        // instead.
        LuaDLL.luaL_error(L, "UILuaCrashEditorWnd class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        // Returns one value, the System.Type cached in classType.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int Instance(IntPtr L)
    {
	// Static call with no self slot, so passing any argument from Lua fails the count check.
	LuaScriptMgr.CheckArgsCount(L, 0);
	UILuaCrashEditorWnd o = UILuaCrashEditorWnd.Instance();
	LuaScriptMgr.Push(L, o);
	return 1;
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int RequestShowCrashUIInThread(IntPtr L)
    {
	// Two slots: the window as self and the message string, as in
	// wnd:RequestShowCrashUIInThread("text").
	LuaScriptMgr.CheckArgsCount(L, 2);
	UILuaCrashEditorWnd obj = (UILuaCrashEditorWnd)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILuaCrashEditorWnd");
	string arg0 = LuaScriptMgr.GetLuaString(L, 2);
	obj.RequestShowCrashUIInThread(arg0);
	return 0;
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int HasCriticalError(IntPtr L)
    {
	LuaScriptMgr.CheckArgsCount(L, 1);
	UILuaCrashEditorWnd obj = (UILuaCrashEditorWnd)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILuaCrashEditorWnd");
	bool o = obj.HasCriticalError();
	LuaScriptMgr.Push(L, o);
	return 1;
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int OnGameRestart(IntPtr L)
    {
	LuaScriptMgr.CheckArgsCount(L, 1);
	UILuaCrashEditorWnd obj = (UILuaCrashEditorWnd)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILuaCrashEditorWnd");
	obj.OnGameRestart();
	return 0;
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int ShowCrashUI(IntPtr L)
    {
	LuaScriptMgr.CheckArgsCount(L, 2);
	UILuaCrashEditorWnd obj = (UILuaCrashEditorWnd)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILuaCrashEditorWnd");
	string arg0 = LuaScriptMgr.GetLuaString(L, 2);
	obj.ShowCrashUI(arg0);
	return 0;
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int SetCrashMsg(IntPtr L)
    {
	LuaScriptMgr.CheckArgsCount(L, 2);
	UILuaCrashEditorWnd obj = (UILuaCrashEditorWnd)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILuaCrashEditorWnd");
	string arg0 = LuaScriptMgr.GetLuaString(L, 2);
	obj.SetCrashMsg(arg0);
	return 0;
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int SetCrashInfo(IntPtr L)
    {
	// Three slots counting self; the number in slot 2 is cast to int, so 3.7 arrives as 3 by
	// truncation.
	LuaScriptMgr.CheckArgsCount(L, 3);
	UILuaCrashEditorWnd obj = (UILuaCrashEditorWnd)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILuaCrashEditorWnd");
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
	string arg1 = LuaScriptMgr.GetLuaString(L, 3);
	obj.SetCrashInfo(arg0, arg1);
	return 0;
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int SetEnable(IntPtr L)
    {
	LuaScriptMgr.CheckArgsCount(L, 2);
	UILuaCrashEditorWnd obj = (UILuaCrashEditorWnd)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILuaCrashEditorWnd");
	bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
	obj.SetEnable(arg0);
	return 0;
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int OnCloseWnd(IntPtr L)
    {
	LuaScriptMgr.CheckArgsCount(L, 1);
	UILuaCrashEditorWnd obj = (UILuaCrashEditorWnd)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UILuaCrashEditorWnd");
	obj.OnCloseWnd();
	return 0;
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // Any argument that is not a UnityEngine.Object becomes null here, and the comparison uses
        // Unity's == operator, which also treats a destroyed object as equal to null.
        UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        bool o = obj1 == obj2;
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Shared by GetClassType; set once to the type this wrapper binds.
    /// </summary>
    static Type classType = typeof(UILuaCrashEditorWnd);
}
