/*
 * Exposes DeemoDelay to Lua with a zero-argument constructor, GetClassType, an __eq that compares
 * Unity objects and one read-write float field, delayTime. Register names
 * UnityEngine.MonoBehaviour as the parent type. The delayTime getter and setter both find the
 * object at stack index 1 and report an error naming the field when it is missing. The setter
 * takes the new value from index 3.
 */
using System;
using LuaInterface;

public class DeemoDelayWrap
{
	static Type classType = typeof(DeemoDelay);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateDeemoDelay),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("delayTime", get_delayTime, set_delayTime),
		};

		LuaScriptMgr.RegisterLib(L, "DeemoDelay", typeof(DeemoDelay), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateDeemoDelay(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		DeemoDelay obj = new DeemoDelay();
		LuaScriptMgr.Push(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_delayTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// A non-null value of another type makes this explicit cast throw InvalidCastException.
		DeemoDelay obj = (DeemoDelay)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name delayTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index delayTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.delayTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_delayTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DeemoDelay obj = (DeemoDelay)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name delayTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index delayTime on a nil value");
			}
		}

		// Index 3 holds the value from a Lua assignment such as d.delayTime = 0.5, narrowed from
		// the Lua number to float.
		obj.delayTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// as yields null for values that are not Unity objects, and Unity's == overload treats
		// destroyed objects as null.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
