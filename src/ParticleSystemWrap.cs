/*
 * Exposes UnityEngine.ParticleSystem to Lua, registered with Component as its parent, with four
 * control methods and sixteen properties. Every property callback repeats one shape. It takes slot
 * 1 as the ParticleSystem and reports a Lua error if that is null or destroyed, then reads or
 * writes a single Unity property. Setters read the assigned value from slot 3 and convert it to
 * the property's type. Numbers from GetNumber are cast to float, int or uint, the one enum comes
 * through GetNetObject, the color through GetColor and the bool through GetBoolean. emission,
 * isPlaying and isStopped are registered with a null setter.
 */
using System;
using LuaInterface;

public class ParticleSystemWrap
{
	static Type classType = typeof(UnityEngine.ParticleSystem);

	public static void Register(IntPtr L)
	{
		// Play, Stop and Clear accept an optional boolean, and Emit requires a particle count.
		// New, GetClassType and __eq are the same helpers every wrapper here registers.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Play", Play),
			new LuaMethod("Stop", Stop),
			new LuaMethod("Clear", Clear),
			new LuaMethod("Emit", Emit),
			new LuaMethod("New", _CreateParticleSystem),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// A null third argument leaves a property without a setter, and three entries here use
		// that.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("duration", get_duration, set_duration),
			new LuaField("loop", get_loop, set_loop),
			new LuaField("startDelay", get_startDelay, set_startDelay),
			new LuaField("startLifetime", get_startLifetime, set_startLifetime),
			new LuaField("startSpeed", get_startSpeed, set_startSpeed),
			new LuaField("startSize", get_startSize, set_startSize),
			new LuaField("startColor", get_startColor, set_startColor),
			new LuaField("playbackSpeed", get_playbackSpeed, set_playbackSpeed),
			new LuaField("emissionRate", get_emissionRate, set_emissionRate),
			new LuaField("maxParticles", get_maxParticles, set_maxParticles),
			new LuaField("scalingMode", get_scalingMode, set_scalingMode),
			new LuaField("randomSeed", get_randomSeed, set_randomSeed),
			new LuaField("emission", get_emission, null),
			new LuaField("time", get_time, set_time),
			new LuaField("isPlaying", get_isPlaying, null),
			new LuaField("isStopped", get_isStopped, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.ParticleSystem", typeof(UnityEngine.ParticleSystem), regs, fields, typeof(UnityEngine.Component));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateParticleSystem(IntPtr L)
	{
		// Requires zero arguments. The object comes from the plain constructor, not from adding a
		// component to a GameObject.
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.ParticleSystem obj = new UnityEngine.ParticleSystem();
		LuaScriptMgr.Push(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes typeof(ParticleSystem) so Lua can hand it to calls that take a Type, such as
		// Object.FindObjectOfType.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_duration(IntPtr L)
	{
		// Slot 1 is the indexed value. The null test uses Unity's overloaded == because obj is
		// typed as a Unity object, so a destroyed system also errors here.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table in slot 1 means an unknown member was looked up on a table. Any other kind
			// of value is reported as indexing nil.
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

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_duration(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		// Setters run the same guard as getters before touching obj, so assigning to a nil value
		// fails with the same message as reading from it.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name duration");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index duration on a nil value");
			}
		}

		// Slot 3 holds the assigned number, and GetNumber's result is cast to float, so a Lua 1.25
		// is stored as 1.25f.
		obj.duration = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_loop(IntPtr L)
	{
		// loop is a bool and goes back as a Lua boolean once the guard below has passed.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name loop");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index loop on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.loop);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_loop(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name loop");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index loop on a nil value");
			}
		}

		// loop is the only boolean property with a setter, so this is the one setter that reads
		// slot 3 with GetBoolean instead of GetNumber.
		obj.loop = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_startDelay(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startDelay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startDelay on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.startDelay);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_startDelay(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startDelay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startDelay on a nil value");
			}
		}

		// startDelay takes the same float path as duration: slot 3 goes through GetNumber and is
		// cast to float.
		obj.startDelay = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_startLifetime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startLifetime");
			}
			else
			{
				// Any slot-1 value that is not a table, nil included, reaches this message.
				LuaDLL.luaL_error(L, "attempt to index startLifetime on a nil value");
			}
		}

