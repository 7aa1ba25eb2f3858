/*
 * Binds the static UnityEngine.Time properties to a Lua table named UnityEngine.Time. No instance
 * is involved: every getter reads a static property and pushes it, and every setter writes one
 * from stack slot 3, so slots 1 and 2 are never examined. New always raises a Lua error.
 * RegisterLib receives object as the base type, and no __eq entry is registered.
 */
using System;
using LuaInterface;

public class TimeWrap
{
	static Type classType = typeof(UnityEngine.Time);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateTime),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Only timeScale, fixedDeltaTime and maximumDeltaTime have setter callbacks. The other
		// thirteen entries pass null in the setter position.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("timeScale", get_timeScale, set_timeScale),
			new LuaField("fixedDeltaTime", get_fixedDeltaTime, set_fixedDeltaTime),
			new LuaField("maximumDeltaTime", get_maximumDeltaTime, set_maximumDeltaTime),
			new LuaField("deltaTime", get_deltaTime, null),
			new LuaField("unscaledDeltaTime", get_unscaledDeltaTime, null),
			new LuaField("smoothDeltaTime", get_smoothDeltaTime, null),
			new LuaField("time", get_time, null),
			new LuaField("unscaledTime", get_unscaledTime, null),
			new LuaField("fixedTime", get_fixedTime, null),
			new LuaField("fixedUnscaledTime", get_fixedUnscaledTime, null),
			new LuaField("timeSinceLevelLoad", get_timeSinceLevelLoad, null),
			new LuaField("realtimeSinceStartup", get_realtimeSinceStartup, null),
			new LuaField("timeAsDouble", get_timeAsDouble, null),
			new LuaField("frameCount", get_frameCount, null),
			new LuaField("renderedFrameCount", get_renderedFrameCount, null),
			new LuaField("inFixedTimeStep", get_inFixedTimeStep, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Time", typeof(UnityEngine.Time), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTime(IntPtr L)
	{
		// Time exposes only static members, so New reports an error instead of building an
		// instance. The return of 0 only satisfies the callback signature.
		LuaDLL.luaL_error(L, "Time class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_timeScale(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Time.timeScale);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_timeScale(IntPtr L)
	{
		// The Lua number is narrowed from double to float. For example, 0.1 becomes the nearest
		// float, about 0.100000001.
		UnityEngine.Time.timeScale = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fixedDeltaTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Time.fixedDeltaTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fixedDeltaTime(IntPtr L)
	{
		// Like timeScale, this setter reads only slot 3.
		UnityEngine.Time.fixedDeltaTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_maximumDeltaTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Time.maximumDeltaTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_maximumDeltaTime(IntPtr L)
	{
		UnityEngine.Time.maximumDeltaTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_deltaTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Time.deltaTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_unscaledDeltaTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Time.unscaledDeltaTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_smoothDeltaTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Time.smoothDeltaTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_time(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Time.time);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_unscaledTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Time.unscaledTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fixedTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Time.fixedTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fixedUnscaledTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Time.fixedUnscaledTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_timeSinceLevelLoad(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Time.timeSinceLevelLoad);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_realtimeSinceStartup(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Time.realtimeSinceStartup);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_timeAsDouble(IntPtr L)
	{
		// timeAsDouble is pushed without narrowing, so it keeps double precision, whereas time,
		// fixedTime and the other clocks above are floats.
		LuaScriptMgr.Push(L, UnityEngine.Time.timeAsDouble);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_frameCount(IntPtr L)
	{
		// frameCount and renderedFrameCount are ints and inFixedTimeStep is a bool, so the
		// compiler selects the matching Push overload for each.
		LuaScriptMgr.Push(L, UnityEngine.Time.frameCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_renderedFrameCount(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Time.renderedFrameCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_inFixedTimeStep(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Time.inFixedTimeStep);
		return 1;
	}
}
