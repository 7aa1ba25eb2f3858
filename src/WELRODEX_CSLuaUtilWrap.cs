/*
 * Exposes WELRODEX.CSLuaUtil to Lua: Register hands LuaScriptMgr.RegisterLib five native callbacks
 * and an empty field list under "WELRODEX.CSLuaUtil". Each callback reads its arguments from the
 * Lua stack, calls the matching C# member and pushes any results. It then returns how many values
 * it pushed.
 */
using System;
using LuaInterface;

public class WELRODEX_CSLuaUtilWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] array = new LuaMethod[]
		{
			new LuaMethod("DetectLeakFullGC", WELRODEX_CSLuaUtilWrap.DetectLeakFullGC),
			new LuaMethod("GetProcessInfo", WELRODEX_CSLuaUtilWrap.GetProcessInfo),
			new LuaMethod("GetFileMD5", WELRODEX_CSLuaUtilWrap.GetFileMD5),
			new LuaMethod("New", WELRODEX_CSLuaUtilWrap._CreateWELRODEX_CSLuaUtil),
			new LuaMethod("GetClassType", WELRODEX_CSLuaUtilWrap.GetClassType),
		};
		LuaField[] array2 = new LuaField[0];
		LuaScriptMgr.RegisterLib(L, "WELRODEX.CSLuaUtil", typeof(WELRODEX.CSLuaUtil), array, array2, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateWELRODEX_CSLuaUtil(IntPtr L)
	{
		int num = LuaDLL.lua_gettop_32(L);
		int result;
		// New takes no arguments; any argument count other than zero raises a Lua error instead of
		// constructing.
		if (num == 0)
		{
			WELRODEX.CSLuaUtil o = new WELRODEX.CSLuaUtil();
			LuaScriptMgr.PushObject(L, o);
			result = 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: WELRODEX.CSLuaUtil.New");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the Type cached in classType, giving Lua one return value.
		LuaScriptMgr.Push(L, WELRODEX_CSLuaUtilWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DetectLeakFullGC(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		WELRODEX.CSLuaUtil.DetectLeakFullGC();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetProcessInfo(IntPtr L)
	{
		// The Lua call must pass exactly four arguments, though none are read; the four out values
		// come back as four separate return values.
		LuaScriptMgr.CheckArgsCount(L, 4);
		double num;
		double num2;
		double num3;
		double num4;
		WELRODEX.CSLuaUtil.GetProcessInfo(out num, out num2, out num3, out num4);
		LuaScriptMgr.Push(L, num);
		LuaScriptMgr.Push(L, num2);
		LuaScriptMgr.Push(L, num3);
		LuaScriptMgr.Push(L, num4);
		return 4;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetFileMD5(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Stack index 1 holds the first Lua argument, the file path.
		string luaString = LuaScriptMgr.GetLuaString(L, 1);
		string value = WELRODEX.CSLuaUtil.GetFileMD5(luaString);
		LuaScriptMgr.Push(L, value);
		return 1;
	}

	private static Type classType = typeof(WELRODEX.CSLuaUtil);
}
