/*
 * Exposes UnityEngine.Resources to Lua as the library "UnityEngine.Resources". Register builds a
 * table of static methods and one property and hands both to LuaScriptMgr.RegisterLib. Each
 * callback reads its arguments from the Lua stack, calls the matching Resources member and returns
 * how many results it pushed: 1 for a value, 0 for none. Load and LoadAsync pick an overload by
 * argument count alone, while the other methods demand an exact count through CheckArgsCount.
 */
using System;
using LuaInterface;

public class ResourcesWrap
{
	static Type classType = typeof(UnityEngine.Resources);

	/// <summary>
	/// "New" maps to a callback that only raises an error, since Resources has no instances; the
	/// last RegisterLib argument gives object as the base type.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Load", Load),
			new LuaMethod("LoadAsync", LoadAsync),
			new LuaMethod("UnloadAsset", UnloadAsset),
			new LuaMethod("UnloadUnusedAssets", UnloadUnusedAssets),
			new LuaMethod("FindObjectsOfTypeAll", FindObjectsOfTypeAll),
			new LuaMethod("New", _CreateResources),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("rootPath", get_rootPath, set_rootPath),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Resources", typeof(UnityEngine.Resources), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateResources(IntPtr L)
	{
		LuaDLL.luaL_error(L, "Resources class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rootPath(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Resources.rootPath);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rootPath(IntPtr L)
	{
		// In a field setter call, stack slot 3 holds the value being assigned; slots 1 and 2 are
		// not read.
		UnityEngine.Resources.rootPath = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Load(IntPtr L)
	{
		// Resources.Load("ui/icon") gives count 1 and loads by path alone, and adding a Type as a
		// second argument gives count 2 and the typed overload. Any other count falls through to
		// the error below.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			UnityEngine.Object o = UnityEngine.Resources.Load(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 2)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			System.Type arg1 = (System.Type)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Type));
			UnityEngine.Object o = UnityEngine.Resources.Load(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Resources.Load");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadAsync(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			UnityEngine.ResourceRequest o = UnityEngine.Resources.LoadAsync(arg0);
			// A ResourceRequest is pushed with PushObject rather than Push, as is the
			// AsyncOperation from UnloadUnusedAssets.
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}

		if (count == 2)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			System.Type arg1 = (System.Type)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Type));
			UnityEngine.ResourceRequest o = UnityEngine.Resources.LoadAsync(arg0, arg1);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Resources.LoadAsync");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnloadAsset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Object arg0 = (UnityEngine.Object)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Object));
		UnityEngine.Resources.UnloadAsset(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnloadUnusedAssets(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.AsyncOperation o = UnityEngine.Resources.UnloadUnusedAssets();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindObjectsOfTypeAll(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type arg0 = (System.Type)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Type));
		UnityEngine.Object[] o = UnityEngine.Resources.FindObjectsOfTypeAll(arg0);
		// The found objects go back to Lua as one array, not as several results.
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}
}
