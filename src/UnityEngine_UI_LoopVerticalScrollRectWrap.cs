/*
 * Exposes the LoopVerticalScrollRect type to Lua scripts. Register hands LuaScriptMgr.RegisterLib
 * three callbacks (New, GetClassType, __eq), an empty field list, and LoopScrollRect as the other
 * registered type. Each callback reads its arguments from the Lua stack at L and returns how many
 * results it pushed.
 */
using System;

public class UnityEngine_UI_LoopVerticalScrollRectWrap
{
    public UnityEngine_UI_LoopVerticalScrollRectWrap()
    {
    }

    public static void Register(System.IntPtr L)
    {
        LuaMethod[] funcs = new LuaMethod[]
        {new LuaMethod("New", _CreateUnityEngine_UI_LoopVerticalScrollRect), new LuaMethod("GetClassType", GetClassType), new LuaMethod("__eq", Lua_Eq),              };

        LuaField[] fields = new LuaField[]
        {};

        LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.LoopVerticalScrollRect", typeof(UnityEngine.UI.LoopVerticalScrollRect), funcs, fields, typeof(UnityEngine.UI.LoopScrollRect));
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int _CreateUnityEngine_UI_LoopVerticalScrollRect(System.IntPtr L)
    {
        // luaL_error raises a Lua error, so every script call to New fails with this message.
        LuaInterface.LuaDLL.luaL_error(L, "UnityEngine.UI.LoopVerticalScrollRect class does not have a constructor function");
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int GetClassType(System.IntPtr L)
    {
        // classType is a static field set when the class initializes, so it is already assigned
        // here.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int Lua_Eq(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // The as cast yields null for any argument that is not a UnityEngine.Object.
        UnityEngine.Object a = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object b = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        // Both operands are typed UnityEngine.Object, so Unity's overloaded equality applies, and
        // a destroyed object compares equal to null.
        bool o = a == b;
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    static Type classType = typeof(UnityEngine.UI.LoopVerticalScrollRect);
}
