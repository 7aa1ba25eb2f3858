/*
 * Binds the asset bundle manager into Lua: Register builds a table of method callbacks and a table
 * of property accessors and passes both to LuaScriptMgr.RegisterLib under the name
 * BGAssetBundleManager. Each callback checks the Lua argument count, reads arguments from fixed
 * stack slots, calls the matching C# member, pushes any results and returns how many values it
 * pushed. Instance members read the receiver from slot 1 and their arguments from slot 2 onward,
 * so Lua calls them with colon syntax, while static members start at slot 1. Property setters take
 * the new value from slot 3, and out parameters come back to Lua as extra return values.
 */
using System;
using LuaInterface;

public class BGAssetBundleManagerWrap
{
	public static void Register(IntPtr L)
	{
		// Each entry maps a Lua-visible name to its callback; the names match the C# members
		// except New, which maps to _CreateBGAssetBundleManager, and GetClassType, which returns
		// the cached Type.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetInstance", GetInstance),
			new LuaMethod("GetLoadingPath", GetLoadingPath),
			new LuaMethod("ResetCounters", ResetCounters),
			new LuaMethod("LoadAssetBundleWithDepby", LoadAssetBundleWithDepby),
			new LuaMethod("LoadAssetBundleAsyncWithDepby", LoadAssetBundleAsyncWithDepby),
			new LuaMethod("UnloadAssetBundleWithDepby", UnloadAssetBundleWithDepby),
			new LuaMethod("IsAssetBundleLoaded", IsAssetBundleLoaded),
			new LuaMethod("IsValidAssetBundle", IsValidAssetBundle),
			new LuaMethod("UnloadUnusedBundle", UnloadUnusedBundle),
			new LuaMethod("GetStripedPrefabBundleName", GetStripedPrefabBundleName),
			new LuaMethod("IsSimulateMode", IsSimulateMode),
			new LuaMethod("SimLoadAssetBundleAssetByPath", SimLoadAssetBundleAssetByPath),
			new LuaMethod("SimLoadAssetBundleAsset", SimLoadAssetBundleAsset),
			new LuaMethod("OnGameRestart", OnGameRestart),
			new LuaMethod("LoadAssetBundle", LoadAssetBundle),
			new LuaMethod("UnloadAssetBundle", UnloadAssetBundle),
			new LuaMethod("GetLoadedAssetBundle", GetLoadedAssetBundle),
			new LuaMethod("EnableDebugBundleLog", EnableDebugBundleLog),
			new LuaMethod("AddDependence", AddDependence),
			new LuaMethod("CheckBundleRefCountAndDependences", CheckBundleRefCountAndDependences),
			new LuaMethod("GetAssetDependenceBy", GetAssetDependenceBy),
			new LuaMethod("PrintAssetBundleStat", PrintAssetBundleStat),
			new LuaMethod("ReleaseAllBundle", ReleaseAllBundle),
			new LuaMethod("LogErrEntry", LogErrEntry),
			new LuaMethod("LoadSpriteFromBundle", LoadSpriteFromBundle),
			new LuaMethod("LoadAsset", LoadAsset),
			new LuaMethod("LoadScene", LoadScene),
			new LuaMethod("StartRecordLoad", StartRecordLoad),
			new LuaMethod("StopRecordLoad", StopRecordLoad),
			new LuaMethod("New", _CreateBGAssetBundleManager),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Accessor pairs for members that Lua reads and assigns like fields. IsMainThread has a
		// null setter, so Lua can read it but no setter is registered to assign it.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Instance", get_Instance, set_Instance),
			new LuaField("counterLoadBundle", get_counterLoadBundle, set_counterLoadBundle),
			new LuaField("counterUnloadBundle", get_counterUnloadBundle, set_counterUnloadBundle),
			new LuaField("Debug_RecordLoading", get_Debug_RecordLoading, set_Debug_RecordLoading),
			new LuaField("IsMainThread", get_IsMainThread, null),
		};

