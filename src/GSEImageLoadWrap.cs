/*
 * Exposes the GSEImageLoad component to Lua in the same way as the gif wrapper. Register passes a
 * method table and an empty field table to LuaScriptMgr.RegisterLib under the name GSEImageLoad.
 * Each callback takes the component from stack position 1, reads the remaining arguments by
 * position, and forwards them to the component's member of the same name. It then returns the
 * number of values it pushed. GetCallback builds the load-state callback from position 4 for both
 * LoadLocalImageFast and SetLoadStateCallbackParam.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using LuaInterface;

public class GSEImageLoadWrap
{
    private static Type classType = typeof(GSEImageLoad);

    public static void Register(IntPtr L)
    {
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("LoadLocalImageFast", LoadLocalImageFast),
            new LuaMethod("LoadImageByLocalPath", LoadImageByLocalPath),
            new LuaMethod("RunLoadImageConroutine", RunLoadImageConroutine),
            new LuaMethod("SetLoadStateCallbackParam", SetLoadStateCallbackParam),
            new LuaMethod("New", _CreateGSEImageLoad),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("__eq", Lua_Eq),
        };

        // No fields are registered, so this wrapper adds only the listed methods.
        LuaField[] fields = new LuaField[0];
        LuaScriptMgr.RegisterLib(L, "GSEImageLoad", typeof(GSEImageLoad), methods, fields, typeof(GSEMonoBehaviour));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int _CreateGSEImageLoad(IntPtr L)
    {
        // Lua cannot create a GSEImageLoad; any New call raises a Lua error.
        LuaDLL.luaL_error(L, "GSEImageLoad class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    /// <summary>
    /// 把lua函数转成加载状态回调
    /// </summary>
    private static GSEImageLoad.ImageLoadStateCallback GetCallback(IntPtr L, int stackPos)
    {
        // A value that is not a Lua function goes through GetNetObject as a C# delegate. A Lua
        // function is wrapped instead, so each callback invocation passes a closure to
        // LuaDelegateColletor.AddFuncDelegate. The three-argument Lua call happens only when that
        // closure runs.
        GSEImageLoad.ImageLoadStateCallback cb = null;
        LuaTypes funcType = LuaDLL.lua_type_32(L, stackPos);

        if (funcType != LuaTypes.LUA_TFUNCTION)
        {
            cb = (GSEImageLoad.ImageLoadStateCallback)LuaScriptMgr.GetNetObject(L, stackPos, typeof(GSEImageLoad.ImageLoadStateCallback));
        }
        else
        {
            LuaFunction func = LuaScriptMgr.GetLuaFunction(L, stackPos);
            cb = (param0, param1, param2) =>
            {
                LuaDelegateColletor.AddFuncDelegate(new LuaDelegateColletor.Callback(() =>
                {
                    // The stack top from BeginPCall bounds the call. The casts on the first two
                    // parameters make the Unity-object Push overload be chosen.
                    int top = func.BeginPCall();
                    LuaScriptMgr.Push(L, (UnityEngine.Object)param0);
                    LuaScriptMgr.Push(L, (UnityEngine.Object)param1);
                    LuaScriptMgr.Push(L, param2);
                    func.PCall(top, 3);
                    func.EndPCall(top);
                }));
            };
        }

        return cb;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int LoadLocalImageFast(IntPtr L)
    {
        // Seven slots: component, Image, Transform, callback, URL, then width and height.
        LuaScriptMgr.CheckArgsCount(L, 7);
        GSEImageLoad target = (GSEImageLoad)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GSEImageLoad");
        Image image = (Image)LuaScriptMgr.GetUnityObject(L, 2, typeof(Image));
        Transform trans = (Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(Transform));
        GSEImageLoad.ImageLoadStateCallback cb = GetCallback(L, 4);
        string url = LuaScriptMgr.GetLuaString(L, 5);
        // Width and height are truncated toward zero from the Lua number, so 99.7 becomes 99.
        int forWidth = (int)LuaScriptMgr.GetNumber(L, 6);
        int forHeight = (int)LuaScriptMgr.GetNumber(L, 7);
        target.LoadLocalImageFast(image, trans, cb, url, forWidth, forHeight);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int LoadImageByLocalPath(IntPtr L)
    {
        // Four slots: component, path, then maximum width and height, both truncated to int.
        LuaScriptMgr.CheckArgsCount(L, 4);
        GSEImageLoad target = (GSEImageLoad)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GSEImageLoad");
        string path = LuaScriptMgr.GetLuaString(L, 2);
        int maxwidth = (int)LuaScriptMgr.GetNumber(L, 3);
        int maxheight = (int)LuaScriptMgr.GetNumber(L, 4);
        target.LoadImageByLocalPath(path, maxwidth, maxheight);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int RunLoadImageConroutine(IntPtr L)
    {
        // Five slots: component, URL, maximum width and height, then the md5 string. All are
        // forwarded unchanged apart from the int truncation.
        LuaScriptMgr.CheckArgsCount(L, 5);
        GSEImageLoad target = (GSEImageLoad)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GSEImageLoad");
        string url = LuaScriptMgr.GetLuaString(L, 2);
        int maxWidth = (int)LuaScriptMgr.GetNumber(L, 3);
        int maxHeight = (int)LuaScriptMgr.GetNumber(L, 4);
        string md5 = LuaScriptMgr.GetLuaString(L, 5);
        target.RunLoadImageConroutine(url, maxWidth, maxHeight, md5);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SetLoadStateCallbackParam(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 4);
        GSEImageLoad target = (GSEImageLoad)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GSEImageLoad");
        Image image = (Image)LuaScriptMgr.GetUnityObject(L, 2, typeof(Image));
        Transform trans = (Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(Transform));
        // Built by GetCallback, so the callback follows the same Lua-function or delegate rules as
        // in LoadLocalImageFast.
        GSEImageLoad.ImageLoadStateCallback cb = GetCallback(L, 4);
        target.SetLoadStateCallbackParam(image, trans, cb);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UnityEngine.Object left = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object right = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        // Non-Unity values become null through as, and Unity's == treats destroyed objects as
        // null, so such comparisons can return true.
        bool equal = left == right;
        LuaScriptMgr.Push(L, equal);
        return 1;
    }
}
