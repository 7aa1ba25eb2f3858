/*
 * Exposes System.Delegate to Lua as the library "System.Delegate", registered under object.
 * Register hands LuaScriptMgr.RegisterLib one table of method callbacks and one table of
 * getter-only fields. Each callback reads its arguments from the Lua stack L, calls the .NET
 * member, pushes the result and returns how many values it pushed. New has no constructor behind
 * it and only raises a Lua error.
 */
using System;
using LuaInterface;

public class DelegateWrap
{
	/// <summary>
	/// Pushed by GetClassType so Lua can get the System.Type object itself.
	/// </summary>
	static Type classType = typeof(System.Delegate);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Clone", Clone),
			new LuaMethod("DynamicInvoke", DynamicInvoke),
			new LuaMethod("New", _CreateDelegate),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Both fields pass null as their setter, so Target and HasSingleTarget are read-only from
		// Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Target", get_Target, null),
			new LuaField("HasSingleTarget", get_HasSingleTarget, null),
		};

		LuaScriptMgr.RegisterLib(L, "System.Delegate", typeof(System.Delegate), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateDelegate(IntPtr L)
	{
		LuaDLL.luaL_error(L, "Delegate class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Target(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Delegate obj = (System.Delegate)o;

		// When slot 1 holds no delegate, the message tells an unknown member on a table apart from
		// indexing a nil value.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Target");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Target on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Target);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasSingleTarget(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		System.Delegate obj = (System.Delegate)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasSingleTarget");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasSingleTarget on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasSingleTarget);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clone(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Delegate obj = (System.Delegate)LuaScriptMgr.GetNetObjectSelf(L, 1, "Delegate");
		object o = obj.Clone();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DynamicInvoke(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Slot 1 must be a delegate, and every value from slot 2 to the top becomes one element of
		// the argument array. For example, a call with three values passes two arguments.
		if (count >= 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(System.Delegate)))
		{
			System.Delegate obj = (System.Delegate)LuaScriptMgr.GetNetObjectSelf(L, 1, "Delegate");
			object[] arg0 = LuaScriptMgr.GetParamsObject(L, 2, count - 1);
			object o = obj.DynamicInvoke(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Delegate.DynamicInvoke");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Delegate arg0 = (System.Delegate)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Delegate));
		System.Delegate arg1 = (System.Delegate)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Delegate));
		// Delegate's == operator compares by target and method, so two separately made delegates
		// for the same method and target compare equal in Lua.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
