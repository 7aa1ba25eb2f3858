/*
 * Exposes the static GSEKeyConfig API to Lua under the global name "GSEKeyConfig". Register builds
 * tables of method callbacks and property accessors and hands them to LuaScriptMgr.RegisterLib.
 * Each callback reads its arguments from the Lua stack by position, calls the matching static
 * member, pushes any result and returns how many values it pushed. The three properties read and
 * write static members of GSEKeyConfig, so every Lua caller sees the same values.
 */
using System;
using LuaInterface;
using System.Collections.Generic;

public class GSEKeyConfigWrap
{
	public static void Register(IntPtr L)
	{
		// The string in each entry is the name Lua code calls, and "New" is bound to the
		// constructor wrapper below.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Init", Init),
			new LuaMethod("LoadConfig", LoadConfig),
			new LuaMethod("SaveConfig", SaveConfig),
			new LuaMethod("GetInt", GetInt),
			new LuaMethod("SetInt", SetInt),
			new LuaMethod("New", _CreateGSEKeyConfig),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry binds one Lua-visible name to a getter callback and a setter callback.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("isDirty", get_isDirty, set_isDirty),
			new LuaField("_infoExportPath", get__infoExportPath, set__infoExportPath),
			new LuaField("KeyValueConst", get_KeyValueConst, set_KeyValueConst),
		};

		// The last argument names the base type, which is plain object here.
		LuaScriptMgr.RegisterLib(L, "GSEKeyConfig", typeof(GSEKeyConfig), regs, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateGSEKeyConfig(IntPtr L)
	{
		// The stack top equals the number of arguments passed. Only a call with no arguments
		// constructs an object, so GSEKeyConfig.New(5) has a count of 1 and raises an error.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			GSEKeyConfig obj = new GSEKeyConfig();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		// In the Lua C API, luaL_error raises an error and does not return normally, so the return
		// only satisfies the compiler.
		LuaDLL.luaL_error(L, "invalid arguments to method: GSEKeyConfig.New");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isDirty(IntPtr L)
	{
		LuaScriptMgr.Push(L, GSEKeyConfig.isDirty);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get__infoExportPath(IntPtr L)
	{
		LuaScriptMgr.Push(L, GSEKeyConfig._infoExportPath);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_KeyValueConst(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, GSEKeyConfig.KeyValueConst);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isDirty(IntPtr L)
	{
		// The setters take the assigned value from stack slot 3.
		GSEKeyConfig.isDirty = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set__infoExportPath(IntPtr L)
	{
		GSEKeyConfig._infoExportPath = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_KeyValueConst(IntPtr L)
	{
		// The assigned dictionary replaces the stored reference outright rather than merging its
		// entries into the old one.
		GSEKeyConfig.KeyValueConst = (Dictionary<string, string>)LuaScriptMgr.GetNetObject(L, 3, typeof(Dictionary<string, string>));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		// Any argument makes this check fail, so Init must be called with none.
		LuaScriptMgr.CheckArgsCount(L, 0);
		GSEKeyConfig.Init();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadConfig(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		GSEKeyConfig.LoadConfig();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SaveConfig(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		GSEKeyConfig.SaveConfig();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetInt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// Lua numbers are doubles, and the cast truncates toward zero, so 3.9 becomes 3 and -3.9
		// becomes -3.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = GSEKeyConfig.GetInt(arg0,arg1);
		// The int goes back as the single Lua return value, which is why the method returns 1.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetInt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		GSEKeyConfig.SetInt(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Cached Type that GetClassType pushes.
	/// </summary>
	static Type classType = typeof(GSEKeyConfig);
}
