/*
 * Lets Lua scripts open and close U1Profile samples under the name U1Profile, with no base type
 * beyond object. Register must run on a Lua state before scripts can call these functions. Each
 * callback returns the number of values it left on the Lua stack.
 */
using System;
using LuaInterface;

public class U1ProfileWrap
{
	static Type classType = typeof(U1Profile);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("BeginSample", BeginSample),
			new LuaMethod("EndSample", EndSample),
			new LuaMethod("New", _CreateU1Profile),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "U1Profile", typeof(U1Profile), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateU1Profile(IntPtr L)
	{
		// U1Profile is a static class, so New called from Lua raises an error instead of building
		// an instance.
		LuaDLL.luaL_error(L, "U1Profile class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BeginSample(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Exactly one argument is accepted, and the sample name is read as a string from stack
		// slot 1.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		U1Profile.BeginSample(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EndSample(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		U1Profile.EndSample();
		return 0;
	}
}
