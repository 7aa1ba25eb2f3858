/*
 * Exposes the patch-unzipping type to Lua scripts through LuaInterface. Register binds each
 * Lua-visible name to a static callback. Each callback reads its arguments off the Lua stack,
 * calls the matching member, pushes any result and returns how many values it pushed. Instance
 * members expect the object in the first stack slot, so Lua calls them with colon syntax on an
 * object made through New, while static members read their arguments from slot 1. Register must
 * run on a Lua state before scripts can reach any of these names.
 */
using System;
using LuaInterface;
using UnityEngine;

public class GSEPatchUnzipperWrap
{
    public static void Register(IntPtr L)
    {
        // Each entry pairs the name Lua scripts call with its callback; a callback whose name is
        // left out here cannot be reached from Lua.
        LuaMethod[] regs = new LuaMethod[]{
            new LuaMethod("StartSync", StartSync),
            new LuaMethod("Start", Start),
            new LuaMethod("Proc", Proc),
            new LuaMethod("SetError", SetError),
            new LuaMethod("HasError", HasError),
            new LuaMethod("IsDone", IsDone),
            new LuaMethod("CheckFileMD5", CheckFileMD5),
            new LuaMethod("CheckFileMD5InList", CheckFileMD5InList),
            new LuaMethod("UnzipFile", UnzipFile),
            new LuaMethod("GetProgress", GetProgress),
            new LuaMethod("Dispose", Dispose),
            new LuaMethod("New", _CreateGSEPatchUnzipper),
            new LuaMethod("GetClassType", GetClassType),
		};

        // checkingIdx gets a getter and a null setter, so scripts can read the static value but
        // the binding gives them no way to assign it.
        LuaField[] fields = new LuaField[]{
            new LuaField("checkingIdx", get_checkingIdx, null),
        };

        // Registers everything under the global name GSEPatchUnzipper, with System.Object as the
        // base type.
        LuaScriptMgr.RegisterLib(L, "GSEPatchUnzipper", typeof(GSEPatchUnzipper), regs, fields, typeof(System.Object));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateGSEPatchUnzipper(IntPtr L)
    {
        // The number of values on the Lua stack is the argument count; New accepts none, and any
        // argument at all leads to the Lua error below.
        int count = LuaDLL.lua_gettop_32(L);

        if (count == 0)
        {
            GSEPatchUnzipper obj = new GSEPatchUnzipper();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }

        LuaDLL.luaL_error(L, "invalid arguments to method: GSEPatchUnzipper.New");
        return 0;
    }

    /// <summary>
    /// Computed once, so GetClassType pushes the same Type object on every call.
    /// </summary>
    static Type classType = typeof(GSEPatchUnzipper);

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_checkingIdx(IntPtr L)
    {
        LuaScriptMgr.Push(L, GSEPatchUnzipper.checkingIdx);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int StartSync(IntPtr L)
    {
        // Four slots means the object plus three strings, matching a Lua call such as
        // obj:StartSync(a, b, c); a dot call without the object fails this count check.
        LuaScriptMgr.CheckArgsCount(L, 4);
        GSEPatchUnzipper obj = (GSEPatchUnzipper)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEPatchUnzipper");
        System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
        System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
        System.String arg2 = LuaScriptMgr.GetLuaString(L, 4);
        obj.StartSync(arg0, arg1, arg2);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Start(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 4);
        GSEPatchUnzipper obj = (GSEPatchUnzipper)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEPatchUnzipper");
        System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
        System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
        System.String arg2 = LuaScriptMgr.GetLuaString(L, 4);
        obj.Start(arg0, arg1, arg2);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Proc(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // Proc is static and takes a single argument of any type, so GetVarObject reads it without
        // requiring a particular C# type and no object slot is expected.
        System.Object arg0 = LuaScriptMgr.GetVarObject(L, 1);
        GSEPatchUnzipper.Proc(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetError(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        GSEPatchUnzipper obj = (GSEPatchUnzipper)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEPatchUnzipper");
        obj.SetError();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int HasError(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        GSEPatchUnzipper obj = (GSEPatchUnzipper)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEPatchUnzipper");
        System.Boolean o = obj.HasError();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsDone(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        GSEPatchUnzipper obj = (GSEPatchUnzipper)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEPatchUnzipper");
        System.Boolean o = obj.IsDone();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CheckFileMD5(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // Static member: both strings come from slots 1 and 2 with no object in front, so Lua
        // calls this on the class name, not on an instance.
        System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
        System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
        System.Boolean o = GSEPatchUnzipper.CheckFileMD5(arg0, arg1);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CheckFileMD5InList(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
        // The second argument must be an object of the list type; it is fetched by type rather
        // than converted from a string.
        WELLANO.FileMD5PatchList arg1 = (WELLANO.FileMD5PatchList)LuaScriptMgr.GetNetObject(L, 2, typeof(WELLANO.FileMD5PatchList));
        // The integer result reaches Lua as a number.
        System.Int32 o = GSEPatchUnzipper.CheckFileMD5InList(arg0, arg1);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int UnzipFile(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
        System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
        System.Boolean o = GSEPatchUnzipper.UnzipFile(arg0, arg1);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetProgress(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        GSEPatchUnzipper obj = (GSEPatchUnzipper)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEPatchUnzipper");
        System.Double o = obj.GetProgress();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Dispose(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // The object is taken from slot 1 only for this call; the callback keeps no reference to
        // it afterwards.
        GSEPatchUnzipper obj = (GSEPatchUnzipper)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEPatchUnzipper");
        obj.Dispose();
        return 0;
    }
}
