/*
 * Exposes ShaderVariantCollection to Lua with UnityEngine.Object as its base type. New creates an
 * empty collection, and WarmUp and isWarmedUp act on an instance passed as the first argument. The
 * __eq callback gives Lua equality by Unity object comparison.
 */
using System;
using LuaInterface;

public class ShaderVariantCollectionWrap
{
	static Type classType = typeof(UnityEngine.ShaderVariantCollection);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("WarmUp", WarmUp),
			new LuaMethod("New", _CreateShaderVariantCollection),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("isWarmedUp", get_isWarmedUp, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.ShaderVariantCollection", typeof(UnityEngine.ShaderVariantCollection), regs, fields, typeof(UnityEngine.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateShaderVariantCollection(IntPtr L)
	{
		// New takes no arguments, and CheckArgsCount rejects any other count.
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.ShaderVariantCollection obj = new UnityEngine.ShaderVariantCollection();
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
	static int get_isWarmedUp(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.ShaderVariantCollection obj = (UnityEngine.ShaderVariantCollection)o;

		// A null here means slot 1 held no collection: a table gets the "unknown member" message,
		// and anything else gets the nil-index message.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isWarmedUp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isWarmedUp on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.isWarmedUp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WarmUp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The collection is the only argument, in slot 1, which is where a Lua method call such as
		// obj:WarmUp() puts it.
		UnityEngine.ShaderVariantCollection obj = (UnityEngine.ShaderVariantCollection)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ShaderVariantCollection");
		obj.WarmUp();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Both sides go through "as", so any value that is not a Unity object becomes null, and
		// two such values compare equal. Unity's == also treats a destroyed object as equal to
		// null.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
