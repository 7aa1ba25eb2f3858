/*
 * Exposes the GSEGifTexture component to Lua: Register builds a table of method callbacks and a
 * table of field getter/setter pairs, then hands both to LuaScriptMgr.RegisterLib under the name
 * GSEGifTexture with GSEMonoBehaviour as the base type. Each callback reads its arguments from the
 * Lua stack by position, with the component at position 1. It forwards them to the component
 * member of the same name and returns how many values it pushed back. Field accessors fetch the
 * component through GetTarget, which raises a Lua error when nothing is there, while method
 * callbacks use GetUnityObjectSelf. A Lua function given as the load-state callback is wrapped so
 * that calling it hands the Lua call to LuaDelegateColletor.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using LuaInterface;

public class GSEGifTextureWrap
{
    /// <summary>
    /// Type object pushed back to Lua by GetClassType.
    /// </summary>
    private static Type classType = typeof(GSEGifTexture);

    /// <summary>
    /// Needs a live Lua state before any script touches GSEGifTexture. The quoted strings in both
    /// tables are the names Lua scripts use, so renaming one breaks existing Lua code even when the
    /// C# member stays the same.
    /// </summary>
    public static void Register(IntPtr L)
    {
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("PlayGif", PlayGif),
            new LuaMethod("StopGif", StopGif),
            new LuaMethod("SetPlayOnce", SetPlayOnce),
            new LuaMethod("PlayFirstFrame", PlayFirstFrame),
            new LuaMethod("PlayEndFrame", PlayEndFrame),
            new LuaMethod("RunLoadGifConroutine", RunLoadGifConroutine),
            new LuaMethod("SetLoadStateCallbackParam", SetLoadStateCallbackParam),
            new LuaMethod("LoadGifByLocalPath", LoadGifByLocalPath),
            new LuaMethod("New", _CreateGSEGifTexture),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("__eq", Lua_Eq),
        };

        // Each entry pairs a getter and a setter. Both fetch the component from stack position 1
        // through GetTarget.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("m_EnableAtlas", get_m_EnableAtlas, set_m_EnableAtlas),
            new LuaField("m_MaxTextureSize", get_m_MaxTextureSize, set_m_MaxTextureSize),
            new LuaField("m_ShrinkFrameToFitTexture", get_m_ShrinkFrameToFitTexture, set_m_ShrinkFrameToFitTexture),
            new LuaField("m_MaxTextureCount", get_m_MaxTextureCount, set_m_MaxTextureCount),
            new LuaField("m_Speed", get_m_Speed, set_m_Speed),
        };

        LuaScriptMgr.RegisterLib(L, "GSEGifTexture", typeof(GSEGifTexture), methods, fields, typeof(GSEMonoBehaviour));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int _CreateGSEGifTexture(IntPtr L)
    {
        // Any GSEGifTexture.New call from Lua raises an error, so scripts can only work with
        // instances obtained from existing objects.
        LuaDLL.luaL_error(L, "GSEGifTexture class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetClassType(IntPtr L)
    {
        // Pushes the cached Type and reports one result to Lua.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    /// <summary>
    /// 取得对象，为空时报错
    /// </summary>
    private static GSEGifTexture GetTarget(IntPtr L, string memberName)
    {
        // Position 1 holds the value being indexed. The cast runs before the null check, so a
        // non-null object of another type fails at the cast with an InvalidCastException and never
        // reaches the Lua error below.
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        GSEGifTexture target = (GSEGifTexture)luaObject;

        if (target == null)
        {
            // The message depends on what was indexed. A table means the member was not found on
            // it; anything else is reported like indexing nil. Both messages carry the member
            // name.
            LuaTypes type = LuaDLL.lua_type_32(L, 1);

            if (type == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name " + memberName);
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index " + memberName + " on a nil value");
            }
        }

        return target;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_m_EnableAtlas(IntPtr L)
    {
        GSEGifTexture target = GetTarget(L, "m_EnableAtlas");
        // Getters push exactly one value and return 1, the count of results Lua receives.
        LuaScriptMgr.Push(L, target.m_EnableAtlas);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_m_MaxTextureSize(IntPtr L)
    {
        GSEGifTexture target = GetTarget(L, "m_MaxTextureSize");
        LuaScriptMgr.Push(L, target.m_MaxTextureSize);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_m_ShrinkFrameToFitTexture(IntPtr L)
    {
        GSEGifTexture target = GetTarget(L, "m_ShrinkFrameToFitTexture");
        LuaScriptMgr.Push(L, target.m_ShrinkFrameToFitTexture);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_m_MaxTextureCount(IntPtr L)
    {
        GSEGifTexture target = GetTarget(L, "m_MaxTextureCount");
        LuaScriptMgr.Push(L, target.m_MaxTextureCount);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_m_Speed(IntPtr L)
    {
        GSEGifTexture target = GetTarget(L, "m_Speed");
        LuaScriptMgr.Push(L, target.m_Speed);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_m_EnableAtlas(IntPtr L)
    {
        GSEGifTexture target = GetTarget(L, "m_EnableAtlas");
        // Setters read the new value from stack position 3, and position 2 is not read. They
        // return 0 because nothing is pushed.
        target.m_EnableAtlas = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_m_MaxTextureSize(IntPtr L)
    {
        GSEGifTexture target = GetTarget(L, "m_MaxTextureSize");
        // The Lua number arrives as a double and the cast truncates toward zero, so 2.9 becomes 2
        // and -1.5 becomes -1. No range check happens here.
        target.m_MaxTextureSize = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_m_ShrinkFrameToFitTexture(IntPtr L)
    {
        GSEGifTexture target = GetTarget(L, "m_ShrinkFrameToFitTexture");
        target.m_ShrinkFrameToFitTexture = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_m_MaxTextureCount(IntPtr L)
    {
        GSEGifTexture target = GetTarget(L, "m_MaxTextureCount");
        // Same truncation as m_MaxTextureSize, for example 3.99 becomes 3.
        target.m_MaxTextureCount = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_m_Speed(IntPtr L)
    {
        GSEGifTexture target = GetTarget(L, "m_Speed");
        // Narrowed from double to float, so very precise Lua values lose digits.
        target.m_Speed = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// 开始播放
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int PlayGif(IntPtr L)
    {
        // The count includes the component at position 1, so PlayGif takes no further Lua
        // arguments. The count is checked before the component is fetched.
        LuaScriptMgr.CheckArgsCount(L, 1);
        GSEGifTexture target = (GSEGifTexture)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GSEGifTexture");
        target.PlayGif();
        return 0;
    }

    /// <summary>
    /// 停止播放
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int StopGif(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        GSEGifTexture target = (GSEGifTexture)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GSEGifTexture");
        target.StopGif();
        return 0;
    }

    /// <summary>
    /// 只播放一次
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SetPlayOnce(IntPtr L)
    {
        // Two slots: the component, then the boolean flag at position 2.
        LuaScriptMgr.CheckArgsCount(L, 2);
        GSEGifTexture target = (GSEGifTexture)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GSEGifTexture");
        bool v = LuaScriptMgr.GetBoolean(L, 2);
        target.SetPlayOnce(v);
        return 0;
    }

    /// <summary>
    /// 播放到第一帧
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int PlayFirstFrame(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        GSEGifTexture target = (GSEGifTexture)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GSEGifTexture");
        target.PlayFirstFrame();
        return 0;
    }

    /// <summary>
    /// 播放到最后一帧
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int PlayEndFrame(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        GSEGifTexture target = (GSEGifTexture)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GSEGifTexture");
        target.PlayEndFrame();
        return 0;
    }

    /// <summary>
    /// 加载gif图片
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int RunLoadGifConroutine(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        GSEGifTexture target = (GSEGifTexture)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GSEGifTexture");
        // The URL string is forwarded unchanged; this wrapper does no validation on it.
        string url = LuaScriptMgr.GetLuaString(L, 2);
        target.RunLoadGifConroutine(url);
        return 0;
    }

    /// <summary>
    /// 加载状态回调
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SetLoadStateCallbackParam(IntPtr L)
    {
        // Four slots: component, Image, Transform and the callback. The callback may be a Lua
        // function or a C# delegate.
        LuaScriptMgr.CheckArgsCount(L, 4);
        GSEGifTexture target = (GSEGifTexture)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GSEGifTexture");
        Image image = (Image)LuaScriptMgr.GetUnityObject(L, 2, typeof(Image));
        Transform trans = (Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(Transform));
        GSEGifTexture.GifLoadStateCallback cb = null;
        LuaTypes funcType = LuaDLL.lua_type_32(L, 4);

        // A value at position 4 that is not a Lua function is converted to a C# delegate through
        // GetNetObject.
        if (funcType != LuaTypes.LUA_TFUNCTION)
        {
            cb = (GSEGifTexture.GifLoadStateCallback)LuaScriptMgr.GetNetObject(L, 4, typeof(GSEGifTexture.GifLoadStateCallback));
        }
        else
        {
            // A Lua function is wrapped in a C# delegate that captures both the function and this
            // Lua state L for later calls.
            LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
            cb = (param0, param1, param2) =>
            {
                // The wrapper does not call Lua directly. It passes a closure to
                // LuaDelegateColletor.AddFuncDelegate, and the Lua function runs only when that
                // closure is run.
                LuaDelegateColletor.AddFuncDelegate(new LuaDelegateColletor.Callback(() =>
                {
                    // The stack top returned by BeginPCall is shared by PCall and EndPCall. The
                    // three pushes between them become the function's arguments, matching the 3
                    // given to PCall. The casts on the first two make the Unity-object Push
                    // overload be chosen.
                    int top = func.BeginPCall();
                    LuaScriptMgr.Push(L, (UnityEngine.Object)param0);
                    LuaScriptMgr.Push(L, (UnityEngine.Object)param1);
                    LuaScriptMgr.Push(L, param2);
                    func.PCall(top, 3);
                    func.EndPCall(top);
                }));
            };
        }

        // Image, Transform and callback are handed to the component together in one call.
        target.SetLoadStateCallbackParam(image, trans, cb);
        return 0;
    }

    /// <summary>
    /// 从本地加载
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int LoadGifByLocalPath(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        GSEGifTexture target = (GSEGifTexture)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GSEGifTexture");
        string path = LuaScriptMgr.GetLuaString(L, 2);
        target.LoadGifByLocalPath(path);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // The as cast turns anything that is not a UnityEngine.Object into null, so two such
        // values compare equal.
        UnityEngine.Object left = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object right = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        // Unity's overloaded == is used here, so a destroyed object compares equal to null.
        bool equal = left == right;
        LuaScriptMgr.Push(L, equal);
        return 1;
    }
}
