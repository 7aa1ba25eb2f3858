/*
 * Binds the UIPageMark component to Lua as "UIPageMark", registered with GSEMonoBehaviour as its
 * base type. Register combines three instance methods, the constructor stub, GetClassType and __eq
 * with five fields, each backed by a getter and a setter. Every accessor reads the component from
 * slot 1 and raises a Lua error when that slot yields no UIPageMark. The error message tells a
 * plain table apart from any other value. Setters read the new value from slot 3, after the table
 * and key. The OnCreateToggleCallback setter turns a Lua function into the component's
 * CreateToggleCallback delegate, so C# can later call back into Lua with an int and a Toggle.
 */
using UnityEngine;     
using System;    
using System.Collections.Generic;    
using UnityEngine.UI;     
using UnityEngine.EventSystems;     
using LuaInterface;   
                   
public class UIPageMarkWrap
{
    public static void Register(IntPtr L)
    {
        LuaMethod[] methods = 
        {
            new LuaMethod("OnPageChanged", OnPageChanged),
            new LuaMethod("OnToggleSelect", OnToggleSelect),
            new LuaMethod("OnToggleValueChanged", OnToggleValueChanged),
            new LuaMethod("New", _CreateUIPageMark),
            new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
        };

        // Each entry pairs a Lua-visible field name with its getter and setter below.
        LuaField[] fields = 
        {
            new LuaField("pageView", get_pageView, set_pageView),
            new LuaField("toggleGroup", get_toggleGroup, set_toggleGroup),
            new LuaField("togglePrefab", get_togglePrefab, set_togglePrefab),
            new LuaField("OnCreateToggleCallback", get_OnCreateToggleCallback, set_OnCreateToggleCallback),
            new LuaField("toggleList", get_toggleList, set_toggleList),
        };

        LuaScriptMgr.RegisterLib(L, "UIPageMark", typeof(UIPageMark), methods, fields, typeof(GSEMonoBehaviour));
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int _CreateUIPageMark(IntPtr L)
    {
        // Lua has no constructor for UIPageMark; calling New only raises this error.
        LuaDLL.luaL_error(L, "UIPageMark class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_pageView(IntPtr L)
    {
        // Slot 1 holds the indexed object; a non-null value of another type makes this cast throw
        // InvalidCastException.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        UIPageMark obj = (UIPageMark)o;

        // A null here means slot 1 held nothing bound to a UIPageMark: a plain Lua table gets an
        // unknown-member error, while any other value gets a nil-index error.
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name pageView");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index pageView on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.pageView);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_toggleGroup(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        UIPageMark obj = (UIPageMark)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name toggleGroup");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index toggleGroup on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.toggleGroup);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_togglePrefab(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        UIPageMark obj = (UIPageMark)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name togglePrefab");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index togglePrefab on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.togglePrefab);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_OnCreateToggleCallback(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        UIPageMark obj = (UIPageMark)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name OnCreateToggleCallback");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index OnCreateToggleCallback on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.OnCreateToggleCallback);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_toggleList(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        UIPageMark obj = (UIPageMark)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name toggleList");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index toggleList on a nil value");
            }
        }

        // The generic list is pushed with PushObject, unlike the Push calls in the other getters.
        LuaScriptMgr.PushObject(L, obj.toggleList);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_pageView(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        UIPageMark obj = (UIPageMark)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name pageView");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index pageView on a nil value");
            }
        }

        // The value in slot 3 is converted to UIPageView through GetUnityObject before it is
        // stored.
        obj.pageView = (UIPageView)(LuaScriptMgr.GetUnityObject(L, 3, typeof(UIPageView)));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_toggleGroup(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        UIPageMark obj = (UIPageMark)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name toggleGroup");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index toggleGroup on a nil value");
            }
        }

        obj.toggleGroup = (UnityEngine.UI.ToggleGroup)(LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.UI.ToggleGroup)));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_togglePrefab(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        UIPageMark obj = (UIPageMark)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name togglePrefab");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index togglePrefab on a nil value");
            }
        }

        // Slot 3 is converted to UnityEngine.UI.Toggle through GetUnityObject and replaces the
        // stored reference.
        obj.togglePrefab = (UnityEngine.UI.Toggle)(LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.UI.Toggle)));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_OnCreateToggleCallback(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        UIPageMark obj = (UIPageMark)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name OnCreateToggleCallback");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index OnCreateToggleCallback on a nil value");
            }
        }

        // Slot 3 decides the form: a Lua function is wrapped below, and anything else is read as
        // an existing CreateToggleCallback delegate.
        LuaTypes funcType2 = LuaDLL.lua_type_32(L, 3);

        if (funcType2 != LuaTypes.LUA_TFUNCTION)
        {
            // The existing delegate is assigned as it is, replacing any earlier callback.
            obj.OnCreateToggleCallback = (UIPageMark.CreateToggleCallback)LuaScriptMgr.GetNetObject(L, 3, typeof(UIPageMark.CreateToggleCallback));
        }
        else
        {
            // The Lua function is captured once here; the wrapper below keeps both func and this L
            // for every later call.
            LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
            // The delegate receives an int and a Toggle; invoking it does not call Lua at once but
            // passes an action to LuaDelegateColletor.AddFuncDelegate.
            obj.OnCreateToggleCallback = (int param0, Toggle param1) =>
            {
                LuaDelegateColletor.AddFuncDelegate(() =>
                {
                    // BeginPCall yields the stack top that PCall and EndPCall receive; the 2 given
                    // to PCall is the count of values pushed between them, param0 then param1.
                    int top = func.BeginPCall();
                    LuaScriptMgr.Push(L, param0);
                    LuaScriptMgr.Push(L, param1);
                    func.PCall(top, 2);
                    func.EndPCall(top);
                });
            };
        }

        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_toggleList(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        UIPageMark obj = (UIPageMark)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name toggleList");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index toggleList on a nil value");
            }
        }

        // The new list is read from slot 3 as a .NET List<Toggle> object through GetNetObject.
        obj.toggleList = (System.Collections.Generic.List<UnityEngine.UI.Toggle>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.UI.Toggle>));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int OnPageChanged(IntPtr L)
    {
	// Self plus two numbers; both are cast to int, so 1.5 and 2.0 arrive as 1 and 2.
	LuaScriptMgr.CheckArgsCount(L, 3);
	UIPageMark obj = (UIPageMark)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIPageMark");
	int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
	int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
	obj.OnPageChanged(arg0, arg1);
	return 0;
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int OnToggleSelect(IntPtr L)
    {
	LuaScriptMgr.CheckArgsCount(L, 2);
	UIPageMark obj = (UIPageMark)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIPageMark");
	// Slot 2 is fetched as a BaseEventData instance through GetNetObject.
	UnityEngine.EventSystems.BaseEventData arg0 = (UnityEngine.EventSystems.BaseEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.BaseEventData));
	obj.OnToggleSelect(arg0);
	return 0;
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int OnToggleValueChanged(IntPtr L)
    {
	LuaScriptMgr.CheckArgsCount(L, 2);
	UIPageMark obj = (UIPageMark)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIPageMark");
	// Slot 2 carries the new toggle state as a Lua boolean.
	bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
	obj.OnToggleValueChanged(arg0);
	return 0;
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // As in the other wrappers, anything that is not a UnityEngine.Object becomes null, and
        // Unity's == also matches a destroyed object with null.
        UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        bool o = obj1 == obj2;
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Type returned by GetClassType.
    /// </summary>
    static Type classType = typeof(UIPageMark);
}
