/*
 * Exposes UnityEngine.AnimatorStateInfo to Lua under the name "UnityEngine.AnimatorStateInfo".
 * Register hands RegisterLib a table of callable methods and a table of fields, and each static
 * callback then runs when a script calls or indexes that type. Every callback reads its arguments
 * from the Lua stack behind L, pushes its results there and returns how many it pushed. The field
 * getters expect the wrapped struct at stack slot 1 and raise a Lua error when no object is found
 * there. MonoPInvokeCallback marks each callback so it can be passed to native Lua code on
 * ahead-of-time compiled platforms.
 */
using System;
using LuaInterface;

public class AnimatorStateInfoWrap
{
	static Type classType = typeof(UnityEngine.AnimatorStateInfo);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("IsName", IsName),
			new LuaMethod("New", _CreateAnimatorStateInfo),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each field pairs a getter with a null setter, so no write callback is registered and
		// scripts can only read these four values.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("fullPathHash", get_fullPathHash, null),
			new LuaField("shortNameHash", get_shortNameHash, null),
			new LuaField("normalizedTime", get_normalizedTime, null),
			new LuaField("length", get_length, null),
		};

		// Null is passed as the base type, unlike the class wrappers in this document, which name
		// a parent type.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.AnimatorStateInfo", typeof(UnityEngine.AnimatorStateInfo), regs, fields, null);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAnimatorStateInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// The struct's default value has every field zero, so a fresh instance reports zero
		// hashes, time and length.
		UnityEngine.AnimatorStateInfo obj = new UnityEngine.AnimatorStateInfo();
		// As a value type, the struct goes through PushValue rather than the Push used for class
		// instances.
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

		// A null here covers two cases, told apart by the Lua type at slot 1: a table reports an
		// unknown member, and anything else, such as nil, reports an attempt to index nil.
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

		// luaL_error raises a Lua error, so this cast is reached only when an object was found at
		// slot 1.
		UnityEngine.AnimatorStateInfo obj = (UnityEngine.AnimatorStateInfo)o;
		LuaScriptMgr.Push(L, obj.fullPathHash);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_shortNameHash(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name shortNameHash");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index shortNameHash on a nil value");
			}
		}

		UnityEngine.AnimatorStateInfo obj = (UnityEngine.AnimatorStateInfo)o;
		LuaScriptMgr.Push(L, obj.shortNameHash);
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

		UnityEngine.AnimatorStateInfo obj = (UnityEngine.AnimatorStateInfo)o;
		LuaScriptMgr.Push(L, obj.normalizedTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_length(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name length");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index length on a nil value");
			}
		}

		UnityEngine.AnimatorStateInfo obj = (UnityEngine.AnimatorStateInfo)o;
		LuaScriptMgr.Push(L, obj.length);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsName(IntPtr L)
	{
		// With a colon call such as info:IsName("Idle"), the struct sits at slot 1 and the name at
		// slot 2, which is why exactly two arguments are required.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.AnimatorStateInfo obj = (UnityEngine.AnimatorStateInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "AnimatorStateInfo");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		bool o = obj.IsName(arg0);
		// obj is an unboxed copy of the struct, and this call hands that copy back for slot 1
		// before the boolean result is pushed.
		LuaScriptMgr.SetValueObject(L, 1, obj);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
