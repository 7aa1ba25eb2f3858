/*
 * Exposes Unity's PlayableDirector to Lua scripts through the LuaInterface binding layer. Register
 * passes two tables to LuaScriptMgr.RegisterLib and names Behaviour as the base type: funcs maps
 * Lua method names to static callbacks, and fields maps property names to getter and setter
 * callbacks. Each callback receives the Lua state pointer and reads its arguments from the Lua
 * stack by position. It then calls the matching PlayableDirector member, pushes any results, and
 * returns how many values it pushed. Method callbacks take the director from slot 1 through
 * GetUnityObjectSelf, while property callbacks fetch it with GetLuaObject and raise their own
 * error messages when it is missing.
 */
using System;
using LuaInterface;
using UnityEngine;


public class UnityEngine_Playables_PlayableDirectorWrap
{
	/// <summary>
	/// Lua-visible method names and the callbacks behind them. The "New" entry points at the
	/// constructor callback, and "__eq", Lua's equality metamethod name, points at Lua_Eq.
	/// </summary>
	static LuaMethod[] funcs = new LuaMethod[]
	{
		new LuaMethod("SetReferenceValue", SetReferenceValue),
		new LuaMethod("GetReferenceValue", GetReferenceValue),
		new LuaMethod("SetGenericBinding", SetGenericBinding),
		new LuaMethod("GetGenericBinding", GetGenericBinding),
		new LuaMethod("DeferredEvaluate", DeferredEvaluate),
		new LuaMethod("Play", Play),
		new LuaMethod("Evaluate", Evaluate),
		new LuaMethod("Stop", Stop),
		new LuaMethod("Pause", Pause),
		new LuaMethod("Resume", Resume),
		new LuaMethod("RebuildGraph", RebuildGraph),
		new LuaMethod("ClearReferenceValue", ClearReferenceValue),
		new LuaMethod("New", _CreateUnityEngine_Playables_PlayableDirector),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// Property table pairing each name with a getter and a setter. A null setter, as for state,
	/// playableGraph and duration, leaves that name with no write callback.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("state", get_state, null),
		new LuaField("extrapolationMode", get_extrapolationMode, set_extrapolationMode),
		new LuaField("playableAsset", get_playableAsset, set_playableAsset),
		new LuaField("playableGraph", get_playableGraph, null),
		new LuaField("playOnAwake", get_playOnAwake, set_playOnAwake),
		new LuaField("timeUpdateMode", get_timeUpdateMode, set_timeUpdateMode),
		new LuaField("time", get_time, set_time),
		new LuaField("initialTime", get_initialTime, set_initialTime),
		new LuaField("duration", get_duration, null),
	};

