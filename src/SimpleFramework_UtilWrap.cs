/*
 * Exposes SimpleFramework.Util to Lua as a read-only DataPath field plus GetClassType. New is
 * registered but only raises a Lua error, since Util is a static class with no instance to create.
 */
using System;
using LuaInterface;

public class SimpleFramework_UtilWrap
{
	static Type classType = typeof(SimpleFramework.Util);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateUtil),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("DataPath", get_DataPath, null),
		};

		LuaScriptMgr.RegisterLib(L, "SimpleFramework.Util", typeof(SimpleFramework.Util), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUtil(IntPtr L)
	{
		LuaDLL.luaL_error(L, "Util class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DataPath(IntPtr L)
	{
		LuaScriptMgr.Push(L, SimpleFramework.Util.DataPath);
		return 1;
	}
}
