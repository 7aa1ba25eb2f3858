/*
 * Exposes ContentSizeFitter to Lua with New, GetClassType, an __eq that compares as Unity objects,
 * and read-write horizontalFit and verticalFit fields, both of type FitMode. The four accessors
 * resolve the fitter in slot 1 and raise a Lua error naming the member when that fails. Setters
 * read the new value from slot 3. UIBehaviour is the base type.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_ContentSizeFitterWrap
{
	static Type classType = typeof(UnityEngine.UI.ContentSizeFitter);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateContentSizeFitter),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("horizontalFit", get_horizontalFit, set_horizontalFit),
			new LuaField("verticalFit", get_verticalFit, set_verticalFit),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.ContentSizeFitter", typeof(UnityEngine.UI.ContentSizeFitter), regs, fields, typeof(UnityEngine.EventSystems.UIBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateContentSizeFitter(IntPtr L)
	{
		// No arguments are accepted, and the new fitter is pushed as the only result.
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.UI.ContentSizeFitter obj = new UnityEngine.UI.ContentSizeFitter();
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
	static int get_horizontalFit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.ContentSizeFitter obj = (UnityEngine.UI.ContentSizeFitter)o;

		// Null means slot 1 held no fitter. A Lua table is reported as an unknown member, and any
		// other value as indexing nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name horizontalFit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index horizontalFit on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.horizontalFit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_horizontalFit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.ContentSizeFitter obj = (UnityEngine.UI.ContentSizeFitter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name horizontalFit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index horizontalFit on a nil value");
			}
		}

		// The cast unboxes slot 3 into FitMode, so the value must be a boxed FitMode or its
		// underlying integer type. Only the horizontal axis changes.
		obj.horizontalFit = (UnityEngine.UI.ContentSizeFitter.FitMode)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.UI.ContentSizeFitter.FitMode));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_verticalFit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.ContentSizeFitter obj = (UnityEngine.UI.ContentSizeFitter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name verticalFit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index verticalFit on a nil value");
			}
		}

		// verticalFit is a separate setting from horizontalFit, so reading one never reflects the
		// other.
		LuaScriptMgr.Push(L, obj.verticalFit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_verticalFit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.ContentSizeFitter obj = (UnityEngine.UI.ContentSizeFitter)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name verticalFit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index verticalFit on a nil value");
			}
		}

		// This is the same unboxing as the horizontal setter, applied to the vertical axis only.
		obj.verticalFit = (UnityEngine.UI.ContentSizeFitter.FitMode)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.UI.ContentSizeFitter.FitMode));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Both slots pass through "as UnityEngine.Object", so a destroyed fitter compares equal to
		// a non-Unity value under Unity's ==.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
