/*
 * Binds the static UnityEngine.Profiling.Profiler API into Lua under the global name
 * "UnityEngine.Profiling.Profiler". Register builds one table of method callbacks and one of
 * property callbacks and passes both to LuaScriptMgr.RegisterLib. Each callback reads its
 * arguments from the Lua stack by position, calls the matching Profiler member, pushes any result
 * and returns how many values it pushed. Apart from the cached classType, no state is kept between
 * calls. Register must run on a Lua state before scripts can reach any of these entries.
 */
using System;
using LuaInterface;

public class UnityEngine_Profiling_ProfilerWrap
{
	public static void Register(IntPtr L)
	{
		// Each name here is the key scripts call, so a name can differ from its callback, as "New"
		// does. Adding a Profiler method to Lua needs both a callback below and an entry in this
		// table.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("AddFramesFromFile", AddFramesFromFile),
			new LuaMethod("BeginThreadProfiling", BeginThreadProfiling),
			new LuaMethod("EndThreadProfiling", EndThreadProfiling),
			new LuaMethod("BeginSample", BeginSample),
			new LuaMethod("EndSample", EndSample),
			new LuaMethod("GetRuntimeMemorySizeLong", GetRuntimeMemorySizeLong),
			new LuaMethod("GetMonoHeapSizeLong", GetMonoHeapSizeLong),
			new LuaMethod("GetMonoUsedSizeLong", GetMonoUsedSizeLong),
			new LuaMethod("SetTempAllocatorRequestedSize", SetTempAllocatorRequestedSize),
			new LuaMethod("GetTempAllocatorSize", GetTempAllocatorSize),
			new LuaMethod("GetTotalAllocatedMemoryLong", GetTotalAllocatedMemoryLong),
			new LuaMethod("GetTotalUnusedReservedMemoryLong", GetTotalUnusedReservedMemoryLong),
			new LuaMethod("GetTotalReservedMemoryLong", GetTotalReservedMemoryLong),
			new LuaMethod("New", _CreateUnityEngine_Profiling_Profiler),
			new LuaMethod("GetClassType", GetClassType),
		};

		// A null second callback registers no setter, so supported and usedHeapSizeLong can only
		// be read from script.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("supported", get_supported, null),
			new LuaField("logFile", get_logFile, set_logFile),
			new LuaField("enableBinaryLog", get_enableBinaryLog, set_enableBinaryLog),
			new LuaField("enabled", get_enabled, set_enabled),
			new LuaField("usedHeapSizeLong", get_usedHeapSizeLong, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Profiling.Profiler", typeof(UnityEngine.Profiling.Profiler), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_Profiling_Profiler(IntPtr L)
	{
		// Profiler has only static members, so "New" exists only to raise a clear Lua error.
		// luaL_error does not return normally, so the return below is never used.
		LuaDLL.luaL_error(L, "UnityEngine.Profiling.Profiler class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// classType is a static field with an initialiser, so it is set before this callback can
		// first touch the class.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_supported(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Profiling.Profiler.supported);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_logFile(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Profiling.Profiler.logFile);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enableBinaryLog(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Profiling.Profiler.enableBinaryLog);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enabled(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Profiling.Profiler.enabled);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_usedHeapSizeLong(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Profiling.Profiler.usedHeapSizeLong);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_logFile(IntPtr L)
	{
		// For a property assignment, the new value sits in stack slot 3, after the table and key
		// slots. The logFile and enableBinaryLog setters read the same slot.
		UnityEngine.Profiling.Profiler.logFile = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enableBinaryLog(IntPtr L)
	{
		UnityEngine.Profiling.Profiler.enableBinaryLog = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enabled(IntPtr L)
	{
		UnityEngine.Profiling.Profiler.enabled = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddFramesFromFile(IntPtr L)
	{
		// CheckArgsCount rejects any call whose argument count is not exactly one, so the path
		// string is always in slot 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.Profiling.Profiler.AddFramesFromFile(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BeginThreadProfiling(IntPtr L)
	{
		// Both strings are required and are read in order: slot 1 goes to the first parameter and
		// slot 2 to the second.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		UnityEngine.Profiling.Profiler.BeginThreadProfiling(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EndThreadProfiling(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.Profiling.Profiler.EndThreadProfiling();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BeginSample(IntPtr L)
	{
		// BeginSample is dispatched on the argument count because Profiler.BeginSample has two
		// overloads. For example, BeginSample("Load") has a count of 1 and takes the name-only
		// path. BeginSample("Load", obj) has a count of 2 and also passes the object. Zero or
		// three arguments fall through to the error.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 1)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			UnityEngine.Profiling.Profiler.BeginSample(arg0);
			return 0;
		}
		else if (count == 2)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			// Slot 2 is converted to UnityEngine.Object, which the two-argument overload takes as
			// the sample's target.
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Object));
			UnityEngine.Profiling.Profiler.BeginSample(arg0, arg1);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: UnityEngine.Profiling.Profiler.BeginSample");
		}

		// This line is reached only if luaL_error returns, so every valid call has already
		// returned from inside its branch.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EndSample(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Scripts should pair each BeginSample with exactly one EndSample on the same thread.
		UnityEngine.Profiling.Profiler.EndSample();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRuntimeMemorySizeLong(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Object arg0 = (UnityEngine.Object)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Object));
		long o = UnityEngine.Profiling.Profiler.GetRuntimeMemorySizeLong(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMonoHeapSizeLong(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		long o = UnityEngine.Profiling.Profiler.GetMonoHeapSizeLong();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMonoUsedSizeLong(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		long o = UnityEngine.Profiling.Profiler.GetMonoUsedSizeLong();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTempAllocatorRequestedSize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Lua numbers arrive as doubles, so the cast drops any fraction: 1048576.7 becomes
		// 1048576. The bool that Unity returns is pushed back so the script can tell whether the
		// request was accepted.
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 1);
		bool o = UnityEngine.Profiling.Profiler.SetTempAllocatorRequestedSize(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTempAllocatorSize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		uint o = UnityEngine.Profiling.Profiler.GetTempAllocatorSize();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTotalAllocatedMemoryLong(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		long o = UnityEngine.Profiling.Profiler.GetTotalAllocatedMemoryLong();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTotalUnusedReservedMemoryLong(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		long o = UnityEngine.Profiling.Profiler.GetTotalUnusedReservedMemoryLong();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTotalReservedMemoryLong(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		long o = UnityEngine.Profiling.Profiler.GetTotalReservedMemoryLong();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// This field is cached once and is only read by GetClassType, so scripts receive the same Type
	/// each time.
	/// </summary>
	static Type classType = typeof(UnityEngine.Profiling.Profiler);
}
