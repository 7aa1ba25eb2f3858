/*
 * Binds UIAnimationCurveScale to Lua under UIAnimationCurveBase: two Vector3 fields for the start
 * and end local scale, plus the PlayDo and UpdateDo calls. Each field callback takes the object
 * from stack slot 1. Getters push the stored vector, and setters read a Vector3 from slot 3. When
 * no object is found at slot 1, the callbacks raise a Lua error, worded by whether slot 1 is a
 * table.
 */
using System;
using LuaInterface;

public class UIAnimationCurveScaleWrap
{
	static Type classType = typeof(UIAnimationCurveScale);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("PlayDo", PlayDo),
			new LuaMethod("UpdateDo", UpdateDo),
			new LuaMethod("New", _CreateUIAnimationCurveScale),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("startLocalScale", get_startLocalScale, set_startLocalScale),
			new LuaField("endLocalScale", get_endLocalScale, set_endLocalScale),
		};

		// StartDo, Play, Update and the base fields are not in this table. UIAnimationCurveBase is
		// named as the base type here.
		LuaScriptMgr.RegisterLib(L, "UIAnimationCurveScale", typeof(UIAnimationCurveScale), regs, fields, typeof(UIAnimationCurveBase));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUIAnimationCurveScale(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UIAnimationCurveScale obj = new UIAnimationCurveScale();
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
	static int get_startLocalScale(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// This is a direct cast, so a value of a different type at slot 1 throws
		// InvalidCastException rather than giving null.
		UIAnimationCurveScale obj = (UIAnimationCurveScale)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table means the member is unknown on it; a value of any other type is reported as
			// indexing nil.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startLocalScale");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startLocalScale on a nil value");
			}
		}

		// Push receives the stored Vector3 and leaves it as the single result.
		LuaScriptMgr.Push(L, obj.startLocalScale);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_startLocalScale(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIAnimationCurveScale obj = (UIAnimationCurveScale)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startLocalScale");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startLocalScale on a nil value");
			}
		}

		// Setting startLocalScale from Lua only stores the vector read from slot 3; no method runs
		// here.
		obj.startLocalScale = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_endLocalScale(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIAnimationCurveScale obj = (UIAnimationCurveScale)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name endLocalScale");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index endLocalScale on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.endLocalScale);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_endLocalScale(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIAnimationCurveScale obj = (UIAnimationCurveScale)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name endLocalScale");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index endLocalScale on a nil value");
			}
		}

		// The end scale is stored the same way, independently of the start scale; nothing here
		// checks one against the other.
		obj.endLocalScale = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayDo(IntPtr L)
	{
		// Only self is accepted. PlayDo runs on the component returned by GetUnityObjectSelf.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIAnimationCurveScale obj = (UIAnimationCurveScale)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIAnimationCurveScale");
		obj.PlayDo();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateDo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIAnimationCurveScale obj = (UIAnimationCurveScale)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIAnimationCurveScale");
		obj.UpdateDo();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Non-Unity operands become null through as before the comparison, so two of them compare
		// equal.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
