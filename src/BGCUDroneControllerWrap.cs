/*
 * Exposes BGCUDroneController to Lua scripts as a library table of that name, with a constructor,
 * four instance methods, a type query and eight fields that Lua can both read and write. Register
 * gathers the method and field callbacks into arrays and passes them to LuaScriptMgr.RegisterLib,
 * with BGCUCompElement given as the base type. Each callback reads its arguments from the Lua
 * stack at L, converts them to C# values and calls into the controller. It then returns how many
 * values it pushed back to Lua. Every field getter and setter begins with the same check on the
 * self argument at stack index 1.
 */
using System;
using UnityEngine;

/// <summary>
/// Holds only static callbacks and one static Type, so it keeps no state for any single controller;
/// each Lua call brings its instance on the stack.
/// </summary>
public class BGCUDroneControllerWrap
{ 
    /// <summary>
    /// Backs Lua's New. It takes exactly one argument, the BGCUCompCache, and builds the controller
    /// around it. The new object is pushed as the one return value, so the method returns 1.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int _CreateBGCUDroneController(System.IntPtr L)
    {
        // The stack top equals the number of arguments Lua passed. For example, New(cache) gives 1
        // and New() gives 0.
        int count = LuaInterface.LuaDLL.lua_gettop_32(L);

        if (count == 1)
        {
            // The argument is read as a Unity object of type BGCUCompCache, then cast to that
            // type.
            BGCUCompCache arg0 = (BGCUCompCache)LuaScriptMgr.GetUnityObject(L, 1, typeof(BGCUCompCache));
            BGCUDroneController obj = new BGCUDroneController(arg0);
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }
        else
        {
            // Any count other than 1, whether 0 or 2 or more, is reported to the Lua caller as an
            // error naming New.
            LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: BGCUDroneController.New");
        }

        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int GetClassType(System.IntPtr L)
    {
        // Pushes the static classType, so Lua receives the Type of BGCUDroneController, not of
        // this wrapper.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }
    /// <summary>
    /// Getter for dronePath. The self object is at stack index 1, and the field's value is pushed
    /// as the single result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_dronePath(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGCUDroneController obj = (BGCUDroneController)o;

        // The object is null when index 1 holds no BGCUDroneController, such as a nil value or a
        // plain table.
        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

            // The message depends on the Lua type at index 1. A table there means a member was
            // looked up that is not known, so "unknown member name" fits. Any other type, such as
            // nil, gives the "on a nil value" message.
            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name dronePath");
            else
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index dronePath on a nil value");
        }

        LuaScriptMgr.Push(L, obj.dronePath);
        return 1;
    }
    /// <summary>
    /// Getter for centerAnchorName. It follows the same null check and push steps as get_dronePath.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_centerAnchorName(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGCUDroneController obj = (BGCUDroneController)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name centerAnchorName");
            else
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index centerAnchorName on a nil value");
        }

        LuaScriptMgr.Push(L, obj.centerAnchorName);
        return 1;
    }
    /// <summary>
    /// Getter for rootAnchorName, built on the same pattern.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_rootAnchorName(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGCUDroneController obj = (BGCUDroneController)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name rootAnchorName");
            else
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index rootAnchorName on a nil value");
        }

        LuaScriptMgr.Push(L, obj.rootAnchorName);
        return 1;
    }
    /// <summary>
    /// Getter for spawnOffset. The Push overload picked for the field's type converts it for Lua.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_spawnOffset(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGCUDroneController obj = (BGCUDroneController)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name spawnOffset");
            else
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index spawnOffset on a nil value");
        }

        LuaScriptMgr.Push(L, obj.spawnOffset);
        return 1;
    }
    /// <summary>
    /// Getter for updateTime. It pushes the field as a Lua number.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_updateTime(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGCUDroneController obj = (BGCUDroneController)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name updateTime");
            else
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index updateTime on a nil value");
        }

        LuaScriptMgr.Push(L, obj.updateTime);
        return 1;
    }
    /// <summary>
    /// Getter for dronePerShield.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_dronePerShield(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGCUDroneController obj = (BGCUDroneController)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name dronePerShield");
            else
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index dronePerShield on a nil value");
        }

        LuaScriptMgr.Push(L, obj.dronePerShield);
        return 1;
    }
    /// <summary>
    /// Getter for costShieldPercent.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_costShieldPercent(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGCUDroneController obj = (BGCUDroneController)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name costShieldPercent");
            else
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index costShieldPercent on a nil value");
        }

        LuaScriptMgr.Push(L, obj.costShieldPercent);
        return 1;
    }
    /// <summary>
    /// Getter for fixDroneCount.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_fixDroneCount(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGCUDroneController obj = (BGCUDroneController)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name fixDroneCount");
            else
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index fixDroneCount on a nil value");
        }

        LuaScriptMgr.Push(L, obj.fixDroneCount);
        return 1;
    }
    /// <summary>
    /// Setter for dronePath. The self object is at index 1 and the new value at index 3. Nothing is
    /// pushed, so it returns 0.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_dronePath(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGCUDroneController obj = (BGCUDroneController)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name dronePath");
            else
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index dronePath on a nil value");
        }

        // Index 3 is read because index 2 holds the field name in an assignment such as
        // obj.dronePath = "x". Reading index 2 instead would store the key rather than the value.
        obj.dronePath = LuaScriptMgr.GetString(L, 3);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_centerAnchorName(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGCUDroneController obj = (BGCUDroneController)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name centerAnchorName");
            else
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index centerAnchorName on a nil value");
        }

        // The new anchor name is read as a string from index 3.
        obj.centerAnchorName = LuaScriptMgr.GetString(L, 3);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_rootAnchorName(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGCUDroneController obj = (BGCUDroneController)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name rootAnchorName");
            else
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index rootAnchorName on a nil value");
        }

        // Same as the setter above: a string from index 3 replaces rootAnchorName.
        obj.rootAnchorName = LuaScriptMgr.GetString(L, 3);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_spawnOffset(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGCUDroneController obj = (BGCUDroneController)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name spawnOffset");
            else
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index spawnOffset on a nil value");
        }

        // GetVector3 turns the Lua value at index 3 into a Vector3 for spawnOffset.
        obj.spawnOffset = LuaScriptMgr.GetVector3(L, 3);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_updateTime(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGCUDroneController obj = (BGCUDroneController)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name updateTime");
            else
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index updateTime on a nil value");
        }

        // Lua numbers arrive as double and are narrowed to float here, so digits beyond float
        // precision are dropped.
        obj.updateTime = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_dronePerShield(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGCUDroneController obj = (BGCUDroneController)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name dronePerShield");
            else
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index dronePerShield on a nil value");
        }

        // The cast to int truncates toward zero. For example, 2.9 sets dronePerShield to 2 and
        // -1.5 sets it to -1.
        obj.dronePerShield = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_costShieldPercent(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGCUDroneController obj = (BGCUDroneController)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name costShieldPercent");
            else
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index costShieldPercent on a nil value");
        }

        // Narrowed to float in the same way as updateTime.
        obj.costShieldPercent = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_fixDroneCount(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        BGCUDroneController obj = (BGCUDroneController)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name fixDroneCount");
            else
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index fixDroneCount on a nil value");
        }

        // Truncated to int in the same way as dronePerShield. A value of 3.7 stores 3.
        obj.fixDroneCount = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }
    /// <summary>
    /// Lua method obj:SetCompCache(cache). It expects the self object plus one argument.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int SetCompCache(System.IntPtr L)
    {
        // Demands exactly 2 stack slots: index 1 is self and index 2 is the cache.
        LuaScriptMgr.CheckArgsCount(L, 2);
        // Unlike the field callbacks, methods fetch self with GetNetObjectSelf and pass the class
        // name along with it.
        BGCUDroneController obj = (BGCUDroneController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUDroneController");
        // The cache is read from index 2 as a BGCUCompCache before it is handed to the controller.
        BGCUCompCache arg0 = (BGCUCompCache)LuaScriptMgr.GetUnityObject(L, 2, typeof(BGCUCompCache));
        obj.SetCompCache(arg0);
        return 0;
    }
    /// <summary>
    /// Lets Lua invoke the controller's OnDestroy. The only argument is self, so the count must be
    /// 1.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int OnDestroy(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        BGCUDroneController obj = (BGCUDroneController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUDroneController");
        obj.OnDestroy();
        return 0;
    }
    /// <summary>
    /// Lets Lua invoke OnDisable, with the same one-argument rule as OnDestroy.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int OnDisable(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        BGCUDroneController obj = (BGCUDroneController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUDroneController");
        obj.OnDisable();
        return 0;
    }
    /// <summary>
    /// Lets Lua invoke OnUpdate, with self as the only argument. Nothing is returned to Lua.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int OnUpdate(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        BGCUDroneController obj = (BGCUDroneController)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUDroneController");
        obj.OnUpdate();
        return 0;
    }
    /// <summary>
    /// Must run against a Lua state before scripts use BGCUDroneController. Only after that are the
    /// names New, GetClassType, the four methods and the eight fields bound on the Lua side.
    /// </summary>
    public static void Register(IntPtr L)
    {
        // Each entry pairs the name Lua calls with its callback. The constructor is exposed under
        // the name New, not under the C# method name.
        LuaMethod[] regs = new LuaMethod[]
        {
            new LuaMethod("SetCompCache", SetCompCache),
            new LuaMethod("OnDestroy", OnDestroy),
            new LuaMethod("OnDisable", OnDisable),
            new LuaMethod("OnUpdate", OnUpdate),
            new LuaMethod("New", _CreateBGCUDroneController),
            new LuaMethod("GetClassType", GetClassType),
        };

        // Each field pairs a getter with a setter. Reading obj.field runs the first callback and
        // assigning to it runs the second.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("dronePath", get_dronePath, set_dronePath),
            new LuaField("centerAnchorName", get_centerAnchorName, set_centerAnchorName),
            new LuaField("rootAnchorName", get_rootAnchorName, set_rootAnchorName),
            new LuaField("spawnOffset", get_spawnOffset, set_spawnOffset),
            new LuaField("updateTime", get_updateTime, set_updateTime),
            new LuaField("dronePerShield", get_dronePerShield, set_dronePerShield),
            new LuaField("costShieldPercent", get_costShieldPercent, set_costShieldPercent),
            new LuaField("fixDroneCount", get_fixDroneCount, set_fixDroneCount),
        };

        // Registers the table under the name BGCUDroneController, tied to the C# type, with
        // BGCUCompElement named as the base type.
        LuaScriptMgr.RegisterLib(L, "BGCUDroneController", typeof(BGCUDroneController), regs, fields, typeof(BGCUCompElement));
    }

    /// <summary>
    /// Set once when the wrapper type is initialized and returned by GetClassType.
    /// </summary>
    private static System.Type classType = typeof(BGCUDroneController);
}
