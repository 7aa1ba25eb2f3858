/*
 * Binds UnityEngine.AnimationState into Lua as a library with nine fields and no usable
 * constructor. Register maps each field to a getter and, for seven of them, a setter. Every
 * accessor reads the state from stack slot 1, raises a Lua error when none is found, and then
 * pushes or assigns one property. States reach Lua from C# calls such as Animation.PlayQueued,
 * whose binding pushes the state it returns.
 */
using System;
using LuaInterface;

public class AnimationStateWrap
{
	static Type classType = typeof(UnityEngine.AnimationState);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateAnimationState),
			new LuaMethod("GetClassType", GetClassType),
		};

		// clip and length pass null as their setter, so Lua can read them but not assign them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("clip", get_clip, null),
			new LuaField("name", get_name, set_name),
			new LuaField("length", get_length, null),
			new LuaField("wrapMode", get_wrapMode, set_wrapMode),
			new LuaField("weight", get_weight, set_weight),
			new LuaField("speed", get_speed, set_speed),
			new LuaField("enabled", get_enabled, set_enabled),
			new LuaField("time", get_time, set_time),
			new LuaField("normalizedTime", get_normalizedTime, set_normalizedTime),
		};

		// The base type is object, while the clip and animation bindings chain to Unity base
		// classes.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.AnimationState", typeof(UnityEngine.AnimationState), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAnimationState(IntPtr L)
	{
		// Every Lua call to AnimationState.New ends in this error; luaL_error does not return, so
		// the return 0 below is never reached.
		LuaDLL.luaL_error(L, "AnimationState class does not have a constructor function");
		return 0;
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
		UnityEngine.AnimationState obj = (UnityEngine.AnimationState)o;

		// Each accessor in this class repeats this guard: a missing receiver raises a Lua error,
		// which does not return, so obj is dereferenced only when a state was found.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// Indexing a Lua table that lacks the field reports an unknown member; any other
			// receiver reports indexing a nil value.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name clip");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index clip on a nil value");
			}
		}

		// The clip is read from the state and pushed as a Unity object; there is no way to replace
		// it from Lua.
		LuaScriptMgr.Push(L, obj.clip);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_name(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.AnimationState obj = (UnityEngine.AnimationState)o;

		// The same receiver check as in get_clip, with the field name in the message set to name.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name name");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index name on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.name);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_name(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.AnimationState obj = (UnityEngine.AnimationState)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name name");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index name on a nil value");
			}
		}

		// The new name comes from slot 3, where a field write puts the assigned value, read as a
		// Lua string.
		obj.name = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_length(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.AnimationState obj = (UnityEngine.AnimationState)o;

		if (obj == null)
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

		// length is pushed as Unity reports it for this state, a float in seconds, and has no
		// setter.
		LuaScriptMgr.Push(L, obj.length);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_wrapMode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.AnimationState obj = (UnityEngine.AnimationState)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name wrapMode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index wrapMode on a nil value");
			}
		}

		// wrapMode goes to Lua as the enum value the state holds.
		LuaScriptMgr.Push(L, obj.wrapMode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_wrapMode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.AnimationState obj = (UnityEngine.AnimationState)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name wrapMode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index wrapMode on a nil value");
			}
		}

		// The value at slot 3 is fetched as a WrapMode object and unboxed by the cast, matching
		// how the clip and animation bindings set the same field.
		obj.wrapMode = (UnityEngine.WrapMode)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.WrapMode));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_weight(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.AnimationState obj = (UnityEngine.AnimationState)o;

		if (obj == null)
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

		// weight is the blend weight Unity uses when mixing this state with the others.
		LuaScriptMgr.Push(L, obj.weight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_weight(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.AnimationState obj = (UnityEngine.AnimationState)o;

		if (obj == null)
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

		// Lua numbers are doubles, so the assigned weight is narrowed to float before it reaches
		// the state.
		obj.weight = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_speed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.AnimationState obj = (UnityEngine.AnimationState)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name speed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index speed on a nil value");
			}
		}

		// speed multiplies the playback rate, so 1 is normal speed and 2 plays twice as fast.
		LuaScriptMgr.Push(L, obj.speed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_speed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.AnimationState obj = (UnityEngine.AnimationState)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name speed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index speed on a nil value");
			}
		}

		// The assigned speed is read from slot 3 and narrowed to float in the same way; a negative
		// value plays the clip backwards.
		obj.speed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enabled(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.AnimationState obj = (UnityEngine.AnimationState)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name enabled");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index enabled on a nil value");
			}
		}

		// enabled tells whether this state is currently being evaluated by the animation.
		LuaScriptMgr.Push(L, obj.enabled);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enabled(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.AnimationState obj = (UnityEngine.AnimationState)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name enabled");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index enabled on a nil value");
			}
		}

		// GetBoolean reads slot 3 as the new enabled flag.
		obj.enabled = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_time(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.AnimationState obj = (UnityEngine.AnimationState)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name time");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index time on a nil value");
			}
		}

		// time is the playback position of this state in seconds.
		LuaScriptMgr.Push(L, obj.time);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_time(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.AnimationState obj = (UnityEngine.AnimationState)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name time");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index time on a nil value");
			}
		}

		// Writing time moves playback to that position in seconds, narrowed to float; for a
		// 2-second clip, 1.5 puts it three quarters of the way through.
		obj.time = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_normalizedTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.AnimationState obj = (UnityEngine.AnimationState)o;

		if (obj == null)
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

		// normalizedTime is the position as a fraction of the clip, where 1 marks the end of one
		// pass.
		LuaScriptMgr.Push(L, obj.normalizedTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_normalizedTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.AnimationState obj = (UnityEngine.AnimationState)o;

		if (obj == null)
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

		// Setting normalizedTime moves playback by fraction; for a 2-second clip, 0.5 puts it at 1
		// second.
		obj.normalizedTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