		// Pushes the float start lifetime back as a Lua number.
		LuaScriptMgr.Push(L, obj.startLifetime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_startLifetime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startLifetime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startLifetime on a nil value");
			}
		}

		// Uses the same float conversion as duration, so a Lua 3 becomes 3f.
		obj.startLifetime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_startSpeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startSpeed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startSpeed on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.startSpeed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_startSpeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startSpeed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startSpeed on a nil value");
			}
		}

		// The speed from slot 3 is cast to float before assignment, so a Lua 10 becomes 10f.
		obj.startSpeed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_startSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startSize on a nil value");
			}
		}

		// startSize comes back to Lua as a number.
		LuaScriptMgr.Push(L, obj.startSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_startSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startSize on a nil value");
			}
		}

		// The value is cast the same way, so a Lua 0.5 becomes 0.5f.
		obj.startSize = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_startColor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startColor on a nil value");
			}
		}

		// startColor is a Color struct and is pushed through LuaScriptMgr.Push like the other
		// properties.
		LuaScriptMgr.Push(L, obj.startColor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_startColor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startColor on a nil value");
			}
		}

		// The color uses GetColor rather than GetNumber, so slot 3 must hold a value that
		// LuaScriptMgr can turn into a UnityEngine.Color.
		obj.startColor = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_playbackSpeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name playbackSpeed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index playbackSpeed on a nil value");
			}
		}

		// playbackSpeed returns to Lua as a number.
		LuaScriptMgr.Push(L, obj.playbackSpeed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_playbackSpeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name playbackSpeed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index playbackSpeed on a nil value");
			}
		}

		// The value is cast to float like the other numeric setters, so assigning 0.5 from Lua
		// stores 0.5f.
		obj.playbackSpeed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_emissionRate(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name emissionRate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index emissionRate on a nil value");
			}
		}

		// emissionRate is read directly from the ParticleSystem, separately from the emission
		// module exposed further down.
		LuaScriptMgr.Push(L, obj.emissionRate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_emissionRate(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name emissionRate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index emissionRate on a nil value");
			}
		}

		// The rate from slot 3 is cast to float and written straight to emissionRate, without
		// going through the emission module.
		obj.emissionRate = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_maxParticles(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name maxParticles");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index maxParticles on a nil value");
			}
		}

		// maxParticles is an int, so Lua receives a whole number.
		LuaScriptMgr.Push(L, obj.maxParticles);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_maxParticles(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name maxParticles");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index maxParticles on a nil value");
			}
		}

		// The int cast truncates toward zero, so 99.9 becomes 99 and -1.5 becomes -1.
		obj.maxParticles = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scalingMode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name scalingMode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index scalingMode on a nil value");
			}
		}

		// scalingMode is pushed as its enum value through Push.
		LuaScriptMgr.Push(L, obj.scalingMode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scalingMode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name scalingMode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index scalingMode on a nil value");
			}
		}

		// The enum is fetched from slot 3 by GetNetObject as a boxed ParticleSystemScalingMode and
		// unboxed by the cast, so no GetNumber conversion is involved.
		obj.scalingMode = (UnityEngine.ParticleSystemScalingMode)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.ParticleSystemScalingMode));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_randomSeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name randomSeed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index randomSeed on a nil value");
			}
		}

		// randomSeed is a uint on the C# side and goes back to Lua as a number.
		LuaScriptMgr.Push(L, obj.randomSeed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_randomSeed(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name randomSeed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index randomSeed on a nil value");
			}
		}

		// The seed is cast to uint, dropping any fraction, so 42.9 becomes 42.
		obj.randomSeed = (uint)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_emission(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			// Even properties without a setter run the null guard, so reading emission on nil
			// gives the standard message.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name emission");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index emission on a nil value");
			}
		}

		// emission is Unity's EmissionModule struct and is pushed with PushValue instead of Push.
		// Its LuaField has a null setter.
		LuaScriptMgr.PushValue(L, obj.emission);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_time(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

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

		// time is pushed as a float.
		LuaScriptMgr.Push(L, obj.time);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_time(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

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

		// Writing time from slot 3 goes through the same float cast as the other numeric setters.
		obj.time = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isPlaying(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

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

		// isPlaying has no setter, and its bool goes back as a Lua boolean.
		LuaScriptMgr.Push(L, obj.isPlaying);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isStopped(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isStopped");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isStopped on a nil value");
			}
		}

		// isStopped, the last property without a setter, is pushed the same way.
		LuaScriptMgr.Push(L, obj.isStopped);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Play(IntPtr L)
	{
		// One slot calls Play(). Two slots pass slot 2 as Unity's withChildren boolean. Any other
		// count is an error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ParticleSystem");
			obj.Play();
			return 0;
		}

		if (count == 2)
		{
			UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ParticleSystem");
			bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
			obj.Play(arg0);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: ParticleSystem.Play");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Stop(IntPtr L)
	{
		// Stop uses the same dispatch as Play: self alone, or self plus the withChildren boolean.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ParticleSystem");
			obj.Stop();
			return 0;
		}

		if (count == 2)
		{
			UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ParticleSystem");
			bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
			obj.Stop(arg0);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: ParticleSystem.Stop");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		// Clear uses the same one-or-two slot dispatch.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ParticleSystem");
			obj.Clear();
			return 0;
		}

		if (count == 2)
		{
			UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ParticleSystem");
			bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
			obj.Clear(arg0);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: ParticleSystem.Clear");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Emit(IntPtr L)
	{
		// Exactly two slots are required: self and a count cast to int, so Emit with 2.7 emits 2
		// particles.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.ParticleSystem obj = (UnityEngine.ParticleSystem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ParticleSystem");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.Emit(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Uses the same Unity-object equality as the other wrappers: two non-Unity operands both
		// turn into null and compare equal.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
