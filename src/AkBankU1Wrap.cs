/*
 * Binds the AkBankU1 component into Lua under the global name AkBankU1. Register builds tables of
 * method and field callbacks and hands them to LuaScriptMgr.RegisterLib, with AkUnityEventHandler
 * given as the base type. Each callback reads its arguments off the Lua stack, calls the matching
 * AkBankU1 member, and returns how many values it pushed. Instance methods expect the object as
 * argument 1. IsFocus, SetUnloadBanksOK and IsUnLoadBanksOK are static and take no self.
 */
using System;
using LuaInterface;

public class AkBankU1Wrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] array = new LuaMethod[]
		{
			new LuaMethod("HandleEvent", HandleEvent),
			new LuaMethod("UnloadBanks", UnloadBanks),
			new LuaMethod("IsFocus", IsFocus),
			new LuaMethod("SetUnloadBanksOK", SetUnloadBanksOK),
			new LuaMethod("IsUnLoadBanksOK", IsUnLoadBanksOK),
			new LuaMethod("LoadBank", LoadBank),
			new LuaMethod("UnloadBank", UnloadBank),
			new LuaMethod("DumpBanks", DumpBanks),
			new LuaMethod("New", new LuaCSFunction(_CreateAkBankU1)),
			new LuaMethod("GetClassType", (LuaCSFunction)GetClassType),
			new LuaMethod("__eq", (LuaCSFunction)Lua_Eq)
		};
		// loadAsynchronous is exposed as a property, so reading or assigning it from Lua goes
		// through the getter and setter below.
		LuaField[] array2 = new LuaField[]
		{
			new LuaField("loadAsynchronous", (LuaCSFunction)get_loadAsynchronous, (LuaCSFunction)set_loadAsynchronous)
		};
		LuaScriptMgr.RegisterLib(L, "AkBankU1", typeof(AkBankU1), array, array2, typeof(AkUnityEventHandler));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateAkBankU1(IntPtr L)
	{
		// Calling New from a script always raises a Lua error, so scripts only get instances that
		// C# pushes to them.
		LuaDLL.luaL_error(L, "AkBankU1 class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_loadAsynchronous(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		AkBankU1 akBankU = (AkBankU1)luaObject;
		// If argument 1 is not an AkBankU1, the error text depends on what it was: a table reports
		// an unknown member, anything else reports indexing nil. luaL_error does not return
		// normally, so the push below only runs with a real instance.
		if (akBankU == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name loadAsynchronous");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index loadAsynchronous on a nil value");
			}
		}
		LuaScriptMgr.Push(L, akBankU.loadAsynchronous);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_loadAsynchronous(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		AkBankU1 akBankU = (AkBankU1)luaObject;
		if (akBankU == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name loadAsynchronous");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index loadAsynchronous on a nil value");
			}
		}
		// The new value is read from index 3 because an assignment passes the object, then the
		// key, then the value.
		akBankU.loadAsynchronous = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int HandleEvent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AkBankU1 akBankU = (AkBankU1)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AkBankU1");
		UnityEngine.GameObject gameObj = (UnityEngine.GameObject)((object)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject)));
		akBankU.HandleEvent(gameObj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnloadBanks(IntPtr L)
	{
		// The UnloadBanks overload is chosen by argument count. With 1 argument, only self is
		// passed. With 2 arguments, the second is a number cast to int, which truncates toward
		// zero, so 1.9 becomes 1. Any other count is an error.
		int num = LuaDLL.lua_gettop_32(L);
		if (num == 1)
		{
			AkBankU1 akBankU = (AkBankU1)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AkBankU1");
			akBankU.UnloadBanks();
			return 0;
		}
		if (num == 2)
		{
			AkBankU1 akBankU2 = (AkBankU1)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AkBankU1");
			int immediately = (int)LuaScriptMgr.GetNumber(L, 2);
			akBankU2.UnloadBanks(immediately);
			return 0;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: AkBankU1.UnloadBanks");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsFocus(IntPtr L)
	{
		// Exactly zero arguments are required, so scripts must call this with a dot. Colon syntax
		// would pass self and make the count 1.
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool b = AkBankU1.IsFocus();
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetUnloadBanksOK(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool ok = LuaScriptMgr.GetBoolean(L, 1);
		AkBankU1.SetUnloadBanksOK(ok);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsUnLoadBanksOK(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool b = AkBankU1.IsUnLoadBanksOK();
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadBank(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		AkBankU1 akBankU = (AkBankU1)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AkBankU1");
		// The type number is truncated to int, and argument 3 is the bank name string.
		int type = (int)LuaScriptMgr.GetNumber(L, 2);
		string luaString = LuaScriptMgr.GetLuaString(L, 3);
		akBankU.LoadBank(type, luaString);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnloadBank(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		AkBankU1 akBankU = (AkBankU1)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AkBankU1");
		int type = (int)LuaScriptMgr.GetNumber(L, 2);
		string luaString = LuaScriptMgr.GetLuaString(L, 3);
		akBankU.UnloadBank(type, luaString);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DumpBanks(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AkBankU1 akBankU = (AkBankU1)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AkBankU1");
		akBankU.DumpBanks();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both sides are compared as UnityEngine.Object, so Unity's overloaded == applies. A
		// destroyed object equals nil, and two values that are not Unity objects both become null
		// and compare equal.
		bool b = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object == LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	/// <summary>
	/// Cached type that GetClassType returns to scripts.
	/// </summary>
	private static Type classType = typeof(AkBankU1);
}
