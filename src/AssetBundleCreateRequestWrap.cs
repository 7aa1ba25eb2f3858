/*
 * Binds Unity's AssetBundleCreateRequest into Lua. Register installs a New that only raises an
 * error, a class-type query and a read-only assetBundle field. Each callback returns how many
 * values it left on the Lua stack.
 */
using System;
using LuaInterface;

public class AssetBundleCreateRequestWrap
{
	static Type classType = typeof(UnityEngine.AssetBundleCreateRequest);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateAssetBundleCreateRequest),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("assetBundle", get_assetBundle, null),
		};

		// AssetLoadOperation is passed as the base type. The null setter above registers no Lua
		// setter for assetBundle.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.AssetBundleCreateRequest", typeof(UnityEngine.AssetBundleCreateRequest), regs, fields, typeof(UnityEngine.AssetLoadOperation));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAssetBundleCreateRequest(IntPtr L)
	{
		LuaDLL.luaL_error(L, "AssetBundleCreateRequest class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_assetBundle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.AssetBundleCreateRequest obj = (UnityEngine.AssetBundleCreateRequest)o;

		// luaL_error raises a Lua error and does not return, so the push below only runs for a
		// non-null object. A table in slot 1 gets the unknown-member message; any other value gets
		// the nil-index one.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name assetBundle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index assetBundle on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.assetBundle);
		return 1;
	}
}
