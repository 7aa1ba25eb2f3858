/*
 * Exposes GSEJavaBridge to Lua by registering a library table of C# callbacks. Each callback reads
 * its arguments from the Lua stack, calls the bridge, pushes any result and returns how many
 * values it pushed.
 */
using System;
using UnityEngine;
using LuaInterface;

public class GSEJavaBridgeWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("TryDetachJni", TryDetachJni),
			new LuaMethod("CallStaticVoidMethod", CallStaticVoidMethod),
			new LuaMethod("IsX86", IsX86),
			new LuaMethod("New", _CreateGSEJavaBridge),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// Binds the methods under the Lua name GSEJavaBridge, with no fields and object as the
		// base type.
		LuaScriptMgr.RegisterLib(L, "GSEJavaBridge", typeof(GSEJavaBridge), regs, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateGSEJavaBridge(IntPtr L)
	{
		int count = LuaDLL.lua_gettop_32(L);

		// The constructor takes no arguments, so any argument count other than zero raises a Lua
		// error.
		if (count == 0)
		{
			GSEJavaBridge obj = new GSEJavaBridge();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: GSEJavaBridge.New");
			return 0;
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int TryDetachJni(IntPtr L)
	{
		// Raises a Lua error if any argument is passed.
		LuaScriptMgr.CheckArgsCount(L, 0);
		GSEJavaBridge.TryDetachJni();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CallStaticVoidMethod(IntPtr L)
	{
		int count = LuaDLL.lua_gettop_32(L);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		// All values after the two strings become the object array; for example, four arguments
		// give count 4, so two objects are read from index 3.
		System.Object[] objs2 = LuaScriptMgr.GetParamsObject(L, 3, count - 2);
		GSEJavaBridge.CallStaticVoidMethod(arg0, arg1, objs2);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsX86(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = GSEJavaBridge.IsX86();
		// Pushes the boolean as the single return value.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	static Type classType = typeof(GSEJavaBridge);
}