	/// <summary>
	/// Must be run against a Lua state before scripts can reach
	/// UnityEngine.Playables.PlayableDirector. The funcs and fields arrays are static, so every
	/// call hands over the same tables.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Playables.PlayableDirector", typeof(UnityEngine.Playables.PlayableDirector), funcs, fields, typeof(UnityEngine.Behaviour));
	}

	/// <summary>
	/// Backs Lua's New and accepts only a call with no arguments; any other count falls through to
	/// the Lua error below. The new object is pushed as UnityEngine.Object so the Unity-object
	/// overload of Push is chosen, and 1 is returned for that single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_Playables_PlayableDirector(IntPtr L)
	{
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			UnityEngine.Playables.PlayableDirector obj = new UnityEngine.Playables.PlayableDirector();
			LuaScriptMgr.Push(L, (UnityEngine.Object)obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Playables.PlayableDirector.New");
		return 0;
	}

	/// <summary>
	/// Pushes the Type held in classType, giving Lua code the System.Type for PlayableDirector;
	/// returns 1 for that one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter for the read-only state property. Slot 1 holds the receiver, and the boxed enum is
	/// pushed as Enum so the enum overload of Push is used.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_state(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Playables.PlayableDirector obj = (UnityEngine.Playables.PlayableDirector)o;

		// This null check opens every property callback in the class. The message depends on what
		// Lua passed in slot 1: a table gets the "unknown member name" text, and any other value,
		// such as nil, gets the "attempt to index" text.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				// luaL_error raises a Lua error carrying this message back to the calling script.
				LuaDLL.luaL_error(L, "unknown member name state");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index state on a nil value");
			}
		}

		LuaScriptMgr.Push(L, (Enum)obj.state);
		return 1;
	}

	/// <summary>
	/// Same pattern as get_state. extrapolationMode is a DirectorWrapMode enum and is boxed as Enum
	/// for the push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_extrapolationMode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Playables.PlayableDirector obj = (UnityEngine.Playables.PlayableDirector)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name extrapolationMode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index extrapolationMode on a nil value");
			}
		}

		LuaScriptMgr.Push(L, (Enum)obj.extrapolationMode);
		return 1;
	}

	/// <summary>
	/// The asset is cast to UnityEngine.Object so the Unity-object overload of Push is selected
	/// rather than the general object one.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_playableAsset(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Playables.PlayableDirector obj = (UnityEngine.Playables.PlayableDirector)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name playableAsset");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index playableAsset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, (UnityEngine.Object)obj.playableAsset);
		return 1;
	}

	/// <summary>
	/// playableGraph is a struct, so it goes through PushValue instead of the object Push
	/// overloads. The fields table gives it no setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_playableGraph(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Playables.PlayableDirector obj = (UnityEngine.Playables.PlayableDirector)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name playableGraph");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index playableGraph on a nil value");
			}
		}

		LuaScriptMgr.PushValue(L, obj.playableGraph);
		return 1;
	}

	/// <summary>
	/// Pushes the playOnAwake flag as a Lua boolean after the usual receiver check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_playOnAwake(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Playables.PlayableDirector obj = (UnityEngine.Playables.PlayableDirector)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name playOnAwake");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index playOnAwake on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.playOnAwake);
		return 1;
	}

	/// <summary>
	/// timeUpdateMode is a DirectorUpdateMode enum, boxed as Enum for the push like the other enum
	/// getters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_timeUpdateMode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Playables.PlayableDirector obj = (UnityEngine.Playables.PlayableDirector)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name timeUpdateMode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index timeUpdateMode on a nil value");
			}
		}

		LuaScriptMgr.Push(L, (Enum)obj.timeUpdateMode);
		return 1;
	}

	/// <summary>
	/// Pushes the current playback time, a double, as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_time(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Playables.PlayableDirector obj = (UnityEngine.Playables.PlayableDirector)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name time");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index time on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.time);
		return 1;
	}

	/// <summary>
	/// Pushes initialTime, a double, as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_initialTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Playables.PlayableDirector obj = (UnityEngine.Playables.PlayableDirector)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name initialTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index initialTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.initialTime);
		return 1;
	}

	/// <summary>
	/// Read-only in Lua because the fields entry for duration has a null setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_duration(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Playables.PlayableDirector obj = (UnityEngine.Playables.PlayableDirector)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name duration");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index duration on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.duration);
		return 1;
	}

	/// <summary>
	/// Setters check the receiver the same way as the getters, then read the new value from slot 3
	/// and leave slot 2 unread. They return 0 because nothing is pushed back. Here the value comes
	/// out of GetNetObject as a boxed DirectorWrapMode and is unboxed by the cast.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_extrapolationMode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Playables.PlayableDirector obj = (UnityEngine.Playables.PlayableDirector)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name extrapolationMode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index extrapolationMode on a nil value");
			}
		}

		obj.extrapolationMode = (UnityEngine.Playables.DirectorWrapMode)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Playables.DirectorWrapMode));
		return 0;
	}

	/// <summary>
	/// The new asset is fetched from slot 3 with GetUnityObject, typed as PlayableAsset.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_playableAsset(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Playables.PlayableDirector obj = (UnityEngine.Playables.PlayableDirector)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name playableAsset");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index playableAsset on a nil value");
			}
		}

		obj.playableAsset = (UnityEngine.Playables.PlayableAsset)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Playables.PlayableAsset));
		return 0;
	}

	/// <summary>
	/// Reads slot 3 as a Lua boolean for playOnAwake.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_playOnAwake(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Playables.PlayableDirector obj = (UnityEngine.Playables.PlayableDirector)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name playOnAwake");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index playOnAwake on a nil value");
			}
		}

		obj.playOnAwake = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Slot 3 is fetched as a boxed DirectorUpdateMode and unboxed into timeUpdateMode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_timeUpdateMode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Playables.PlayableDirector obj = (UnityEngine.Playables.PlayableDirector)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name timeUpdateMode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index timeUpdateMode on a nil value");
			}
		}

		obj.timeUpdateMode = (UnityEngine.Playables.DirectorUpdateMode)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Playables.DirectorUpdateMode));
		return 0;
	}

	/// <summary>
	/// GetNumber reads slot 3 and the result is cast to double before it is assigned to time.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_time(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Playables.PlayableDirector obj = (UnityEngine.Playables.PlayableDirector)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name time");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index time on a nil value");
			}
		}

		obj.time = (double)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Same as set_time, but writes initialTime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_initialTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Playables.PlayableDirector obj = (UnityEngine.Playables.PlayableDirector)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name initialTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index initialTime on a nil value");
			}
		}

		obj.initialTime = (double)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// The count of 3 covers the receiver plus two arguments. For example,
	/// director:SetReferenceValue(name, obj) puts director in slot 1 because Lua's colon call
	/// passes self first. The PropertyName comes from slot 2 as a boxed struct, and the object to
	/// store comes from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetReferenceValue(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.Playables.PlayableDirector obj = (UnityEngine.Playables.PlayableDirector)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.Playables.PlayableDirector");
		UnityEngine.PropertyName arg0 = (UnityEngine.PropertyName)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.PropertyName));
		UnityEngine.Object arg1 = (UnityEngine.Object)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Object));
		obj.SetReferenceValue(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Returns two values to Lua in push order: first the object that GetReferenceValue finds for
	/// the PropertyName in slot 2, then its bool out flag. A script therefore writes local obj, ok
	/// = director:GetReferenceValue(name).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetReferenceValue(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.Playables.PlayableDirector obj = (UnityEngine.Playables.PlayableDirector)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.Playables.PlayableDirector");
		UnityEngine.PropertyName arg0 = (UnityEngine.PropertyName)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.PropertyName));
		bool arg1;
		UnityEngine.Object o = obj.GetReferenceValue(arg0, out arg1);
		LuaScriptMgr.Push(L, o);
		LuaScriptMgr.Push(L, arg1);
		return 2;
	}

	/// <summary>
	/// Slot 2 is the key object and slot 3 the object bound to it. Both are read as plain
	/// UnityEngine.Object, so the type of either is not narrowed here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGenericBinding(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.Playables.PlayableDirector obj = (UnityEngine.Playables.PlayableDirector)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.Playables.PlayableDirector");
		UnityEngine.Object arg0 = (UnityEngine.Object)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Object));
		UnityEngine.Object arg1 = (UnityEngine.Object)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Object));
		obj.SetGenericBinding(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Receiver plus one key, hence the count of 2. The bound object is the single pushed result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGenericBinding(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Playables.PlayableDirector obj = (UnityEngine.Playables.PlayableDirector)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.Playables.PlayableDirector");
		UnityEngine.Object arg0 = (UnityEngine.Object)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Object));
		UnityEngine.Object o = obj.GetGenericBinding(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Expects only the receiver, so the argument count must be exactly 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DeferredEvaluate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Playables.PlayableDirector obj = (UnityEngine.Playables.PlayableDirector)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.Playables.PlayableDirector");
		obj.DeferredEvaluate();
		return 0;
	}

	/// <summary>
	/// Picks the Play overload by the number of stack values, receiver included. For example,
	/// director:Play() gives 1 and calls Play(), director:Play(asset) gives 2 and calls
	/// Play(asset), and director:Play(asset, mode) gives 3 and also passes the DirectorWrapMode
	/// read from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Play(IntPtr L)
	{
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 1)
		{
			UnityEngine.Playables.PlayableDirector obj = (UnityEngine.Playables.PlayableDirector)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.Playables.PlayableDirector");
			obj.Play();
			return 0;
		}
		else if (count == 2)
		{
			UnityEngine.Playables.PlayableDirector obj = (UnityEngine.Playables.PlayableDirector)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.Playables.PlayableDirector");
			UnityEngine.Playables.PlayableAsset arg0 = (UnityEngine.Playables.PlayableAsset)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Playables.PlayableAsset));
			obj.Play(arg0);
			return 0;
		}
		else if (count == 3)
		{
			UnityEngine.Playables.PlayableDirector obj = (UnityEngine.Playables.PlayableDirector)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.Playables.PlayableDirector");
			UnityEngine.Playables.PlayableAsset arg0 = (UnityEngine.Playables.PlayableAsset)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Playables.PlayableAsset));
			UnityEngine.Playables.DirectorWrapMode arg1 = (UnityEngine.Playables.DirectorWrapMode)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Playables.DirectorWrapMode));
			obj.Play(arg0, arg1);
			return 0;
		}

		// Reached for a count of 0 or of more than 3.
		LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Playables.PlayableDirector.Play");
		return 0;
	}

	/// <summary>
	/// Takes only the receiver and calls Evaluate directly on it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Evaluate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Playables.PlayableDirector obj = (UnityEngine.Playables.PlayableDirector)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.Playables.PlayableDirector");
		obj.Evaluate();
		return 0;
	}

	/// <summary>
	/// Stop takes no arguments beyond the receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Stop(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Playables.PlayableDirector obj = (UnityEngine.Playables.PlayableDirector)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.Playables.PlayableDirector");
		obj.Stop();
		return 0;
	}

	/// <summary>
	/// Pause takes no arguments beyond the receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Pause(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Playables.PlayableDirector obj = (UnityEngine.Playables.PlayableDirector)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.Playables.PlayableDirector");
		obj.Pause();
		return 0;
	}

	/// <summary>
	/// Resume takes no arguments beyond the receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Resume(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Playables.PlayableDirector obj = (UnityEngine.Playables.PlayableDirector)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.Playables.PlayableDirector");
		obj.Resume();
		return 0;
	}

	/// <summary>
	/// RebuildGraph takes no arguments beyond the receiver.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RebuildGraph(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Playables.PlayableDirector obj = (UnityEngine.Playables.PlayableDirector)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.Playables.PlayableDirector");
		obj.RebuildGraph();
		return 0;
	}

	/// <summary>
	/// Receiver plus the PropertyName in slot 2, read as a boxed struct, whose stored reference is
	/// cleared.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearReferenceValue(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Playables.PlayableDirector obj = (UnityEngine.Playables.PlayableDirector)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UnityEngine.Playables.PlayableDirector");
		UnityEngine.PropertyName arg0 = (UnityEngine.PropertyName)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.PropertyName));
		obj.ClearReferenceValue(arg0);
		return 0;
	}

	/// <summary>
	/// Both operands go through "as UnityEngine.Object", so any value that is not a Unity object
	/// becomes null. The comparison then uses UnityEngine.Object's overloaded == operator, under
	/// which a destroyed object equals null. For example, two plain Lua tables both turn into null
	/// and compare as true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// The Type pushed by GetClassType.
	/// </summary>
	static Type classType = typeof(UnityEngine.Playables.PlayableDirector);
}
