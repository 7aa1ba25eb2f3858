/*
 * Binds the AnimatorClipInfo struct into Lua with read-only clip and weight fields and no base
 * type. New pushes a default value, and each getter unboxes the struct from stack slot 1 only
 * after checking that one is present.
 */
using System;
using LuaInterface;

public class AnimatorClipInfoWrap
{
	static Type classType = typeof(UnityEngine.AnimatorClipInfo);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateAnimatorClipInfo),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("clip", get_clip, null),
			new LuaField("weight", get_weight, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.AnimatorClipInfo", typeof(UnityEngine.AnimatorClipInfo), regs, fields, null);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAnimatorClipInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.AnimatorClipInfo obj = new UnityEngine.AnimatorClipInfo();
		// PushValue is used here because AnimatorClipInfo is a struct.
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
	static int get_clip(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		// The null test comes before the cast because unboxing null to a struct would throw a
		// NullReferenceException instead of raising a Lua error.
		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name clip");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index clip on a nil value");
			}
		}

		UnityEngine.AnimatorClipInfo obj = (UnityEngine.AnimatorClipInfo)o;
		// The clip is read from the unboxed copy, so Lua sees the value as it was when pushed.
		LuaScriptMgr.Push(L, obj.clip);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_weight(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name weight");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index weight on a nil value");
			}
		}

		UnityEngine.AnimatorClipInfo obj = (UnityEngine.AnimatorClipInfo)o;
		// weight is this clip's blend weight within the state the info was taken from, pushed as a
		// float.
		LuaScriptMgr.Push(L, obj.weight);
		return 1;
	}
}
