/*
 * Lets Lua scripts construct device score records and read five of their values. New converts four
 * Lua arguments into the constructor's types, and each getter takes the record from stack slot 1,
 * checks it and pushes one member. The Lua library name differs from the C# type it binds, so
 * scripts must use the registered dotted name. No setters are registered, so from Lua the record
 * is read-only.
 */
using System;
using LuaInterface;
using UnityEngine;

public class GSEPerformTestUtil_DeviceScoreWrap
{
    public static void Register(IntPtr L)
    {
        // Only construction and type lookup are bound as methods; the record's values are reached
        // through the fields below.
        LuaMethod[] regs = new LuaMethod[]{
            new LuaMethod("New", _CreateGSEPerformTestUtil_DeviceScore),
            new LuaMethod("GetClassType", GetClassType),
		};

        // Every field has a getter and a null setter, so the binding offers Lua no way to assign
        // any of these five values.
        LuaField[] fields = new LuaField[]{
            new LuaField("CPUScore", get_CPUScore, null),
            new LuaField("GPUScore", get_GPUScore, null),
            new LuaField("MemorySize", get_MemorySize, null),
            new LuaField("pipeTypeInt", get_pipeTypeInt, null),
            new LuaField("pipeType", get_pipeType, null),
        };

        LuaScriptMgr.RegisterLib(L, "GSEPerformTestUtil.DeviceScore", typeof(WELLANOPerformTestUtil.DeviceScore), regs, fields, typeof(System.Object));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateGSEPerformTestUtil_DeviceScore(IntPtr L)
    {
        int count = LuaDLL.lua_gettop_32(L);

        // Exactly four arguments are accepted; any other count falls through to the Lua error
        // below.
        if (count == 4)
        {
            // Lua numbers are read as doubles and the cast to long truncates toward zero, so 3.9
            // becomes 3 and -3.9 becomes -3.
            System.Int64 arg0 = (long)LuaScriptMgr.GetNumber(L, 1);
            System.Int64 arg1 = (long)LuaScriptMgr.GetNumber(L, 2);
            // Unlike the other three arguments, the pipe type is fetched as an object of the enum
            // type rather than converted from a number.
            WELLANOPerformTestUtil.DeviceScore.PipeType arg2 = (WELLANOPerformTestUtil.DeviceScore.PipeType)LuaScriptMgr.GetNetObject(L, 3, typeof(WELLANOPerformTestUtil.DeviceScore.PipeType));
            // Narrowing the double to float can round the value, so a precise Lua number may not
            // arrive unchanged.
            System.Single arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
            WELLANOPerformTestUtil.DeviceScore obj = new WELLANOPerformTestUtil.DeviceScore(arg0, arg1, arg2, arg3);
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }

        LuaDLL.luaL_error(L, "invalid arguments to method: GSEPerformTestUtil.DeviceScore.New");
        return 0;
    }

    /// <summary>
    /// Computed once, so GetClassType pushes the same Type object on every call.
    /// </summary>
    static Type classType = typeof(WELLANOPerformTestUtil.DeviceScore);

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_CPUScore(IntPtr L)
    {
        // With field-style access, the record being read sits in slot 1.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        WELLANOPerformTestUtil.DeviceScore obj = (WELLANOPerformTestUtil.DeviceScore)o;

        // A null here means slot 1 did not hold a record. A Lua table gets an unknown-member
        // error, and any other value, such as nil, gets an index-on-nil error.
        if (obj == null)
        {
            // The Lua type of slot 1 only chooses the message; both branches raise a Lua error.
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name CPUScore");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index CPUScore on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.CPUScore);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_GPUScore(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        WELLANOPerformTestUtil.DeviceScore obj = (WELLANOPerformTestUtil.DeviceScore)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name GPUScore");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index GPUScore on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.GPUScore);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_MemorySize(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        WELLANOPerformTestUtil.DeviceScore obj = (WELLANOPerformTestUtil.DeviceScore)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name MemorySize");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index MemorySize on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.MemorySize);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_pipeTypeInt(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        WELLANOPerformTestUtil.DeviceScore obj = (WELLANOPerformTestUtil.DeviceScore)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name pipeTypeInt");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index pipeTypeInt on a nil value");
            }
        }

        // Reads pipeTypeInt with the same null handling as the other getters; pipeType below
        // pushes the other pipe-type member.
        LuaScriptMgr.Push(L, obj.pipeTypeInt);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_pipeType(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        WELLANOPerformTestUtil.DeviceScore obj = (WELLANOPerformTestUtil.DeviceScore)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name pipeType");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index pipeType on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.pipeType);
        return 1;
    }
}
