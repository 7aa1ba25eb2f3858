/*
 * Exposes GSEProfile to Lua as the library "GSEProfile". Register builds the method table and
 * passes it to LuaScriptMgr.RegisterLib, and from then on each Lua call lands in one of the static
 * callbacks below, which read their arguments from the Lua stack and return how many results they
 * pushed.
 */
using System;
using LuaInterface;

public class GSEProfileWrap
{
	public GSEProfileWrap()
	{
	}

	public static void Register(IntPtr L)
	{
		LuaMethod[] array = new LuaMethod[]
		{
			new LuaMethod("ProfileMonoMemAllocBegin", new LuaCSFunction(GSEProfileWrap.ProfileMonoMemAllocBegin)),
			new LuaMethod("ProfileMonoMemAllocEnd", new LuaCSFunction(GSEProfileWrap.ProfileMonoMemAllocEnd)),
			new LuaMethod("ResetMonoMemAllocInfo", new LuaCSFunction(GSEProfileWrap.ResetMonoMemAllocInfo)),
			new LuaMethod("New", new LuaCSFunction(GSEProfileWrap._CreateGSEProfile)),
			new LuaMethod("GetClassType", new LuaCSFunction(GSEProfileWrap.GetClassType))
		};
		// The library exposes no fields to Lua, so this array is empty.
		LuaField[] array2 = new LuaField[0];
		LuaScriptMgr.RegisterLib(L, "GSEProfile", typeof(GSEProfile), array, array2, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateGSEProfile(IntPtr L)
	{
		int num = LuaDLL.lua_gettop_32(L);
		int result;
		// New accepts only a dot call with no arguments. GSEProfile.New() gives a stack top of 0,
		// while GSEProfile:New() passes the library table as an argument, which makes the top 1
		// and sends the call to the error branch.
		if (num == 0)
		{
			GSEProfile o = new GSEProfile();
			LuaScriptMgr.PushObject(L, o);
			result = 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: GSEProfile.New");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, GSEProfileWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ProfileMonoMemAllocBegin(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string comment = LuaScriptMgr.GetLuaString(L, 1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ProfileMonoMemAllocEnd(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResetMonoMemAllocInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		return 0;
	}

	private static Type classType = typeof(GSEProfile);
}
