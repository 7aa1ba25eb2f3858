/*
 * Exposes the plain class BGLoadedAssetBundle to Lua with object as its base, and unlike the
 * component wrappers it can be constructed from scripts. New builds an instance from an
 * AssetBundle and an integer. The refCount and bundle fields get read and write accessors that all
 * share the same guard against a missing object. No __eq entry is registered here.
 */
using System;
using LuaInterface;
using UnityEngine;

public class BGLoadedAssetBundleWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateBGLoadedAssetBundle),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("refCount", get_refCount, set_refCount),
			new LuaField("bundle", get_bundle, set_bundle),
		};

		LuaScriptMgr.RegisterLib(L, "BGLoadedAssetBundle", typeof(BGLoadedAssetBundle), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBGLoadedAssetBundle(IntPtr L)
	{
		// lua_gettop gives the number of arguments; only exactly two are accepted, and any other
		// count falls through to the error.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 2)
		{
			UnityEngine.AssetBundle arg0 = (AssetBundle)LuaScriptMgr.GetUnityObject(L, 1, typeof(AssetBundle));
			// The (int) cast truncates toward zero, so 2.9 becomes 2 and -1.5 becomes -1.
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			BGLoadedAssetBundle obj = new BGLoadedAssetBundle(arg0,arg1);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: BGLoadedAssetBundle.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_refCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGLoadedAssetBundle obj = (BGLoadedAssetBundle)o;

		// This guard is shared by all four accessors: if slot 1 is a table, the unknown-member
		// error is raised, and any other value that yields no object raises the nil-index error.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name refCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index refCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.refCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bundle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGLoadedAssetBundle obj = (BGLoadedAssetBundle)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bundle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bundle on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.bundle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_refCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGLoadedAssetBundle obj = (BGLoadedAssetBundle)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name refCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index refCount on a nil value");
			}
		}

		// Assignments from Lua are truncated the same way as in New, so obj.refCount = 3.7 stores
		// 3.
		obj.refCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bundle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGLoadedAssetBundle obj = (BGLoadedAssetBundle)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bundle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bundle on a nil value");
			}
		}

		// Slot 3 is read as an AssetBundle, the same type New takes for its first argument.
		obj.bundle = (AssetBundle)LuaScriptMgr.GetUnityObject(L, 3, typeof(AssetBundle));
		return 0;
	}

	static Type classType = typeof(BGLoadedAssetBundle);
}
