/*
 * Exposes AssetBundleRequest to Lua with read-only asset and allAssets fields. New always raises a
 * Lua error, so scripts only get instances from C# calls such as AssetBundle.LoadAssetAsync.
 */
using System;
using LuaInterface;

public class AssetBundleRequestWrap
{
	static Type classType = typeof(UnityEngine.AssetBundleRequest);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateAssetBundleRequest),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("asset", get_asset, null),
			new LuaField("allAssets", get_allAssets, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.AssetBundleRequest", typeof(UnityEngine.AssetBundleRequest), regs, fields, typeof(UnityEngine.AssetLoadOperation));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAssetBundleRequest(IntPtr L)
	{
		LuaDLL.luaL_error(L, "AssetBundleRequest class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_asset(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.AssetBundleRequest obj = (UnityEngine.AssetBundleRequest)o;

		// luaL_error does not return, so obj is non-null past this block. A table in slot 1
		// reports an unknown member; any other value reports indexing nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name asset");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index asset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.asset);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_allAssets(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.AssetBundleRequest obj = (UnityEngine.AssetBundleRequest)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name allAssets");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index allAssets on a nil value");
			}
		}

		// allAssets is an array, so it goes through PushArray rather than Push and reaches Lua as
		// a single value.
		LuaScriptMgr.PushArray(L, obj.allAssets);
		return 1;
	}
}
