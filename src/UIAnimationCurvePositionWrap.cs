/*
 * Binds UIAnimationCurvePosition to Lua, with UIAnimationCurveBase named as its base type. It
 * registers one field of its own and four methods. Each method takes only the component as self
 * and calls the C# method of the same name. The field callbacks take the object from slot 1 and
 * raise a Lua error when none is found.
 */
using System;
using LuaInterface;

public class UIAnimationCurvePositionWrap
{
	static Type classType = typeof(UIAnimationCurvePosition);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("ResetStartPosition", ResetStartPosition),
			new LuaMethod("StartDo", StartDo),
			new LuaMethod("PlayDo", PlayDo),
			new LuaMethod("UpdateDo", UpdateDo),
			new LuaMethod("New", _CreateUIAnimationCurvePosition),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("endTransform", get_endTransform, set_endTransform),
		};

		// StartDo, PlayDo and UpdateDo are listed in both this table and
		// UIAnimationCurveBaseWrap's. The entries here call them through a
		// UIAnimationCurvePosition reference.
		LuaScriptMgr.RegisterLib(L, "UIAnimationCurvePosition", typeof(UIAnimationCurvePosition), regs, fields, typeof(UIAnimationCurveBase));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUIAnimationCurvePosition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UIAnimationCurvePosition obj = new UIAnimationCurvePosition();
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
	static int get_endTransform(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// The direct cast throws InvalidCastException for an object of another type at slot 1;
		// only null reaches the error branch.
		UIAnimationCurvePosition obj = (UIAnimationCurvePosition)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table at slot 1 gets the unknown-member message; any other value gets the
			// nil-index one.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name endTransform");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index endTransform on a nil value");
			}
		}

		// The Transform goes back through Push, unlike the AnimationCurve fields, which use
		// PushObject.
		LuaScriptMgr.Push(L, obj.endTransform);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_endTransform(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIAnimationCurvePosition obj = (UIAnimationCurvePosition)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name endTransform");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index endTransform on a nil value");
			}
		}

		// Slot 3 is fetched by GetUnityObject with the Transform type, and the result is cast
		// before it is stored as the end target.
		obj.endTransform = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetStartPosition(IntPtr L)
	{
		// Self must be the only argument. ResetStartPosition then runs on the component fetched by
		// GetUnityObjectSelf.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIAnimationCurvePosition obj = (UIAnimationCurvePosition)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIAnimationCurvePosition");
		obj.ResetStartPosition();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartDo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIAnimationCurvePosition obj = (UIAnimationCurvePosition)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIAnimationCurvePosition");
		obj.StartDo();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayDo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIAnimationCurvePosition obj = (UIAnimationCurvePosition)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIAnimationCurvePosition");
		obj.PlayDo();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateDo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIAnimationCurvePosition obj = (UIAnimationCurvePosition)LuaScriptMgr.GetUnityObjectSelf(L, 1, "UIAnimationCurvePosition");
		obj.UpdateDo();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Values that are not UnityEngine.Object turn into null, and UnityEngine.Object's == then
		// decides equality.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
