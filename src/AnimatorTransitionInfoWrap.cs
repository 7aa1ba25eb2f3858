/*
 * Exposes UnityEngine.AnimatorTransitionInfo to Lua as a value type with a no-argument
 * constructor, GetClassType and three read-only fields. Register lists the callbacks once, and
 * each getter later reads the struct at stack slot 1, pushes one property value and returns 1.
 * Getters raise a Lua error instead of reading when no object is found at that slot.
 */
using System;
using LuaInterface;

public class AnimatorTransitionInfoWrap
{
	static Type classType = typeof(UnityEngine.AnimatorTransitionInfo);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateAnimatorTransitionInfo),
			new LuaMethod("GetClassType", GetClassType),
		};

		// All three setters are null, so Lua code can read these values but has no callback for
		// writing them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("fullPathHash", get_fullPathHash, null),
			new LuaField("nameHash", get_nameHash, null),
			new LuaField("normalizedTime", get_normalizedTime, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.AnimatorTransitionInfo", typeof(UnityEngine.AnimatorTransitionInfo), regs, fields, null);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAnimatorTransitionInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// The default struct has all fields zero and is pushed by value through PushValue,
		// matching the state-info wrapper.
		UnityEngine.AnimatorTransitionInfo obj = new UnityEngine.AnimatorTransitionInfo();
		LuaScriptMgr.PushValue(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fullPathHash(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		// A table at slot 1 with no object behind it is reported as an unknown member, while nil
		// or any other non-table value is reported as an index on nil.
		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fullPathHash");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fullPathHash on a nil value");
			}
		}

		// luaL_error raises a Lua error, so the cast runs only when an object was found.
		UnityEngine.AnimatorTransitionInfo obj = (UnityEngine.AnimatorTransitionInfo)o;
		LuaScriptMgr.Push(L, obj.fullPathHash);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_nameHash(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name nameHash");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index nameHash on a nil value");
			}
		}

		UnityEngine.AnimatorTransitionInfo obj = (UnityEngine.AnimatorTransitionInfo)o;
		LuaScriptMgr.Push(L, obj.nameHash);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_normalizedTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name normalizedTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index normalizedTime on a nil value");
			}
		}

		UnityEngine.AnimatorTransitionInfo obj = (UnityEngine.AnimatorTransitionInfo)o;
		LuaScriptMgr.Push(L, obj.normalizedTime);
		return 1;
	}
}
