/*
 * Exposes AssetBundleManifest to Lua, with UnityEngine.Object as its base type. Register maps
 * three bundle queries, a constructor, a class-type query and __eq onto C# callbacks. Each query
 * reads the manifest from slot 1 and, where needed, a bundle name from slot 2. It then calls the
 * manifest and pushes the resulting string array back as one result.
 */
using System;
using LuaInterface;

public class AssetBundleManifestWrap
{
	static Type classType = typeof(UnityEngine.AssetBundleManifest);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetAllAssetBundles", GetAllAssetBundles),
			new LuaMethod("GetDirectDependencies", GetDirectDependencies),
			new LuaMethod("GetAllDependencies", GetAllDependencies),
			new LuaMethod("New", _CreateAssetBundleManifest),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.AssetBundleManifest", typeof(UnityEngine.AssetBundleManifest), regs, fields, typeof(UnityEngine.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAssetBundleManifest(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.AssetBundleManifest obj = new UnityEngine.AssetBundleManifest();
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
	static int GetAllAssetBundles(IntPtr L)
	{
		// Called as manifest:GetAllAssetBundles(), so the only argument is the manifest itself.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.AssetBundleManifest obj = (UnityEngine.AssetBundleManifest)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AssetBundleManifest");
		string[] o = obj.GetAllAssetBundles();
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	/// <summary>
	/// GetDirectDependencies lists only the bundles the given bundle names directly.
	/// GetAllDependencies below also follows dependencies of those dependencies.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDirectDependencies(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.AssetBundleManifest obj = (UnityEngine.AssetBundleManifest)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AssetBundleManifest");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string[] o = obj.GetDirectDependencies(arg0);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllDependencies(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.AssetBundleManifest obj = (UnityEngine.AssetBundleManifest)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AssetBundleManifest");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string[] o = obj.GetAllDependencies(arg0);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	/// <summary>
	/// Uses UnityEngine.Object's overloaded ==, so a destroyed object compares equal to null.
	/// Values that are not UnityEngine.Object become null through the as-casts, so two such values
	/// compare equal.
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
