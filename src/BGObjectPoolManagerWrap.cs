/*
 * Exposes BGObjectPoolManager to Lua through the LuaInterface binding layer: Register builds a
 * table of method callbacks and a table of field accessor pairs, then passes both to
 * LuaScriptMgr.RegisterLib under the Lua name "BGObjectPoolManager". Every callback follows one
 * protocol: it reads its arguments from the Lua stack by position, calls the matching manager
 * member, pushes any result and returns how many values it left for Lua. Field getters and setters
 * first resolve the manager from stack slot 1 and raise a Lua error when that fails, and setters
 * read the assigned value from slot 3. Delegate fields and the PreOrderGameObject callback accept
 * either a .NET delegate or a Lua function; a Lua function is wrapped in a C# closure that routes
 * each invocation through LuaDelegateColletor. Register must run against a Lua state before any
 * script can use these names.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using LuaInterface;

/// <summary>
/// A static-only binding class. Apart from the cached classType it keeps no state, and every
/// callback acts only on the Lua state pointer it is given.
/// </summary>
public class BGObjectPoolManagerWrap
{
    /// <summary>
    /// Builds the registration tables and installs them. The string in each LuaMethod or LuaField
    /// is the name Lua scripts use, so changing a string here changes the script-facing API, while
    /// renaming the C# callback alone does not.
    /// </summary>
    public static void Register(IntPtr L)
    {
        // Lua name to callback pairs. The instance wrappers read the manager from slot 1, so
        // scripts call them with colon syntax: mgr:GetItemCount(path) puts mgr in slot 1 and path
        // in slot 2. "New" is routed to _CreateBGObjectPoolManager and "GetClassType" to the
        // cached Type.
        LuaMethod[] regs = new LuaMethod[]
        {
            new LuaMethod("GetInstance", GetInstance),
            new LuaMethod("UpdateRecycleSetting", UpdateRecycleSetting),
            new LuaMethod("UpdateRecycleWasteSetting", UpdateRecycleWasteSetting),
            new LuaMethod("InstantiateObjectWithoutPooled", InstantiateObjectWithoutPooled),
            new LuaMethod("Instantiate", Instantiate),
            new LuaMethod("IsGameObject", IsGameObject),
            new LuaMethod("UnloadAsset", UnloadAsset),
            new LuaMethod("InstantiateObject", InstantiateObject),
            new LuaMethod("InstantiateObejctFromBundleWithoutPooled", InstantiateObejctFromBundleWithoutPooled),
            new LuaMethod("InstantiateAssetFromBundleWithoutPooled", InstantiateAssetFromBundleWithoutPooled),
            new LuaMethod("GetBGPoolEntryByName", GetBGPoolEntryByName),
            new LuaMethod("Destroy", Destroy),
            new LuaMethod("ReleaseRes", ReleaseRes),
            new LuaMethod("TestReleaseAllRes", TestReleaseAllRes),
            new LuaMethod("OnGameRestart", OnGameRestart),
            new LuaMethod("Update", Update),
            new LuaMethod("GetCountByType", GetCountByType),
            new LuaMethod("GetPreloadQueueLen", GetPreloadQueueLen),
            new LuaMethod("GetPoolCountByType", GetPoolCountByType),
            new LuaMethod("Release", Release),
            new LuaMethod("CheckRecycleDone", CheckRecycleDone),
            new LuaMethod("GetRecycleInfo", GetRecycleInfo),
            new LuaMethod("ResetRecycleInfo", ResetRecycleInfo),
            new LuaMethod("ReleaseUnusedObject", ReleaseUnusedObject),
            new LuaMethod("PreOrderGameObject", PreOrderGameObject),
            new LuaMethod("IsPrefabAssetExist", IsPrefabAssetExist),
            new LuaMethod("PreloadResources", PreloadResources),
            new LuaMethod("AsyncCreateObject", AsyncCreateObject),
            new LuaMethod("PrintDebugInfo", PrintDebugInfo),
            new LuaMethod("SetParticleLod", SetParticleLod),
            new LuaMethod("AllEffectStat", AllEffectStat),
            new LuaMethod("PrintState", PrintState),
            new LuaMethod("LogErrEntry", LogErrEntry),
            new LuaMethod("LogMemUse", LogMemUse),
            new LuaMethod("GetItemCount", GetItemCount),
            new LuaMethod("CheckHavePooledSubObject", CheckHavePooledSubObject),
            new LuaMethod("HasValidPooledInst", HasValidPooledInst),
            new LuaMethod("IsPooledInstReachLimit", IsPooledInstReachLimit),
            new LuaMethod("DisablePreload", DisablePreload),
            new LuaMethod("KeepInstsInPool", KeepInstsInPool),
            new LuaMethod("CreateLoader", CreateLoader),
            new LuaMethod("UpdateAsyncLoader", UpdateAsyncLoader),
            new LuaMethod("GetAsyncLoadObjectCount", GetAsyncLoadObjectCount),
            new LuaMethod("LogPreOrderObjects", LogPreOrderObjects),
            new LuaMethod("EnableDebug", EnableDebug),
            new LuaMethod("New", _CreateBGObjectPoolManager),
            new LuaMethod("GetClassType", GetClassType),
        };

        // Each entry pairs a getter with a setter. Instance is the one static field: its accessors
        // never look at slot 1. All the other accessors resolve the manager object from slot 1
        // before they touch the field.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("Instance", get_Instance, set_Instance),
            new LuaField("errLog", get_errLog, set_errLog),
            new LuaField("prelaodTimePerFrameLimit", get_prelaodTimePerFrameLimit, set_prelaodTimePerFrameLimit),
            new LuaField("autoReleaseUnusedObject", get_autoReleaseUnusedObject, set_autoReleaseUnusedObject),
            new LuaField("autoReleaseStartThreshold", get_autoReleaseStartThreshold, set_autoReleaseStartThreshold),
            new LuaField("autoGC", get_autoGC, set_autoGC),
            new LuaField("onCreateEntry", get_onCreateEntry, set_onCreateEntry),
            new LuaField("onReleaseEntry", get_onReleaseEntry, set_onReleaseEntry),
            new LuaField("onPreloadEntry", get_onPreloadEntry, set_onPreloadEntry),
            new LuaField("onAsyncCreateEntry", get_onAsyncCreateEntry, set_onAsyncCreateEntry),
            new LuaField("onCreateInst", get_onCreateInst, set_onCreateInst),
            new LuaField("onReleaseInst", get_onReleaseInst, set_onReleaseInst),
            new LuaField("onPreorderInst", get_onPreorderInst, set_onPreorderInst),
            new LuaField("onAsyncCreateInst", get_onAsyncCreateInst, set_onAsyncCreateInst),
            new LuaField("onReleasePool", get_onReleasePool, set_onReleasePool),
            new LuaField("onReleaseAll", get_onReleaseAll, set_onReleaseAll),
            new LuaField("onEnableDebug", get_onEnableDebug, set_onEnableDebug),
        };

        // Registers both tables under "BGObjectPoolManager" and passes typeof(object) as the base
        // type. After this call, scripts reach the whole API through that name.
        LuaScriptMgr.RegisterLib(L, "BGObjectPoolManager", typeof(BGObjectPoolManager), regs, fields, typeof(object));
    }

    /// <summary>
    /// Lua-side constructor behind "New". The attribute marks a LuaCSFunction that native Lua code
    /// calls back into, which ahead-of-time compiled Mono platforms require; every callback below
    /// carries it for the same reason. Only the form with no arguments is accepted, and this
    /// wrapper does not assign the new object to Instance itself.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int _CreateBGObjectPoolManager(IntPtr L)
    {
        // lua_gettop_32 gives the number of values on the stack, which here is the number of
        // arguments passed to New.
        int count = LuaDLL.lua_gettop_32(L);

        // Only the zero-argument form is supported. A call such as New(5) skips this branch and
        // ends in the error below.
        if (count == 0)
        {
            BGObjectPoolManager obj = new BGObjectPoolManager();
            // Leaves the new manager as the single return value, so a script can keep it and later
            // call colon methods on it.
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }

        // In standard Lua, luaL_error raises an error that unwinds out of this callback and does
        // not return normally. The return 0 after it is only there to satisfy the C# compiler.
        LuaDLL.luaL_error(L, "invalid arguments to method: BGObjectPoolManager.New");
        return 0;
    }

    /// <summary>
    /// Type object handed out by GetClassType. It is computed once, when the class is initialised,
    /// and then shared by every call.
    /// </summary>
    static Type classType = typeof(BGObjectPoolManager);

    /// <summary>
    /// Pushes the .NET Type of BGObjectPoolManager. It ignores any arguments on the stack and
    /// always returns exactly one value.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    /// <summary>
    /// Getter for the static Instance field. It does no slot 1 lookup, so reading it through the
    /// class table and reading it through an object give the same result: whatever Instance holds
    /// at that moment.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_Instance(IntPtr L)
    {
        LuaScriptMgr.PushObject(L, BGObjectPoolManager.Instance);
        return 1;
    }

    /// <summary>
    /// Getter for errLog. Slot 1 holds whatever was indexed; the shared pattern below turns it into
    /// a manager and raises a Lua error when no manager is found.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_errLog(IntPtr L)
    {
        // GetLuaObject fetches the .NET object bound to slot 1, and the cast on the next line
        // expects that object to be a BGObjectPoolManager.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)o;

        // A null obj means no manager sits in slot 1. The Lua type of that slot then selects which
        // error message to raise.
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            // If slot 1 is a table, the field was looked up on a plain table, so the message calls
            // the member unknown. Any other type, nil included, gets the message about indexing a
            // nil value.
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name errLog");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index errLog on a nil value");
            }
        }

        // This line runs only when obj is non-null, because luaL_error above does not return. It
        // pushes the current boolean as the one result.
        LuaScriptMgr.Push(L, obj.errLog);
        return 1;
    }

    /// <summary>
    /// Getter for prelaodTimePerFrameLimit, the float written by set_prelaodTimePerFrameLimit. The
    /// slot 1 check is the same as in get_errLog.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_prelaodTimePerFrameLimit(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name prelaodTimePerFrameLimit");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index prelaodTimePerFrameLimit on a nil value");
            }
        }

        // The float comes back to Lua as a double. Because the setter narrows to float, a script
        // that stores 0.1 reads back 0.10000000149011612 rather than exactly 0.1.
        LuaScriptMgr.Push(L, obj.prelaodTimePerFrameLimit);
        return 1;
    }

    /// <summary>
    /// Getter for the boolean autoReleaseUnusedObject, using the same slot 1 check and error
    /// messages as the other instance getters.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_autoReleaseUnusedObject(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name autoReleaseUnusedObject");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index autoReleaseUnusedObject on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.autoReleaseUnusedObject);
        return 1;
    }

    /// <summary>
    /// Getter for autoReleaseStartThreshold, which is an int on the C# side.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_autoReleaseStartThreshold(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name autoReleaseStartThreshold");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index autoReleaseStartThreshold on a nil value");
            }
        }

        // Returns the value the setter stored after truncation: a script that assigned 12.7 reads
        // back 12.
        LuaScriptMgr.Push(L, obj.autoReleaseStartThreshold);
        return 1;
    }

    /// <summary>
    /// Getter for the boolean autoGC.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_autoGC(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name autoGC");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index autoGC on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.autoGC);
        return 1;
    }

    /// <summary>
    /// Getter for the onCreateEntry callback. The value pushed is the C# delegate itself. When a
    /// script assigned a Lua function, that delegate is the wrapping lambda built in
    /// set_onCreateEntry, not the original Lua function.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_onCreateEntry(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onCreateEntry");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onCreateEntry on a nil value");
            }
        }

        // The field is cast to Delegate before it is handed to Push.
        LuaScriptMgr.Push(L, (Delegate)obj.onCreateEntry);
        return 1;
    }

    /// <summary>
    /// Getter for onReleaseEntry. Like get_onCreateEntry, it returns the stored C# delegate, not
    /// any Lua function that was wrapped into it.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_onReleaseEntry(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onReleaseEntry");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onReleaseEntry on a nil value");
            }
        }

        LuaScriptMgr.Push(L, (Delegate)obj.onReleaseEntry);
        return 1;
    }

    /// <summary>
    /// Getter for onPreloadEntry, a UnityAction&lt;string&gt; field with the same object check as
    /// the other delegate getters.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_onPreloadEntry(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onPreloadEntry");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onPreloadEntry on a nil value");
            }
        }

        LuaScriptMgr.Push(L, (Delegate)obj.onPreloadEntry);
        return 1;
    }

    /// <summary>
    /// Getter for onAsyncCreateEntry, another UnityAction&lt;string&gt; field.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_onAsyncCreateEntry(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onAsyncCreateEntry");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onAsyncCreateEntry on a nil value");
            }
        }

        LuaScriptMgr.Push(L, (Delegate)obj.onAsyncCreateEntry);
        return 1;
    }

    /// <summary>
    /// Getter for onCreateInst. Its setter shows this field is a UnityAction&lt;string, bool&gt;,
    /// the only two-argument callback besides onEnableDebug.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_onCreateInst(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onCreateInst");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onCreateInst on a nil value");
            }
        }

        LuaScriptMgr.Push(L, (Delegate)obj.onCreateInst);
        return 1;
    }

    /// <summary>
    /// Getter for onReleaseInst, a UnityAction&lt;string&gt; field.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_onReleaseInst(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onReleaseInst");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onReleaseInst on a nil value");
            }
        }

        LuaScriptMgr.Push(L, (Delegate)obj.onReleaseInst);
        return 1;
    }

    /// <summary>
    /// Getter for onPreorderInst, a UnityAction&lt;string&gt; field.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_onPreorderInst(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onPreorderInst");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onPreorderInst on a nil value");
            }
        }

        LuaScriptMgr.Push(L, (Delegate)obj.onPreorderInst);
        return 1;
    }

    /// <summary>
    /// Getter for onAsyncCreateInst, a UnityAction&lt;string&gt; field.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_onAsyncCreateInst(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onAsyncCreateInst");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onAsyncCreateInst on a nil value");
            }
        }

        LuaScriptMgr.Push(L, (Delegate)obj.onAsyncCreateInst);
        return 1;
    }

    /// <summary>
    /// Getter for onReleasePool. Its setter types it as UnityAction&lt;bool&gt;.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_onReleasePool(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onReleasePool");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onReleasePool on a nil value");
            }
        }

        LuaScriptMgr.Push(L, (Delegate)obj.onReleasePool);
        return 1;
    }

    /// <summary>
    /// Getter for onReleaseAll, the one parameterless UnityAction among the delegate fields.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_onReleaseAll(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onReleaseAll");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onReleaseAll on a nil value");
            }
        }

        LuaScriptMgr.Push(L, (Delegate)obj.onReleaseAll);
        return 1;
    }

    /// <summary>
    /// Getter for onEnableDebug, a UnityAction&lt;string, bool&gt; field.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_onEnableDebug(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onEnableDebug");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onEnableDebug on a nil value");
            }
        }

        LuaScriptMgr.Push(L, (Delegate)obj.onEnableDebug);
        return 1;
    }

    /// <summary>
    /// Setter for the static Instance. As with the other setters, the assigned value is in slot 3,
    /// after the indexed object and the field name. Slot 1 is never checked, so assigning through
    /// the class table and assigning through an object both replace the one shared static.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_Instance(IntPtr L)
    {
        // GetNetObject is asked for a BGObjectPoolManager in slot 3, and the result is cast before
        // it is stored.
        BGObjectPoolManager.Instance = (BGObjectPoolManager)LuaScriptMgr.GetNetObject(L, 3, typeof(BGObjectPoolManager));
        return 0;
    }

    /// <summary>
    /// Setter for errLog. It runs the same slot 1 check as the getters and then reads the boolean
    /// from slot 3.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_errLog(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name errLog");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index errLog on a nil value");
            }
        }

        // GetBoolean converts the Lua value in slot 3 to a C# bool.
        obj.errLog = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_prelaodTimePerFrameLimit(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name prelaodTimePerFrameLimit");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index prelaodTimePerFrameLimit on a nil value");
            }
        }

        // Lua numbers are doubles, so the value is narrowed to float here and loses precision
        // beyond about seven significant digits.
        obj.prelaodTimePerFrameLimit = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_autoReleaseUnusedObject(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name autoReleaseUnusedObject");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index autoReleaseUnusedObject on a nil value");
            }
        }

        // Stores the boolean from slot 3 into autoReleaseUnusedObject.
        obj.autoReleaseUnusedObject = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_autoReleaseStartThreshold(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name autoReleaseStartThreshold");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index autoReleaseStartThreshold on a nil value");
            }
        }

        // The cast truncates toward zero: 12.7 becomes 12 and -3.9 becomes -3. In an unchecked
        // context, C# leaves the result unspecified for doubles outside the int range.
        obj.autoReleaseStartThreshold = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_autoGC(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name autoGC");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index autoGC on a nil value");
            }
        }

        // Stores the boolean from slot 3 into autoGC.
        obj.autoGC = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for onCreateEntry, a UnityAction&lt;string&gt;. It branches on the Lua type of slot
    /// 3: a Lua function gets wrapped in a C# lambda, and any other value is taken as an existing
    /// .NET delegate.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_onCreateEntry(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onCreateEntry");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onCreateEntry on a nil value");
            }
        }

        // Reads the Lua type of the assigned value, which decides how the delegate is built.
        LuaTypes funcType = LuaDLL.lua_type_32(L, 3);

        if (funcType != LuaTypes.LUA_TFUNCTION)
        {
            // A value that is not a Lua function is fetched from slot 3 as a UnityAction<string>
            // and stored as it is.
            obj.onCreateEntry = (UnityAction<string>)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityAction<string>));
        }
        else
        {
            // Turns slot 3 into a LuaFunction handle. The lambda below captures this handle
            // together with the state pointer L of this setter call.
            LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
            // Plain assignment replaces any earlier delegate rather than combining with it. A
            // script that sets this field twice keeps only the second callback.
            obj.onCreateEntry = (param0) =>
            {
                // An invocation does not call Lua directly. It hands a closure that carries param0
                // to LuaDelegateColletor.AddFuncDelegate, and the Lua function runs only when that
                // closure runs.
                LuaDelegateColletor.AddFuncDelegate(() =>
                {
                    // BeginPCall returns a stack marker. The same top value must be passed to
                    // PCall and EndPCall, and arguments must be pushed between BeginPCall and
                    // PCall.
                    int top = func.BeginPCall();
                    LuaScriptMgr.Push(L, param0);
                    // The second argument is the number of values pushed since BeginPCall: 1 here,
                    // for the single string.
                    func.PCall(top, 1);
                    // Closes the call with the same marker that BeginPCall returned.
                    func.EndPCall(top);
                });
            };
        }

        return 0;
    }

    /// <summary>
    /// Setter for onReleaseEntry, with the same two branches as set_onCreateEntry and the same
    /// UnityAction&lt;string&gt; type.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_onReleaseEntry(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onReleaseEntry");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onReleaseEntry on a nil value");
            }
        }

        LuaTypes funcType = LuaDLL.lua_type_32(L, 3);

        if (funcType != LuaTypes.LUA_TFUNCTION)
        {
            // The non-function branch stores a UnityAction<string> taken from slot 3.
            obj.onReleaseEntry = (UnityAction<string>)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityAction<string>));
        }
        else
        {
            LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
            // The wrapper forwards its one string argument to the Lua function through
            // AddFuncDelegate.
            obj.onReleaseEntry = (param0) =>
            {
                LuaDelegateColletor.AddFuncDelegate(() =>
                {
                    int top = func.BeginPCall();
                    LuaScriptMgr.Push(L, param0);
                    // One pushed value, so the argument count is 1.
                    func.PCall(top, 1);
                    func.EndPCall(top);
                });
            };
        }

        return 0;
    }

    /// <summary>
    /// Setter for onPreloadEntry. A Lua function is wrapped into a one-string UnityAction, and any
    /// other value is taken as a delegate.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_onPreloadEntry(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onPreloadEntry");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onPreloadEntry on a nil value");
            }
        }

        LuaTypes funcType = LuaDLL.lua_type_32(L, 3);

        if (funcType != LuaTypes.LUA_TFUNCTION)
        {
            obj.onPreloadEntry = (UnityAction<string>)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityAction<string>));
        }
        else
        {
            LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
            // Replaces any previous onPreloadEntry handler with a lambda bound to this LuaFunction
            // and this state pointer.
            obj.onPreloadEntry = (param0) =>
            {
                LuaDelegateColletor.AddFuncDelegate(() =>
                {
                    int top = func.BeginPCall();
                    LuaScriptMgr.Push(L, param0);
                    // One string argument was pushed, hence the count of 1.
                    func.PCall(top, 1);
                    func.EndPCall(top);
                });
            };
        }

        return 0;
    }

    /// <summary>
    /// Setter for onAsyncCreateEntry, with the same wrapping logic as the other single-string entry
    /// callbacks.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_onAsyncCreateEntry(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onAsyncCreateEntry");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onAsyncCreateEntry on a nil value");
            }
        }

        LuaTypes funcType = LuaDLL.lua_type_32(L, 3);

        if (funcType != LuaTypes.LUA_TFUNCTION)
        {
            obj.onAsyncCreateEntry = (UnityAction<string>)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityAction<string>));
        }
        else
        {
            LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
            // The closure captures func and L, so a later invocation always calls back into the
            // state that made the assignment.
            obj.onAsyncCreateEntry = (param0) =>
            {
                LuaDelegateColletor.AddFuncDelegate(() =>
                {
                    int top = func.BeginPCall();
                    LuaScriptMgr.Push(L, param0);
                    func.PCall(top, 1);
                    func.EndPCall(top);
                });
            };
        }

        return 0;
    }

    /// <summary>
    /// Setter for onCreateInst, a UnityAction&lt;string, bool&gt;. The Lua wrapper takes two
    /// parameters and forwards both of them.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_onCreateInst(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onCreateInst");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onCreateInst on a nil value");
            }
        }

        LuaTypes funcType = LuaDLL.lua_type_32(L, 3);

        if (funcType != LuaTypes.LUA_TFUNCTION)
        {
            // The non-function path expects a two-parameter UnityAction<string, bool> object in
            // slot 3.
            obj.onCreateInst = (UnityAction<string, bool>)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityAction<string, bool>));
        }
        else
        {
            LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
            obj.onCreateInst = (param0, param1) =>
            {
                LuaDelegateColletor.AddFuncDelegate(() =>
                {
                    int top = func.BeginPCall();
                    // The string and the bool are pushed in parameter order, so the Lua function
                    // receives them as its first and second arguments.
                    LuaScriptMgr.Push(L, param0);
                    LuaScriptMgr.Push(L, param1);
                    // The count is 2 because both param0 and param1 were pushed. Pushing a value
                    // more or less here also requires changing this number.
                    func.PCall(top, 2);
                    func.EndPCall(top);
                });
            };
        }

        return 0;
    }

    /// <summary>
    /// Setter for onReleaseInst, a single-string callback with the same wrapping as onCreateEntry.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_onReleaseInst(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onReleaseInst");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onReleaseInst on a nil value");
            }
        }

        LuaTypes funcType = LuaDLL.lua_type_32(L, 3);

        if (funcType != LuaTypes.LUA_TFUNCTION)
        {
            obj.onReleaseInst = (UnityAction<string>)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityAction<string>));
        }
        else
        {
            LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
            // The wrapper pushes its one string and calls the Lua function with one argument.
            obj.onReleaseInst = (param0) =>
            {
                LuaDelegateColletor.AddFuncDelegate(() =>
                {
                    int top = func.BeginPCall();
                    LuaScriptMgr.Push(L, param0);
                    func.PCall(top, 1);
                    func.EndPCall(top);
                });
            };
        }

        return 0;
    }

    /// <summary>
    /// Setter for onPreorderInst, a UnityAction&lt;string&gt; built from either a delegate or a Lua
    /// function.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_onPreorderInst(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onPreorderInst");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onPreorderInst on a nil value");
            }
        }

        LuaTypes funcType = LuaDLL.lua_type_32(L, 3);

        if (funcType != LuaTypes.LUA_TFUNCTION)
        {
            obj.onPreorderInst = (UnityAction<string>)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityAction<string>));
        }
        else
        {
            LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
            // Replaces any earlier handler; invoking it queues a closure through AddFuncDelegate.
            obj.onPreorderInst = (param0) =>
            {
                LuaDelegateColletor.AddFuncDelegate(() =>
                {
                    int top = func.BeginPCall();
                    LuaScriptMgr.Push(L, param0);
                    func.PCall(top, 1);
                    func.EndPCall(top);
                });
            };
        }

        return 0;
    }

    /// <summary>
    /// Setter for onAsyncCreateInst, with the same single-string wrapping.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_onAsyncCreateInst(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onAsyncCreateInst");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onAsyncCreateInst on a nil value");
            }
        }

        LuaTypes funcType = LuaDLL.lua_type_32(L, 3);

        if (funcType != LuaTypes.LUA_TFUNCTION)
        {
            obj.onAsyncCreateInst = (UnityAction<string>)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityAction<string>));
        }
        else
        {
            LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
            // The lambda ignores any return value of the Lua function; only the call itself is
            // arranged.
            obj.onAsyncCreateInst = (param0) =>
            {
                LuaDelegateColletor.AddFuncDelegate(() =>
                {
                    int top = func.BeginPCall();
                    LuaScriptMgr.Push(L, param0);
                    func.PCall(top, 1);
                    func.EndPCall(top);
                });
            };
        }

        return 0;
    }

    /// <summary>
    /// Setter for onReleasePool, a UnityAction&lt;bool&gt;. The wrapper forwards the bool as the
    /// one Lua argument.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_onReleasePool(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onReleasePool");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onReleasePool on a nil value");
            }
        }

        LuaTypes funcType = LuaDLL.lua_type_32(L, 3);

        if (funcType != LuaTypes.LUA_TFUNCTION)
        {
            // The non-function path expects a UnityAction<bool> in slot 3.
            obj.onReleasePool = (UnityAction<bool>)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityAction<bool>));
        }
        else
        {
            LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
            obj.onReleasePool = (param0) =>
            {
                LuaDelegateColletor.AddFuncDelegate(() =>
                {
                    int top = func.BeginPCall();
                    // The bool parameter is pushed as a Lua boolean, so the count below is 1.
                    LuaScriptMgr.Push(L, param0);
                    func.PCall(top, 1);
                    func.EndPCall(top);
                });
            };
        }

        return 0;
    }

    /// <summary>
    /// Setter for onReleaseAll, a parameterless UnityAction. With no arguments to forward, its Lua
    /// wrapper is simpler than the others.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_onReleaseAll(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onReleaseAll");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onReleaseAll on a nil value");
            }
        }

        LuaTypes funcType = LuaDLL.lua_type_32(L, 3);

        if (funcType != LuaTypes.LUA_TFUNCTION)
        {
            // The non-function path casts slot 3 to a parameterless UnityAction.
            obj.onReleaseAll = (UnityAction)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityAction));
        }
        else
        {
            LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
            // Since nothing needs pushing, the lambda passes the LuaFunction itself to
            // LuaDelegateColletor.AddLuaFunc instead of building a BeginPCall/PCall closure.
            obj.onReleaseAll = () =>
            {
                LuaDelegateColletor.AddLuaFunc(func);
            };
        }

        return 0;
    }

    /// <summary>
    /// Setter for onEnableDebug, a UnityAction&lt;string, bool&gt;. Like onCreateInst, the wrapper
    /// forwards two arguments.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_onEnableDebug(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name onEnableDebug");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index onEnableDebug on a nil value");
            }
        }

        LuaTypes funcType = LuaDLL.lua_type_32(L, 3);

        if (funcType != LuaTypes.LUA_TFUNCTION)
        {
            obj.onEnableDebug = (UnityAction<string, bool>)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityAction<string, bool>));
        }
        else
        {
            LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
            // Both parameters are captured into the closure so they can be pushed when it runs.
            obj.onEnableDebug = (param0, param1) =>
            {
                LuaDelegateColletor.AddFuncDelegate(() =>
                {
                    int top = func.BeginPCall();
                    LuaScriptMgr.Push(L, param0);
                    LuaScriptMgr.Push(L, param1);
                    // Two values were pushed, so the argument count is 2.
                    func.PCall(top, 2);
                    func.EndPCall(top);
                });
            };
        }

        return 0;
    }

    /// <summary>
    /// Static accessor that requires zero arguments, so scripts call it with a dot, as
    /// BGObjectPoolManager.GetInstance(). A colon call passes the class table as one argument and
    /// fails the count check.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetInstance(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 0);
        // Returns whatever the manager's own GetInstance provides; this wrapper does not touch
        // Instance.
        BGObjectPoolManager instance = BGObjectPoolManager.GetInstance();
        LuaScriptMgr.PushObject(L, instance);
        return 1;
    }

    /// <summary>
    /// Five slots: the manager plus limitCount, limitInterval, frameMsgLimit and statPreOrder,
    /// matching the four C# parameters. For example, mgr:UpdateRecycleSetting(10, 2.5, 8, false)
    /// passes 10, 2.5f, 8f and false.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int UpdateRecycleSetting(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 5);
        // GetNetObjectSelf resolves slot 1, where a colon call places the receiver, as the manager
        // to act on.
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        // Truncated toward zero, so 10.9 arrives as 10.
        int limitCount = (int)LuaScriptMgr.GetNumber(L, 2);
        float limitInterval = (float)LuaScriptMgr.GetNumber(L, 3);
        float frameMsgLimit = (float)LuaScriptMgr.GetNumber(L, 4);
        bool statPreOrder = LuaScriptMgr.GetBoolean(L, 5);
        obj.UpdateRecycleSetting(limitCount, limitInterval, frameMsgLimit, statPreOrder);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int UpdateRecycleWasteSetting(IntPtr L)
    {
        // Three slots: the manager, an int and a float. The count counts self, so it is one more
        // than the two C# parameters.
        LuaScriptMgr.CheckArgsCount(L, 3);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        // The int is truncated from the Lua number; 4.8 becomes 4, and the float in slot 3 is
        // narrowed from double.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
        obj.UpdateRecycleWasteSetting(arg0, arg1);
        return 0;
    }

    /// <summary>
    /// Two slots, the manager and an asset name. The GameObject the manager returns becomes the
    /// single Lua result.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int InstantiateObjectWithoutPooled(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        string assetName = LuaScriptMgr.GetLuaString(L, 2);
        GameObject go = obj.InstantiateObjectWithoutPooled(assetName);
        LuaScriptMgr.Push(L, go);
        return 1;
    }

    /// <summary>
    /// Three slots: the manager, a resource path and a resType. Slot 3 is read with GetNetObject
    /// and cast to BGPoolEntry.ResType, so it must hold a value that converts to that type.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Instantiate(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        string resourcePath = LuaScriptMgr.GetLuaString(L, 2);
        BGPoolEntry.ResType resType = (BGPoolEntry.ResType)LuaScriptMgr.GetNetObject(L, 3, typeof(BGPoolEntry.ResType));
        GameObject go = obj.Instantiate(resourcePath, resType);
        LuaScriptMgr.Push(L, go);
        return 1;
    }

    /// <summary>
    /// Two slots, the manager and a path. The bool result of IsGameObject is pushed back.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int IsGameObject(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        string path = LuaScriptMgr.GetLuaString(L, 2);
        bool result = obj.IsGameObject(path);
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    /// <summary>
    /// Three slots: the manager, a path and removeFromPoolRecord. It returns nothing to Lua.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int UnloadAsset(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        string path = LuaScriptMgr.GetLuaString(L, 2);
        bool removeFromPoolRecord = LuaScriptMgr.GetBoolean(L, 3);
        obj.UnloadAsset(path, removeFromPoolRecord);
        return 0;
    }

    /// <summary>
    /// Five slots in this order: manager, actName, cacheIt, bundlePath, resType. The result is
    /// typed as UnityEngine.Object rather than GameObject.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int InstantiateObject(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 5);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        string actName = LuaScriptMgr.GetLuaString(L, 2);
        bool cacheIt = LuaScriptMgr.GetBoolean(L, 3);
        string bundlePath = LuaScriptMgr.GetLuaString(L, 4);
        BGPoolEntry.ResType resType = (BGPoolEntry.ResType)LuaScriptMgr.GetNetObject(L, 5, typeof(BGPoolEntry.ResType));
        UnityEngine.Object result = obj.InstantiateObject(actName, cacheIt, bundlePath, resType);
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    /// <summary>
    /// Three slots, with bundlePath in slot 2 and assetName in slot 3. Swapping them in a script
    /// passes each string in the other's role, and no check here would notice.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int InstantiateObejctFromBundleWithoutPooled(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        string bundlePath = LuaScriptMgr.GetLuaString(L, 2);
        string assetName = LuaScriptMgr.GetLuaString(L, 3);
        GameObject go = obj.InstantiateObejctFromBundleWithoutPooled(bundlePath, assetName);
        LuaScriptMgr.Push(L, go);
        return 1;
    }

    /// <summary>
    /// Same argument order as InstantiateObejctFromBundleWithoutPooled, but the result is a
    /// UnityEngine.Object instead of a GameObject.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int InstantiateAssetFromBundleWithoutPooled(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        string bundlePath = LuaScriptMgr.GetLuaString(L, 2);
        string assetName = LuaScriptMgr.GetLuaString(L, 3);
        UnityEngine.Object result = obj.InstantiateAssetFromBundleWithoutPooled(bundlePath, assetName);
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    /// <summary>
    /// Looks up a pool entry by name and pushes it with PushObject, giving Lua the BGPoolEntry
    /// object as one result.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetBGPoolEntryByName(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        string name = LuaScriptMgr.GetLuaString(L, 2);
        BGPoolEntry entry = obj.GetBGPoolEntryByName(name);
        LuaScriptMgr.PushObject(L, entry);
        return 1;
    }

    /// <summary>
    /// Three slots: the manager, a UnityEngine.Object taken from slot 2 through GetUnityObject, and
    /// a delay narrowed to float.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Destroy(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        UnityEngine.Object target = LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Object));
        float delay = (float)LuaScriptMgr.GetNumber(L, 3);
        obj.Destroy(target, delay);
        return 0;
    }

    /// <summary>
    /// Three slots: the manager, a path and removeFromPoolRecord, the same shape as UnloadAsset. It
    /// returns nothing.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int ReleaseRes(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        string path = LuaScriptMgr.GetLuaString(L, 2);
        bool removeFromPoolRecord = LuaScriptMgr.GetBoolean(L, 3);
        obj.ReleaseRes(path, removeFromPoolRecord);
        return 0;
    }

    /// <summary>
    /// Takes only the manager and returns nothing.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int TestReleaseAllRes(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        obj.TestReleaseAllRes();
        return 0;
    }

    /// <summary>
    /// Takes only the manager and forwards to OnGameRestart.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int OnGameRestart(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        obj.OnGameRestart();
        return 0;
    }

    /// <summary>
    /// Takes only the manager and runs one Update call on it; scripts that call this drive that
    /// step from Lua.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Update(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        obj.Update();
        return 0;
    }

    /// <summary>
    /// Two slots, the manager and a type number. The number is truncated to int before the lookup,
    /// so 2.0 and 2.9 both query type 2.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetCountByType(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        int type = (int)LuaScriptMgr.GetNumber(L, 2);
        int count = obj.GetCountByType(type);
        LuaScriptMgr.Push(L, count);
        return 1;
    }

    /// <summary>
    /// Takes only the manager and pushes the preload queue length as an int.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetPreloadQueueLen(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        int length = obj.GetPreloadQueueLen();
        LuaScriptMgr.Push(L, length);
        return 1;
    }

    /// <summary>
    /// Same shape as GetCountByType, with the type truncated to int, but it calls
    /// GetPoolCountByType.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetPoolCountByType(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        int type = (int)LuaScriptMgr.GetNumber(L, 2);
        int count = obj.GetPoolCountByType(type);
        LuaScriptMgr.Push(L, count);
        return 1;
    }

    /// <summary>
    /// Takes only the manager and returns nothing.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Release(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        obj.Release();
        return 0;
    }

    /// <summary>
    /// Takes only the manager and pushes the bool result of CheckRecycleDone.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int CheckRecycleDone(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        bool done = obj.CheckRecycleDone();
        LuaScriptMgr.Push(L, done);
        return 1;
    }

    /// <summary>
    /// Pushes the BGPoolRecycleInfo that the manager returns, through PushObject.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetRecycleInfo(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        BGPoolRecycleInfo info = obj.GetRecycleInfo();
        LuaScriptMgr.PushObject(L, info);
        return 1;
    }

    /// <summary>
    /// Takes only the manager and returns nothing.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int ResetRecycleInfo(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        obj.ResetRecycleInfo();
        return 0;
    }

    /// <summary>
    /// Two slots, the manager and the fatal flag. It pushes the bool that ReleaseUnusedObject
    /// returns.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int ReleaseUnusedObject(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        bool fatal = LuaScriptMgr.GetBoolean(L, 2);
        bool result = obj.ReleaseUnusedObject(fatal);
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    /// <summary>
    /// Five slots: manager, path, count, callback and flag. The callback slot accepts a PreOrderDel
    /// or a Lua function; a Lua function is wrapped the same way as the delegate field setters wrap
    /// one.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int PreOrderGameObject(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 5);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        string path = LuaScriptMgr.GetLuaString(L, 2);
        int count = (int)LuaScriptMgr.GetNumber(L, 3);
        // del starts as null and each branch below assigns it before it is passed on.
        PreOrderDel del = null;
        LuaTypes funcType = LuaDLL.lua_type_32(L, 4);

        if (funcType != LuaTypes.LUA_TFUNCTION)
        {
            // Any value that is not a Lua function is fetched as a PreOrderDel from slot 4.
            del = (PreOrderDel)LuaScriptMgr.GetNetObject(L, 4, typeof(PreOrderDel));
        }
        else
        {
            // This wrapper uses GetLuaFunction, whereas the field setters above use ToLuaFunction.
            LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
            // PreOrderDel takes one parameter, which is pushed as the Lua function's single
            // argument.
            del = (param0) =>
            {
                LuaDelegateColletor.AddFuncDelegate(() =>
                {
                    int top = func.BeginPCall();
                    LuaScriptMgr.Push(L, param0);
                    func.PCall(top, 1);
                    func.EndPCall(top);
                });
            };
        }

        // The flag is in slot 5. Each slot is addressed by index, so the order in which arguments
        // are read here does not affect which value each one gets.
        bool flag = LuaScriptMgr.GetBoolean(L, 5);
        obj.PreOrderGameObject(path, count, del, flag);
        return 0;
    }

    /// <summary>
    /// Two slots, the manager and a path. It pushes the bool result.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int IsPrefabAssetExist(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        string path = LuaScriptMgr.GetLuaString(L, 2);
        bool exists = obj.IsPrefabAssetExist(path);
        LuaScriptMgr.Push(L, exists);
        return 1;
    }

    /// <summary>
    /// Four slots: manager, path, keepType and resType. Both enums are read with GetNetObject and
    /// cast, and the bool result is pushed.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int PreloadResources(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 4);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        string path = LuaScriptMgr.GetLuaString(L, 2);
        BGPoolEntry.KeepType keepType = (BGPoolEntry.KeepType)LuaScriptMgr.GetNetObject(L, 3, typeof(BGPoolEntry.KeepType));
        BGPoolEntry.ResType resType = (BGPoolEntry.ResType)LuaScriptMgr.GetNetObject(L, 4, typeof(BGPoolEntry.ResType));
        bool result = obj.PreloadResources(path, keepType, resType);
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    /// <summary>
    /// Same four slots as PreloadResources, but it pushes the AsyncPoolCreateObjectRequest that is
    /// returned. That request has the type CreateLoader expects in slot 3.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int AsyncCreateObject(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 4);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        string path = LuaScriptMgr.GetLuaString(L, 2);
        BGPoolEntry.KeepType keepType = (BGPoolEntry.KeepType)LuaScriptMgr.GetNetObject(L, 3, typeof(BGPoolEntry.KeepType));
        BGPoolEntry.ResType resType = (BGPoolEntry.ResType)LuaScriptMgr.GetNetObject(L, 4, typeof(BGPoolEntry.ResType));
        AsyncPoolCreateObjectRequest request = obj.AsyncCreateObject(path, keepType, resType);
        LuaScriptMgr.PushObject(L, request);
        return 1;
    }

    /// <summary>
    /// Takes only the manager and forwards to PrintDebugInfo.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int PrintDebugInfo(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        obj.PrintDebugInfo();
        return 0;
    }

    /// <summary>
    /// Takes only the manager. SetParticleLod receives no further argument from Lua.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int SetParticleLod(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        obj.SetParticleLod();
        return 0;
    }

    /// <summary>
    /// Takes only the manager and forwards to AllEffectStat.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int AllEffectStat(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        obj.AllEffectStat();
        return 0;
    }

    /// <summary>
    /// Takes only the manager and forwards to PrintState.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int PrintState(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        obj.PrintState();
        return 0;
    }

    /// <summary>
    /// Takes only the manager and forwards to LogErrEntry.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int LogErrEntry(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        obj.LogErrEntry();
        return 0;
    }

    /// <summary>
    /// Takes only the manager and forwards to LogMemUse.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int LogMemUse(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        obj.LogMemUse();
        return 0;
    }

    /// <summary>
    /// Two slots, the manager and a path. It pushes the int count.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetItemCount(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        string path = LuaScriptMgr.GetLuaString(L, 2);
        int count = obj.GetItemCount(path);
        LuaScriptMgr.Push(L, count);
        return 1;
    }

    /// <summary>
    /// Two slots, the manager and a GameObject taken from slot 2 through GetUnityObject and cast.
    /// Nothing is pushed back to Lua.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int CheckHavePooledSubObject(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        GameObject go = (GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(GameObject));
        obj.CheckHavePooledSubObject(go);
        return 0;
    }

    /// <summary>
    /// Two slots, the manager and a name. It pushes the bool result.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int HasValidPooledInst(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        string name = LuaScriptMgr.GetLuaString(L, 2);
        bool result = obj.HasValidPooledInst(name);
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    /// <summary>
    /// Three slots: the manager, a name and a count. The count is truncated to int, so 3.7 becomes
    /// 3.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int IsPooledInstReachLimit(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        string name = LuaScriptMgr.GetLuaString(L, 2);
        int count = (int)LuaScriptMgr.GetNumber(L, 3);
        bool result = obj.IsPooledInstReachLimit(name, count);
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    /// <summary>
    /// Two slots, the manager and a boolean that is passed straight to DisablePreload.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int DisablePreload(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        bool disable = LuaScriptMgr.GetBoolean(L, 2);
        obj.DisablePreload(disable);
        return 0;
    }

    /// <summary>
    /// Three slots: the manager, a path and a count truncated to int. It returns nothing.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int KeepInstsInPool(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        string path = LuaScriptMgr.GetLuaString(L, 2);
        int count = (int)LuaScriptMgr.GetNumber(L, 3);
        obj.KeepInstsInPool(path, count);
        return 0;
    }

    /// <summary>
    /// Four slots: the manager, a name, an AsyncPoolCreateObjectRequest in slot 3 and a priority
    /// narrowed to float. It pushes the GameObject that CreateLoader returns.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int CreateLoader(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 4);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        string name = LuaScriptMgr.GetLuaString(L, 2);
        AsyncPoolCreateObjectRequest request = (AsyncPoolCreateObjectRequest)LuaScriptMgr.GetNetObject(L, 3, typeof(AsyncPoolCreateObjectRequest));
        float priority = (float)LuaScriptMgr.GetNumber(L, 4);
        GameObject go = obj.CreateLoader(name, request, priority);
        LuaScriptMgr.Push(L, go);
        return 1;
    }

    /// <summary>
    /// Takes only the manager and returns nothing.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int UpdateAsyncLoader(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        obj.UpdateAsyncLoader();
        return 0;
    }

    /// <summary>
    /// Takes only the manager and pushes the int count.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetAsyncLoadObjectCount(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        int count = obj.GetAsyncLoadObjectCount();
        LuaScriptMgr.Push(L, count);
        return 1;
    }

    /// <summary>
    /// Takes only the manager and forwards to LogPreOrderObjects.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int LogPreOrderObjects(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        obj.LogPreOrderObjects();
        return 0;
    }

    /// <summary>
    /// Three slots: the manager, a string and the logIt boolean, passed in that order to
    /// EnableDebug.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int EnableDebug(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        BGObjectPoolManager obj = (BGObjectPoolManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGObjectPoolManager");
        string str = LuaScriptMgr.GetLuaString(L, 2);
        bool logIt = LuaScriptMgr.GetBoolean(L, 3);
        obj.EnableDebug(str, logIt);
        return 0;
    }
}