		// Both tables must be built before this call; typeof(object) is passed as the base type of
		// the library.
		LuaScriptMgr.RegisterLib(L, "BGAssetBundleManager", typeof(BGAssetBundleManager), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBGAssetBundleManager(IntPtr L)
	{
		// The number of values on the Lua stack selects the constructor; only the parameterless
		// one is exposed, so New() succeeds and New(1) reaches the error branch.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			BGAssetBundleManager obj = new BGAssetBundleManager();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: BGAssetBundleManager.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the Type cached in classType rather than an instance, and reads no arguments from
		// the stack.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		// Instance is static, so no receiver is read and whatever the static currently holds is
		// pushed, null included.
		LuaScriptMgr.PushObject(L, BGAssetBundleManager.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_counterLoadBundle(IntPtr L)
	{
		// Slot 1 holds the object being indexed; if it yields null, the branch below raises a Lua
		// error instead of reading the counter.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGAssetBundleManager obj = (BGAssetBundleManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			// A table at slot 1 means a table was indexed with this member name, so the error
			// reports an unknown member; any other type is reported as indexing nil.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name counterLoadBundle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index counterLoadBundle on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.counterLoadBundle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_counterUnloadBundle(IntPtr L)
	{
		// Same receiver check as get_counterLoadBundle, with this member's name in the messages.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGAssetBundleManager obj = (BGAssetBundleManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name counterUnloadBundle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index counterUnloadBundle on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.counterUnloadBundle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Debug_RecordLoading(IntPtr L)
	{
		// Debug_RecordLoading is static, so no receiver is read and the value is the same for
		// every manager object.
		LuaScriptMgr.Push(L, BGAssetBundleManager.Debug_RecordLoading);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsMainThread(IntPtr L)
	{
		// Pushes the static flag; no receiver is read.
		LuaScriptMgr.Push(L, BGAssetBundleManager.IsMainThread);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Instance(IntPtr L)
	{
		// Setters run with the indexed object at slot 1, the key at slot 2 and the new value at
		// slot 3; this static setter ignores slots 1 and 2 and replaces the shared Instance with
		// the value, converted by GetNetObject to the manager type.
		BGAssetBundleManager arg0 = (BGAssetBundleManager)LuaScriptMgr.GetNetObject(L, 3, typeof(BGAssetBundleManager));
		BGAssetBundleManager.Instance = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_counterLoadBundle(IntPtr L)
	{
		// The receiver goes through the same check as in the getter before any assignment.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGAssetBundleManager obj = (BGAssetBundleManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name counterLoadBundle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index counterLoadBundle on a nil value");
			}
		}

		// Lua numbers arrive as double and the cast truncates toward zero, so assigning 3.7 stores
		// 3 and -1.5 stores -1.
		obj.counterLoadBundle = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_counterUnloadBundle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGAssetBundleManager obj = (BGAssetBundleManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name counterUnloadBundle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index counterUnloadBundle on a nil value");
			}
		}

		obj.counterUnloadBundle = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Debug_RecordLoading(IntPtr L)
	{
		// Changes the static flag shared by all managers; the value is read from slot 3 as a
		// boolean.
		BGAssetBundleManager.Debug_RecordLoading = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		// A static method called with dot syntax, so the stack must hold exactly zero values.
		LuaScriptMgr.CheckArgsCount(L, 0);
		BGAssetBundleManager o = BGAssetBundleManager.GetInstance();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLoadingPath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetNetObjectSelf pulls the receiver from slot 1; the count of 1 is that receiver alone,
		// so Lua must call mgr:GetLoadingPath() rather than mgr.GetLoadingPath().
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		string o = obj.GetLoadingPath();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetCounters(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		obj.ResetCounters();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadAssetBundleWithDepby(IntPtr L)
	{
		// Three slots: the receiver plus two strings, passed in stack order to the C# method,
		// whose bool result is pushed back as the single return value.
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		bool o = obj.LoadAssetBundleWithDepby(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadAssetBundleAsyncWithDepby(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		// The call returns no values to Lua; whatever the load does afterwards is not reported
		// through this callback.
		obj.LoadAssetBundleAsyncWithDepby(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnloadAssetBundleWithDepby(IntPtr L)
	{
		// Four slots: the receiver, two strings, and a boolean from slot 4 passed as the third C#
		// argument.
		LuaScriptMgr.CheckArgsCount(L, 4);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		bool arg2 = LuaScriptMgr.GetBoolean(L, 4);
		bool o = obj.UnloadAssetBundleWithDepby(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsAssetBundleLoaded(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Static member, so the bundle name is read from slot 1 with no receiver.
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		bool o = BGAssetBundleManager.IsAssetBundleLoaded(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsValidAssetBundle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		bool o = BGAssetBundleManager.IsValidAssetBundle(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnloadUnusedBundle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Takes only the receiver, and nothing is returned to Lua.
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		obj.UnloadUnusedBundle();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStripedPrefabBundleName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Static, one string in and one string out.
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string o = BGAssetBundleManager.GetStripedPrefabBundleName(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsSimulateMode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = BGAssetBundleManager.IsSimulateMode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SimLoadAssetBundleAssetByPath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		// The two strings go to the C# method in stack order, and the UnityEngine.Object it
		// returns is the single Lua result.
		UnityEngine.Object o = obj.SimLoadAssetBundleAssetByPath(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SimLoadAssetBundleAsset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		UnityEngine.Object o = obj.SimLoadAssetBundleAsset(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnGameRestart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Static call with no arguments and no return values.
		BGAssetBundleManager.OnGameRestart();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadAssetBundle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// The second argument is a boolean from slot 3, not a string.
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		UnityEngine.AssetBundle o = obj.LoadAssetBundle(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnloadAssetBundle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.UnloadAssetBundle(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLoadedAssetBundle(IntPtr L)
	{
		// The count of 3 covers the receiver, the name and a third slot that is never read; only
		// slots 1 and 2 are consumed.
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1;
		// The out string is filled by the C# call and pushed after the loaded-bundle object, so
		// Lua receives two values in the order bundle, text.
		BGLoadedAssetBundle o = obj.GetLoadedAssetBundle(arg0, out arg1);
		LuaScriptMgr.PushObject(L, o);
		LuaScriptMgr.Push(L, arg1);
		return 2;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnableDebugBundleLog(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.EnableDebugBundleLog(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddDependence(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.AddDependence(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckBundleRefCountAndDependences(IntPtr L)
	{
		// As in GetLoadedAssetBundle, three slots are required but the third is not read; the bool
		// result and the out string come back as two Lua return values in that order.
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1;
		bool o = obj.CheckBundleRefCountAndDependences(arg0, out arg1);
		LuaScriptMgr.Push(L, o);
		LuaScriptMgr.Push(L, arg1);
		return 2;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAssetDependenceBy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string o = obj.GetAssetDependenceBy(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PrintAssetBundleStat(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		obj.PrintAssetBundleStat();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReleaseAllBundle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		obj.ReleaseAllBundle();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogErrEntry(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		obj.LogErrEntry();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadSpriteFromBundle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		System.String arg2 = LuaScriptMgr.GetLuaString(L, 4);
		// Three strings from slots 2 to 4 pass to the C# method in order, and the resulting Sprite
		// is the single return value.
		UnityEngine.Sprite o = obj.LoadSpriteFromBundle(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadAsset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		System.String arg2 = LuaScriptMgr.GetLuaString(L, 4);
		UnityEngine.Object o = obj.LoadAsset(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadScene(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		BGAssetBundleManager obj = (BGAssetBundleManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGAssetBundleManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		// The number at slot 4 is truncated to int, so 2.9 becomes 2, and it is the third of the
		// four C# arguments, between the second string and the last.
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		System.String arg3 = LuaScriptMgr.GetLuaString(L, 5);
		obj.LoadScene(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartRecordLoad(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Static recording control with no receiver; StartRecordLoad and StopRecordLoad are
		// separate calls, and this binding does not check that they are paired.
		BGAssetBundleManager.StartRecordLoad();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopRecordLoad(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		BGAssetBundleManager.StopRecordLoad();
		return 0;
	}

	/// <summary>
	/// Initialized once when the class is first used and returned by GetClassType, so Lua gets the
	/// same Type object on every call.
	/// </summary>
	static Type classType = typeof(BGAssetBundleManager);
}
