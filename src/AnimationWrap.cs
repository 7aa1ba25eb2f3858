/*
 * Binds UnityEngine.Animation into Lua with Behaviour as its base. Register lists the methods Lua
 * calls with colon syntax, plus the clip, wrapMode and isPlaying fields. Methods read the
 * Animation from stack slot 1 and their arguments from the following slots. Play, CrossFade and
 * Stop choose a C# overload from how many values are on the stack, and PlayQueued and
 * GetEnumerator push back the objects they get.
 */
using System;
using LuaInterface;

public class AnimationWrap
{
	static Type classType = typeof(UnityEngine.Animation);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("AddClip", AddClip),
			new LuaMethod("Play", Play),
			new LuaMethod("PlayQueued", PlayQueued),
			new LuaMethod("CrossFade", CrossFade),
			new LuaMethod("Stop", Stop),
			new LuaMethod("Sample", Sample),
			new LuaMethod("GetEnumerator", GetEnumerator),
			new LuaMethod("New", _CreateAnimation),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("clip", get_clip, set_clip),
			new LuaField("wrapMode", get_wrapMode, set_wrapMode),
			new LuaField("isPlaying", get_isPlaying, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Animation", typeof(UnityEngine.Animation), regs, fields, typeof(UnityEngine.Behaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAnimation(IntPtr L)
	{
		// New takes no arguments and pushes a freshly constructed Animation.
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.Animation obj = new UnityEngine.Animation();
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
	static int get_clip(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Animation obj = (UnityEngine.Animation)o;

		// The same receiver guard as the other accessors: luaL_error does not return, so obj.clip
		// is only read from a found Animation.
		if (obj == null)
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

		LuaScriptMgr.Push(L, obj.clip);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_clip(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Animation obj = (UnityEngine.Animation)o;

		if (obj == null)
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

		// The assigned clip at slot 3 is read as an AnimationClip and becomes the component's
		// default clip.
		obj.clip = (UnityEngine.AnimationClip)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.AnimationClip));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_wrapMode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Animation obj = (UnityEngine.Animation)o;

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

		LuaScriptMgr.Push(L, obj.wrapMode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_wrapMode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Animation obj = (UnityEngine.Animation)o;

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

		obj.wrapMode = (UnityEngine.WrapMode)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.WrapMode));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isPlaying(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Animation obj = (UnityEngine.Animation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isPlaying");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isPlaying on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.isPlaying);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddClip(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		// AddClip needs exactly self, clip and name; for example anim:AddClip(clip, "run") puts
		// self at slot 1, the clip at 2 and the name at 3.
		UnityEngine.Animation obj = (UnityEngine.Animation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Animation");
		UnityEngine.AnimationClip arg0 = (UnityEngine.AnimationClip)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.AnimationClip));
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.AddClip(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Play(IntPtr L)
	{
		// lua_gettop counts self too, so anim:Play() gives 1 and plays the default clip, while
		// anim:Play("run") gives 2 and plays that named clip; the boolean result goes back to Lua.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			UnityEngine.Animation obj = (UnityEngine.Animation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Animation");
			bool o = obj.Play();
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 2)
		{
			UnityEngine.Animation obj = (UnityEngine.Animation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Animation");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			bool o = obj.Play(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		// Any other count, such as three values, ends here in a Lua error, and the return 0 is not
		// reached.
		LuaDLL.luaL_error(L, "invalid arguments to method: Animation.Play");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayQueued(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Animation obj = (UnityEngine.Animation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Animation");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// PlayQueued queues the named clip to start after the ones already playing and returns the
		// new AnimationState, which is pushed as a plain object.
		UnityEngine.AnimationState o = obj.PlayQueued(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CrossFade(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// With two values CrossFade uses Unity's default fade length; with three, the third value
		// is the fade length in seconds, narrowed to float.
		if (count == 2)
		{
			UnityEngine.Animation obj = (UnityEngine.Animation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Animation");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			obj.CrossFade(arg0);
			return 0;
		}

		if (count == 3)
		{
			UnityEngine.Animation obj = (UnityEngine.Animation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Animation");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
			obj.CrossFade(arg0, arg1);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Animation.CrossFade");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Stop(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// With self alone Stop stops every animation on the component; with a name it stops only
		// that clip.
		if (count == 1)
		{
			UnityEngine.Animation obj = (UnityEngine.Animation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Animation");
			obj.Stop();
			return 0;
		}

		if (count == 2)
		{
			UnityEngine.Animation obj = (UnityEngine.Animation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Animation");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			obj.Stop(arg0);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Animation.Stop");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Sample(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Animation obj = (UnityEngine.Animation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Animation");
		// Sample evaluates the animation at its current state once, without advancing time.
		obj.Sample();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnumerator(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Animation obj = (UnityEngine.Animation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Animation");
		// The enumerator walks the AnimationState entries of this Animation and reaches Lua as an
		// object.
		System.Collections.IEnumerator o = obj.GetEnumerator();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// As in the clip binding, values that are not Unity objects become null, and Unity's ==
		// counts a destroyed object as null.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
