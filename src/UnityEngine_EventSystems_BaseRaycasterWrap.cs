/*
 * Exposes Unity's BaseRaycaster to Lua scripts as "UnityEngine.EventSystems.BaseRaycaster",
 * inheriting from the UIBehaviour binding. Register hands LuaScriptMgr a table of callable
 * functions and a table of read-only properties, and every callback follows the Lua C-function
 * convention: it reads arguments from the stack at L and returns how many values it pushed.
 * Property getters and Lua_ToString read self from stack slot 1 without type checks. Raycast and
 * ToString validate both the argument count and that self is a BaseRaycaster.
 */
using UnityEngine;
using System;
using LuaInterface;
using UnityEngine.EventSystems;

public class UnityEngine_EventSystems_BaseRaycasterWrap
{
    public static void Register(IntPtr L)
    {
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Raycast", Raycast),
			new LuaMethod("ToString", ToString),
			new LuaMethod("New", _CreateUnityEngine_EventSystems_BaseRaycaster),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__tostring", Lua_ToString),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each field has a null setter, so all three properties are read-only from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("eventCamera", get_eventCamera, null),
			new LuaField("sortOrderPriority", get_sortOrderPriority, null),
			new LuaField("renderOrderPriority", get_renderOrderPriority, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.EventSystems.BaseRaycaster", typeof(BaseRaycaster), regs, fields, typeof(UIBehaviour));
    }

    /// <summary>
    /// Lua calls to New always raise an error here, so Lua cannot create instances and must obtain
    /// existing components.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateUnityEngine_EventSystems_BaseRaycaster(IntPtr L)
    {
        LuaDLL.luaL_error(L, "UnityEngine.EventSystems.BaseRaycaster class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        // Pushes the cached classType declared at the end of the class.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_eventCamera(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        UnityEngine.EventSystems.BaseRaycaster v = (UnityEngine.EventSystems.BaseRaycaster)o;

        // A null here means slot 1 held no BaseRaycaster. A table there, such as the class table
        // itself, means an unknown member was read, and anything else means nil was indexed.
        if (v == null)
        {
            LuaTypes t = LuaDLL.lua_type_32(L, 1);
            if (t == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name eventCamera");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index eventCamera on a nil value");
            }
        }
        LuaScriptMgr.Push(L, v.eventCamera);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_sortOrderPriority(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        UnityEngine.EventSystems.BaseRaycaster v = (UnityEngine.EventSystems.BaseRaycaster)o;

        if (v == null)
        {
            LuaTypes t = LuaDLL.lua_type_32(L, 1);
            if (t == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name sortOrderPriority");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index sortOrderPriority on a nil value");
            }
        }
        LuaScriptMgr.Push(L, v.sortOrderPriority);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_renderOrderPriority(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        UnityEngine.EventSystems.BaseRaycaster v = (UnityEngine.EventSystems.BaseRaycaster)o;

        if (v == null)
        {
            LuaTypes t = LuaDLL.lua_type_32(L, 1);
            if (t == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name renderOrderPriority");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index renderOrderPriority on a nil value");
            }
        }
        LuaScriptMgr.Push(L, v.renderOrderPriority);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_ToString(System.IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);

		// A null object, such as the class table, gets fixed text instead of a ToString call.
		if (obj != null)
		{
			LuaScriptMgr.Push(L, obj.ToString());
		}
		else
		{
			LuaScriptMgr.Push(L, "Table: UnityEngine.EventSystems.BaseRaycaster");
		}

        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Raycast(IntPtr L)
    {
        // Expects self, the PointerEventData, and the result list.
        LuaScriptMgr.CheckArgsCount(L, 3);
        UnityEngine.EventSystems.BaseRaycaster obj = (UnityEngine.EventSystems.BaseRaycaster)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.EventSystems.BaseRaycaster");
        UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
        System.Collections.Generic.List<UnityEngine.EventSystems.RaycastResult> arg1 = (System.Collections.Generic.List<UnityEngine.EventSystems.RaycastResult>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.EventSystems.RaycastResult>));
        // Results are appended to the list passed from Lua, so the callback pushes nothing and
        // returns 0.
        obj.Raycast(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ToString(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        UnityEngine.EventSystems.BaseRaycaster obj = (UnityEngine.EventSystems.BaseRaycaster)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.EventSystems.BaseRaycaster");
        string o = obj.ToString();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // The "as" cast turns any value that is not a UnityEngine.Object into null. For example,
        // comparing two plain tables gives null == null, which is true.
        UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        // Both operands are typed UnityEngine.Object, so Unity's overloaded equality operator is
        // used rather than plain reference comparison.
        bool o = obj1 == obj2;
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Cached Type returned to Lua by GetClassType.
    /// </summary>
    static Type classType = typeof(UnityEngine.EventSystems.BaseRaycaster);
}
