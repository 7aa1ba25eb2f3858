/*
 * Exposes System.Collections.IEnumerator to Lua so scripts can step through a .NET enumerator:
 * MoveNext advances and reports whether a value exists, Current reads that value, and Reset
 * rewinds. It registers with no base type. New raises a Lua error, because an interface has no
 * constructor.
 */
using System;
using LuaInterface;

public class IEnumeratorWrap
{
	static Type classType = typeof(System.Collections.IEnumerator);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("MoveNext", MoveNext),
			new LuaMethod("Reset", Reset),
			new LuaMethod("New", _CreateIEnumerator),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("Current", get_Current, null),
		};

		LuaScriptMgr.RegisterLib(L, "System.Collections.IEnumerator", typeof(System.Collections.IEnumerator), regs, fields, null);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateIEnumerator(IntPtr L)
	{
		LuaDLL.luaL_error(L, "IEnumerator class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Current(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Collections.IEnumerator obj = (System.Collections.IEnumerator)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Current");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Current on a nil value");
			}
		}

		// Current is pushed as a general object. Under the IEnumerator contract, read it only
		// after MoveNext has returned true.
		LuaScriptMgr.Push(L, obj.Current);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveNext(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Self is fetched with GetNetObjectSelf, the non-Unity form, because enumerators are plain
		// .NET objects.
		System.Collections.IEnumerator obj = (System.Collections.IEnumerator)LuaScriptMgr.GetNetObjectSelf(L, 1, "IEnumerator");
		bool o = obj.MoveNext();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Collections.IEnumerator obj = (System.Collections.IEnumerator)LuaScriptMgr.GetNetObjectSelf(L, 1, "IEnumerator");
		obj.Reset();
		return 0;
	}
}
