/*
 * Exposes AssetBundle to Lua. It provides static loaders that open a bundle from a file path,
 * queries over asset and scene names, synchronous and asynchronous asset loads, Unload, a
 * read-only isStreamedSceneAssetBundle field and __eq. Instance methods read the bundle from slot
 * 1 through GetUnityObjectSelf and take their arguments from later slots. LoadAsset and
 * LoadAssetAsync choose an overload by counting stack values; the other methods check a fixed
 * count. Async calls push a request object, which Lua reads through the AssetBundleCreateRequest
 * and AssetBundleRequest bindings.
 */
using System;
using LuaInterface;

public class AssetBundleWrap
{
	static Type classType = typeof(UnityEngine.AssetBundle);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("LoadFromFile", LoadFromFile),
			new LuaMethod("LoadFromFileAsync", LoadFromFileAsync),
			new LuaMethod("Contains", Contains),
			new LuaMethod("GetAllScenePaths", GetAllScenePaths),
			new LuaMethod("GetAllAssetNames", GetAllAssetNames),
			new LuaMethod("LoadAsset", LoadAsset),
			new LuaMethod("LoadAssetAsync", LoadAssetAsync),
			new LuaMethod("LoadAllAssets", LoadAllAssets),
			new LuaMethod("Unload", Unload),
			new LuaMethod("New", _CreateAssetBundle),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("isStreamedSceneAssetBundle", get_isStreamedSceneAssetBundle, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.AssetBundle", typeof(UnityEngine.AssetBundle), regs, fields, typeof(UnityEngine.Object));
	}

	/// <summary>
	/// Unlike the request bindings, New here constructs a bundle and pushes it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAssetBundle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.AssetBundle obj = new UnityEngine.AssetBundle();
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
	static int get_isStreamedSceneAssetBundle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.AssetBundle obj = (UnityEngine.AssetBundle)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isStreamedSceneAssetBundle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isStreamedSceneAssetBundle on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.isStreamedSceneAssetBundle);
		return 1;
	}

	/// <summary>
	/// Static, so slot 1 holds the path rather than a bundle: Lua calls
	/// AssetBundle.LoadFromFile(path) with a dot.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadFromFile(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.AssetBundle o = UnityEngine.AssetBundle.LoadFromFile(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadFromFileAsync(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.AssetBundleCreateRequest o = UnityEngine.AssetBundle.LoadFromFileAsync(arg0);
		// The request goes through PushObject, like the other request types here. Lua reads the
		// finished bundle from its assetBundle field.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Contains(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.AssetBundle obj = (UnityEngine.AssetBundle)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AssetBundle");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		bool o = obj.Contains(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllScenePaths(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.AssetBundle obj = (UnityEngine.AssetBundle)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AssetBundle");
		string[] o = obj.GetAllScenePaths();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllAssetNames(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.AssetBundle obj = (UnityEngine.AssetBundle)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AssetBundle");
		string[] o = obj.GetAllAssetNames();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadAsset(IntPtr L)
	{
		// Picks the overload by stack size. bundle:LoadAsset("hero") leaves 2 values (bundle,
		// name) and takes the first branch. Adding a Type as a third value takes the second
		// branch. Any other count reaches the error at the end.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			UnityEngine.AssetBundle obj = (UnityEngine.AssetBundle)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AssetBundle");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			UnityEngine.Object o = obj.LoadAsset(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 3)
		{
			UnityEngine.AssetBundle obj = (UnityEngine.AssetBundle)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AssetBundle");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			// The third value must convert to a System.Type, such as the one a binding's
			// GetClassType pushes.
			System.Type arg1 = (System.Type)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Type));
			UnityEngine.Object o = obj.LoadAsset(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: AssetBundle.LoadAsset");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadAssetAsync(IntPtr L)
	{
		// Same count-based dispatch as LoadAsset. Here the result is a request pushed with
		// PushObject, and its asset field holds the loaded object.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			UnityEngine.AssetBundle obj = (UnityEngine.AssetBundle)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AssetBundle");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			UnityEngine.AssetBundleRequest o = obj.LoadAssetAsync(arg0);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}

		if (count == 3)
		{
			UnityEngine.AssetBundle obj = (UnityEngine.AssetBundle)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AssetBundle");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.Type arg1 = (System.Type)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Type));
			UnityEngine.AssetBundleRequest o = obj.LoadAssetAsync(arg0, arg1);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: AssetBundle.LoadAssetAsync");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadAllAssets(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.AssetBundle obj = (UnityEngine.AssetBundle)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AssetBundle");
		UnityEngine.Object[] o = obj.LoadAllAssets();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Unload(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.AssetBundle obj = (UnityEngine.AssetBundle)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AssetBundle");
		// In Unity, Unload(true) also destroys assets already loaded from the bundle.
		// Unload(false) frees only the bundle's own data and leaves those assets in place.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.Unload(arg0);
		return 0;
	}

	/// <summary>
	/// Same equality as the manifest binding: UnityEngine.Object's == is used, and non-Object
	/// values turn null and compare equal to each other.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
