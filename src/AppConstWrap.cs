/*
 * Registers AppConst with Lua under the name "AppConst" with no fields and object as the base
 * type. New builds an empty AppConst and pushes it with PushObject, and GetClassType returns the
 * type.
 */
using System;
using LuaInterface;

public class AppConstWrap
{
	static Type classType = typeof(AppConst);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateAppConst),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "AppConst", typeof(AppConst), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAppConst(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		AppConst obj = new AppConst();
		LuaScriptMgr.PushObject(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
}
