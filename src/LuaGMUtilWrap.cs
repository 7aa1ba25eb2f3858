/*
 * Exposes the static debugging and profiling helpers of LuaGMUtil to Lua as a library with no
 * fields. Every helper wrapper after GetClassType follows one pattern: check the argument count,
 * read arguments positionally from slot 1 upward, call the matching static LuaGMUtil method, and
 * return the number of values pushed. There is no self argument because the targets are static.
 * Among these helpers, only GetAllUnitSkinPrefabs and LowMemoryCounter hand a value back to Lua.
 * New still builds a LuaGMUtil instance, but none of the registered functions take one.
 */
using System;
using LuaInterface;

public class LuaGMUtilWrap
{
	static Type classType = typeof(LuaGMUtil);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("TerrainHide", TerrainHide),
			new LuaMethod("PrintBGPool", PrintBGPool),
			new LuaMethod("ParticleLodSet", ParticleLodSet),
			new LuaMethod("DetectLeakSetMode", DetectLeakSetMode),
			new LuaMethod("DetectLeakSetLuaInfo", DetectLeakSetLuaInfo),
			new LuaMethod("DetectLeakFullGC", DetectLeakFullGC),
			new LuaMethod("DetectLeakStepGC", DetectLeakStepGC),
			new LuaMethod("LogPoolErr", LogPoolErr),
			new LuaMethod("ClearMem", ClearMem),
			new LuaMethod("FastClearMem", FastClearMem),
			new LuaMethod("ClearLuaFunctionRef", ClearLuaFunctionRef),
			new LuaMethod("PrintObjectPoolStat", PrintObjectPoolStat),
			new LuaMethod("PrintLogMemUse", PrintLogMemUse),
			new LuaMethod("CheckAssetBundleDependenciesConflict", CheckAssetBundleDependenciesConflict),
			new LuaMethod("GetRelateBundles", GetRelateBundles),
			new LuaMethod("SceneLoad", SceneLoad),
			new LuaMethod("PrintLuaObjectTranslator", PrintLuaObjectTranslator),
			new LuaMethod("PrintRefrencedAssetBetweenBundle", PrintRefrencedAssetBetweenBundle),
			new LuaMethod("GetAllUnitSkinPrefabs", GetAllUnitSkinPrefabs),
			new LuaMethod("ForceLowMemory", ForceLowMemory),
			new LuaMethod("LowMemoryCounter", LowMemoryCounter),
			new LuaMethod("SetUnitGMQuality", SetUnitGMQuality),
			new LuaMethod("SetEfxGMQuality", SetEfxGMQuality),
			new LuaMethod("SetFOW", SetFOW),
			new LuaMethod("LuaBeginGCProfiler", LuaBeginGCProfiler),
			new LuaMethod("LuaEndGCProfiler", LuaEndGCProfiler),
			new LuaMethod("TestCSharpEmptyFunc", TestCSharpEmptyFunc),
			new LuaMethod("TestCSharpLoop", TestCSharpLoop),
			new LuaMethod("TestScriptCrash", TestScriptCrash),
			new LuaMethod("TestScriptCrashEx", TestScriptCrashEx),
			new LuaMethod("TestCSharpLoopCallC", TestCSharpLoopCallC),
			new LuaMethod("TestCallByLuaTableMessageQueue", TestCallByLuaTableMessageQueue),
			new LuaMethod("InitILRunTime", InitILRunTime),
			new LuaMethod("TestILRunTime", TestILRunTime),
			new LuaMethod("EnableRendererWithLayer", EnableRendererWithLayer),
			new LuaMethod("StopFastDecalRendering", StopFastDecalRendering),
			new LuaMethod("EnableEnvRendererInScene", EnableEnvRendererInScene),
			new LuaMethod("CreateEmptyEffect", CreateEmptyEffect),
			new LuaMethod("EnableLuaDeadloopCheck", EnableLuaDeadloopCheck),
			new LuaMethod("EnableCSharpDeadloopCheck", EnableCSharpDeadloopCheck),
			new LuaMethod("New", _CreateLuaGMUtil),
			new LuaMethod("GetClassType", GetClassType),
		};

		// The field table is empty, so the library offers only functions.
		LuaField[] fields = new LuaField[]
		{
		};

		// typeof(object) is the last type passed, as in the AR hit-test wrapper.
		LuaScriptMgr.RegisterLib(L, "LuaGMUtil", typeof(LuaGMUtil), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLuaGMUtil(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaGMUtil obj = new LuaGMUtil();
		// The instance goes out through PushObject; the helpers below are all called on the class,
		// so an instance offers nothing extra in this table.
		LuaScriptMgr.PushObject(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TerrainHide(IntPtr L)
	{
		// Zero-argument helpers like this one only pass the count check and forward the call;
		// nothing is pushed, hence the 0.
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaGMUtil.TerrainHide();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PrintBGPool(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaGMUtil.PrintBGPool();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ParticleLodSet(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaGMUtil.ParticleLodSet();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DetectLeakSetMode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Lua numbers arrive through GetNumber and an (int) cast, which drops any fraction toward
		// zero, so 2.9 arrives as 2 and -1.5 as -1.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaGMUtil.DetectLeakSetMode(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DetectLeakSetLuaInfo(IntPtr L)
	{
		// Four values are required, read in order from slots 1 to 4, and each is truncated to int
		// the same way.
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
		LuaGMUtil.DetectLeakSetLuaInfo(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DetectLeakFullGC(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaGMUtil.DetectLeakFullGC();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DetectLeakStepGC(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaGMUtil.DetectLeakStepGC();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogPoolErr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaGMUtil.LogPoolErr();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearMem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaGMUtil.ClearMem();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FastClearMem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaGMUtil.FastClearMem();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearLuaFunctionRef(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Slot 1 is fetched as a LuaFunction reference rather than a number or string, and that
		// reference is what LuaGMUtil receives.
		LuaInterface.LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 1);
		LuaGMUtil.ClearLuaFunctionRef(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PrintObjectPoolStat(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaGMUtil.PrintObjectPoolStat();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PrintLogMemUse(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaGMUtil.PrintLogMemUse();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckAssetBundleDependenciesConflict(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Slot 1 is read as a LuaTable and passed on whole; the wrapper itself does not look
		// inside it.
		LuaInterface.LuaTable arg0 = LuaScriptMgr.GetLuaTable(L, 1);
		LuaGMUtil.CheckAssetBundleDependenciesConflict(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRelateBundles(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The name in slot 1 comes through GetLuaString and nothing is returned, so any outcome
		// shows only through LuaGMUtil's own side effects.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		LuaGMUtil.GetRelateBundles(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SceneLoad(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		LuaGMUtil.SceneLoad(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PrintLuaObjectTranslator(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaGMUtil.PrintLuaObjectTranslator();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PrintRefrencedAssetBetweenBundle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Two strings are read in call order, slot 1 then slot 2, and passed in that same order.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		LuaGMUtil.PrintRefrencedAssetBetweenBundle(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllUnitSkinPrefabs(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// One of only two helpers that return data: PushArray converts the string array into a
		// single Lua value, hence the 1.
		string[] o = LuaGMUtil.GetAllUnitSkinPrefabs();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ForceLowMemory(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaGMUtil.ForceLowMemory();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LowMemoryCounter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// The int result is pushed as one Lua number.
		int o = LuaGMUtil.LowMemoryCounter();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUnitGMQuality(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The quality is passed as a string from slot 1, with no conversion in this wrapper.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		LuaGMUtil.SetUnitGMQuality(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEfxGMQuality(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		LuaGMUtil.SetEfxGMQuality(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetFOW(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		// The first two values are narrowed to float and the third is truncated to int, so a call
		// like SetFOW(10.5, 20.25, 3.7) passes 10.5, 20.25 and 3.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaGMUtil.SetFOW(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LuaBeginGCProfiler(IntPtr L)
	{
		// These two profiler calls are separate entry points; the wrapper keeps no state linking a
		// begin to its end.
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaGMUtil.LuaBeginGCProfiler();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LuaEndGCProfiler(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaGMUtil.LuaEndGCProfiler();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TestCSharpEmptyFunc(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaGMUtil.TestCSharpEmptyFunc();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TestCSharpLoop(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The single int in slot 1 is passed on after truncation; the wrapper sets no bounds on
		// it.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaGMUtil.TestCSharpLoop(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TestScriptCrash(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaGMUtil.TestScriptCrash();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TestScriptCrashEx(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaGMUtil.TestScriptCrashEx(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TestCSharpLoopCallC(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaGMUtil.TestCSharpLoopCallC(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TestCallByLuaTableMessageQueue(IntPtr L)
	{
		// Two ints are read in slot order, each truncated from the Lua number.
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaGMUtil.TestCallByLuaTableMessageQueue(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitILRunTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// InitILRunTime takes no arguments and TestILRunTime takes one int; nothing in these
		// wrappers enforces calling them in that order.
		LuaGMUtil.InitILRunTime();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TestILRunTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaGMUtil.TestILRunTime(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnableRendererWithLayer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// GetBoolean reads slot 2 after the layer string is read from slot 1.
		bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
		LuaGMUtil.EnableRendererWithLayer(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopFastDecalRendering(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The single boolean switch in slot 1 is forwarded as is; the next four wrappers share
		// this shape.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		LuaGMUtil.StopFastDecalRendering(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnableEnvRendererInScene(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		LuaGMUtil.EnableEnvRendererInScene(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateEmptyEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		LuaGMUtil.CreateEmptyEffect(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnableLuaDeadloopCheck(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		LuaGMUtil.EnableLuaDeadloopCheck(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnableCSharpDeadloopCheck(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Last of the boolean switches; as with the rest, the result count returned to Lua is 0.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		LuaGMUtil.EnableCSharpDeadloopCheck(arg0);
		return 0;
	}
}
