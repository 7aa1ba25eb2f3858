/*
 * Binds the static UIMovieUtil class to Lua as "UIMovieUtil", with no base type. Every member is
 * static, so no callback reads a self slot and the argument counts cover only the real arguments.
 * isPlaying is exposed as a field whose getter and setter go straight to the static member.
 */
using System;
using UnityEngine;
using LuaInterface;
using UnityEngine.Events;

public class UIMovieUtilWrap
{
    public static void Register(IntPtr L)
    {
        LuaMethod[] methods = 
        {
            new LuaMethod("OnStart", OnStart),
            new LuaMethod("AddMovie", AddMovie),
            new LuaMethod("SetPlayEndCallBack", SetPlayEndCallBack),
            new LuaMethod("StartPlay", StartPlay),
            new LuaMethod("EndOne", EndOne),
            new LuaMethod("New", _CreateUIMovieUtil),
            new LuaMethod("GetClassType", GetClassType),
        };

        LuaField[] fields = 
        {
            new LuaField("isPlaying", get_isPlaying, set_isPlaying),
        };

        LuaScriptMgr.RegisterLib(L, "UIMovieUtil", typeof(UIMovieUtil), methods, fields, null);
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int _CreateUIMovieUtil(IntPtr L)
    {
        LuaDLL.luaL_error(L, "UIMovieUtil class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_isPlaying(IntPtr L)
    {
        // The getter ignores the stack contents and pushes the static flag as one result.
        LuaScriptMgr.Push(L, UIMovieUtil.isPlaying);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_isPlaying(IntPtr L)
    {
        // A field assignment arrives as table, key, value, so the new value is read from slot 3.
        UIMovieUtil.isPlaying = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int OnStart(IntPtr L)
    {
	LuaScriptMgr.CheckArgsCount(L, 0);
	UIMovieUtil.OnStart();
	return 0;
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int AddMovie(IntPtr L)
    {
	// Slots 1 and 2 are read as strings and slot 3 as a boolean, in AddMovie's parameter order.
	LuaScriptMgr.CheckArgsCount(L, 3);
	string arg0 = LuaScriptMgr.GetLuaString(L, 1);
	string arg1 = LuaScriptMgr.GetLuaString(L, 2);
	bool arg2 = LuaScriptMgr.GetBoolean(L, 3);
	UIMovieUtil.AddMovie(arg0, arg1, arg2);
	return 0;
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int SetPlayEndCallBack(IntPtr L)
    {
	LuaScriptMgr.CheckArgsCount(L, 1);
	UnityEngine.Events.UnityAction arg0 = null;
	// The Lua type in slot 1 decides how the end callback is built.
	LuaTypes funcType = LuaDLL.lua_type_32(L, 1);

	if (funcType != LuaTypes.LUA_TFUNCTION)
	{
		 // A value that is not a Lua function is taken as an existing .NET UnityAction delegate.
		 arg0 = (UnityEngine.Events.UnityAction)LuaScriptMgr.GetNetObject(L, 1, typeof(UnityEngine.Events.UnityAction));
	}
	else
	{
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
		// The wrapper does not run func itself: each time UIMovieUtil fires the callback, func is
		// handed to LuaDelegateColletor.AddLuaFunc.
		arg0 = () =>
		{
		LuaDelegateColletor.AddLuaFunc(func);
        };
	}
	UIMovieUtil.SetPlayEndCallBack(arg0);
	return 0;
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int StartPlay(IntPtr L)
    {
	LuaScriptMgr.CheckArgsCount(L, 0);
	UIMovieUtil.StartPlay();
	return 0;
    }

    [MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int EndOne(IntPtr L)
    {
	LuaScriptMgr.CheckArgsCount(L, 0);
	UIMovieUtil.EndOne();
	return 0;
    }

    /// <summary>
    /// Type returned by GetClassType.
    /// </summary>
    static Type classType = typeof(UIMovieUtil);
}
