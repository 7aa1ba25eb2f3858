/*
 * Exposes GSEAutoTestMgr to Lua. Register publishes a table of named C# callbacks and a read-only
 * IsAutoTest field under the library name GSEAutoTestMgr. Each callback checks the argument count,
 * reads its arguments off the Lua stack, forwards the call to the managed object or static method,
 * pushes any result and returns how many values it pushed. Instance methods expect the object
 * itself at stack index 1, so Lua calls them with colon syntax and the count includes that self
 * slot.
 */
using System;
using LuaInterface;
using Object = UnityEngine.Object;

#pragma warning disable format

public class GSEAutoTestMgrWrap
{
    /// <summary>
    /// Cached once so GetClassType pushes the same Type object on every call.
    /// </summary>
    static Type classType = typeof(GSEAutoTestMgr);

    public static void Register(IntPtr L)
    {
        // Each entry pairs the name Lua sees with its callback; New maps to the constructor
        // wrapper, not to a method of that name.
        LuaMethod[] regs = new LuaMethod[]
        {
            new LuaMethod("Init", Init),
            new LuaMethod("RunTests", RunTests),
            new LuaMethod("GetLuaInstance", GetLuaInstance),
            new LuaMethod("AddLuaTest", AddLuaTest),
            new LuaMethod("AddLuaTestWithTimeout", AddLuaTestWithTimeout),
            new LuaMethod("AddCSharpTestByClassName", AddCSharpTestByClassName),
            new LuaMethod("AddCSharpTest", AddCSharpTest),
            new LuaMethod("OnUpdate", OnUpdate),
            new LuaMethod("TestFinish", TestFinish),
            new LuaMethod("IsTestFinish", IsTestFinish),
            new LuaMethod("Assert", Assert),
            new LuaMethod("New", _CreateGSEAutoTestMgr),
            new LuaMethod("GetClassType", GetClassType),
		};

        // Only a getter is supplied, with null for the setter, so IsAutoTest is exposed for
        // reading.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("IsAutoTest", get_IsAutoTest, null),
		};

        // Lua code can reach these names only after this call has run on the given state.
        LuaScriptMgr.RegisterLib(L, "GSEAutoTestMgr", typeof(GSEAutoTestMgr), regs, fields, typeof(object));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateGSEAutoTestMgr(IntPtr L)
    {
        // lua_gettop gives the number of values Lua passed; New accepts none, so
        // GSEAutoTestMgr.New() succeeds and GSEAutoTestMgr.New(x) is rejected.
        int count = LuaDLL.lua_gettop_32(L);

        if (count == 0)
        {
            GSEAutoTestMgr obj = new GSEAutoTestMgr();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }
        else
        {
            LuaDLL.luaL_error(L, "invalid arguments to method: GSEAutoTestMgr.New");
        }

        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_IsAutoTest(IntPtr L)
    {
        // Index 1 holds the receiver, as in mgr.IsAutoTest; a null result means it is not a
        // wrapped GSEAutoTestMgr.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        GSEAutoTestMgr obj = (GSEAutoTestMgr)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type_32(L, 1);

            // The message depends on what was indexed: a plain Lua table gets the unknown-member
            // text, anything else, such as nil, gets the nil-index text.
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name IsAutoTest");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index IsAutoTest on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.IsAutoTest);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Init(IntPtr L)
    {
        // The count of 1 is the self slot alone, so mgr:Init() passes and mgr:Init(1) fails the
        // check.
        LuaScriptMgr.CheckArgsCount(L, 1);
        GSEAutoTestMgr obj = (GSEAutoTestMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEAutoTestMgr");
        obj.Init();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RunTests(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        GSEAutoTestMgr obj = (GSEAutoTestMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEAutoTestMgr");
        obj.RunTests();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetLuaInstance(IntPtr L)
    {
        // GetLuaInstance is static, so no self slot is expected and the count is zero, as in
        // GSEAutoTestMgr.GetLuaInstance().
        LuaScriptMgr.CheckArgsCount(L, 0);
        GSEAutoTestMgr o = GSEAutoTestMgr.GetLuaInstance();
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int AddLuaTest(IntPtr L)
    {
        // Four slots: self plus three strings, e.g. mgr:AddLuaTest(a, b, c) puts the strings at
        // indices 2 to 4.
        LuaScriptMgr.CheckArgsCount(L, 4);
        GSEAutoTestMgr obj = (GSEAutoTestMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEAutoTestMgr");
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        string arg1 = LuaScriptMgr.GetLuaString(L, 3);
        string arg2 = LuaScriptMgr.GetLuaString(L, 4);
        obj.AddLuaTest(arg0, arg1, arg2);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int AddLuaTestWithTimeout(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 5);
        GSEAutoTestMgr obj = (GSEAutoTestMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEAutoTestMgr");
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        string arg1 = LuaScriptMgr.GetLuaString(L, 3);
        string arg2 = LuaScriptMgr.GetLuaString(L, 4);
        // Lua numbers arrive as a double and are narrowed to float before being passed as the
        // timeout.
        float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
        obj.AddLuaTestWithTimeout(arg0, arg1, arg2, arg3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int AddCSharpTestByClassName(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 5);
        GSEAutoTestMgr obj = (GSEAutoTestMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEAutoTestMgr");
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        string arg1 = LuaScriptMgr.GetLuaString(L, 3);
        string arg2 = LuaScriptMgr.GetLuaString(L, 4);
        string arg3 = LuaScriptMgr.GetLuaString(L, 5);
        obj.AddCSharpTestByClassName(arg0, arg1, arg2, arg3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int AddCSharpTest(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 5);
        GSEAutoTestMgr obj = (GSEAutoTestMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEAutoTestMgr");
        // Unlike AddCSharpTestByClassName, the first argument here is a wrapped GSETestCaseBase
        // instance, not a string.
        GSETestCaseBase arg0 = (GSETestCaseBase)LuaScriptMgr.GetNetObject(L, 2, typeof(GSETestCaseBase));
        string arg1 = LuaScriptMgr.GetLuaString(L, 3);
        string arg2 = LuaScriptMgr.GetLuaString(L, 4);
        string arg3 = LuaScriptMgr.GetLuaString(L, 5);
        obj.AddCSharpTest(arg0, arg1, arg2, arg3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OnUpdate(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        GSEAutoTestMgr obj = (GSEAutoTestMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEAutoTestMgr");
        // The value from Lua is narrowed from double to float before being forwarded.
        float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
        obj.OnUpdate(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int TestFinish(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        GSEAutoTestMgr obj = (GSEAutoTestMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEAutoTestMgr");
        obj.TestFinish();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsTestFinish(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        GSEAutoTestMgr obj = (GSEAutoTestMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEAutoTestMgr");
        bool o = obj.IsTestFinish();
        // The bool is pushed so Lua receives a boolean, and 1 is returned for that single value.
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Assert(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        GSEAutoTestMgr obj = (GSEAutoTestMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEAutoTestMgr");
        // Slot 2 is the condition and slot 3 the message, three slots in all with self.
        bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
        string arg1 = LuaScriptMgr.GetLuaString(L, 3);
        obj.Assert(arg0, arg1);
        return 0;
    }
}
