/*
 * Exposes WELRODEX.CSMultTargetsLogic to Lua. Register binds a constructor, a class-type query and
 * two target getters into a Lua library whose base type is WELRODEX.CSBUCBase. Each callback reads
 * its arguments from the Lua stack and returns the number of values it pushed, as the Lua C API
 * requires. Register has to run before Lua code can call New or either getter.
 */
using System;
using LuaInterface;

public class WELRODEX_CSMultTargetsLogicWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("GetMultTargetsArray", GetMultTargetsArray),
			new LuaMethod("GetMultTargetsIDArray", GetMultTargetsIDArray),
			new LuaMethod("New", _CreateWELRODEX_CSMultTargetsLogic),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "WELRODEX.CSMultTargetsLogic", typeof(WELRODEX.CSMultTargetsLogic), methods, fields, typeof(WELRODEX.CSBUCBase));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateWELRODEX_CSMultTargetsLogic(IntPtr L)
	{
		// New takes no arguments. lua_gettop gives how many values Lua passed, so New() yields 0
		// and pushes one new object. Any argument raises a Lua error through luaL_error, which
		// never returns, so the final return 0 is not reached.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			WELRODEX.CSMultTargetsLogic obj = new WELRODEX.CSMultTargetsLogic();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: WELRODEX.CSMultTargetsLogic.New");
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetMultTargetsArray(IntPtr L)
	{
		// Exactly one value is allowed, the instance itself in slot 1, as when called with colon
		// syntax such as obj:GetMultTargetsArray().
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSMultTargetsLogic obj = (WELRODEX.CSMultTargetsLogic)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSMultTargetsLogic");
		WELRODEX.CSBattleUnit[] o = obj.GetMultTargetsArray();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetMultTargetsIDArray(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSMultTargetsLogic obj = (WELRODEX.CSMultTargetsLogic)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSMultTargetsLogic");
		int[] o = obj.GetMultTargetsIDArray();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	static Type classType = typeof(WELRODEX.CSMultTargetsLogic);

}
