/*
 * Binds UnityEngine.UI.RectMask2D for Lua. Register lists four instance methods plus New,
 * GetClassType and __eq, and two properties that have getters but null setters, so Lua can read
 * rectTransform and canvasRect but not assign them. RegisterLib receives UIBehaviour as the parent
 * type. Method callbacks first check the exact argument count, with the mask itself in slot 1 and
 * its arguments from slot 2 on. They then forward to the RectMask2D and push a result only when
 * the call returns one.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_RectMask2DWrap
{
	static Type classType = typeof(UnityEngine.UI.RectMask2D);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("AddClippable", AddClippable),
			new LuaMethod("RemoveClippable", RemoveClippable),
			new LuaMethod("IsRaycastLocationValid", IsRaycastLocationValid),
			new LuaMethod("PerformClipping", PerformClipping),
			new LuaMethod("New", _CreateRectMask2D),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("rectTransform", get_rectTransform, null),
			new LuaField("canvasRect", get_canvasRect, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.RectMask2D", typeof(UnityEngine.UI.RectMask2D), regs, fields, typeof(UnityEngine.EventSystems.UIBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateRectMask2D(IntPtr L)
	{
		// New accepts exactly zero Lua arguments, as CheckArgsCount enforces, and pushes the new
		// mask as its one result.
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.UI.RectMask2D obj = new UnityEngine.UI.RectMask2D();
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
	static int get_rectTransform(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.RectMask2D obj = (UnityEngine.UI.RectMask2D)o;

		// Slot 1 did not yield an object. A table there means the name is not a known member;
		// anything else is treated as indexing nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rectTransform");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rectTransform on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.rectTransform);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_canvasRect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.RectMask2D obj = (UnityEngine.UI.RectMask2D)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name canvasRect");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index canvasRect on a nil value");
			}
		}

		// canvasRect is a Rect value and goes through PushValue rather than the Push used for
		// rectTransform.
		LuaScriptMgr.PushValue(L, obj.canvasRect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddClippable(IntPtr L)
	{
		// Expects exactly two values: the mask in slot 1 and the IClippable in slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.RectMask2D obj = (UnityEngine.UI.RectMask2D)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RectMask2D");
		// IClippable is an interface, so it is fetched with GetNetObject and cast to the interface
		// rather than through the Unity object getter.
		UnityEngine.UI.IClippable arg0 = (UnityEngine.UI.IClippable)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.UI.IClippable));
		obj.AddClippable(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveClippable(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.RectMask2D obj = (UnityEngine.UI.RectMask2D)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RectMask2D");
		UnityEngine.UI.IClippable arg0 = (UnityEngine.UI.IClippable)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.UI.IClippable));
		obj.RemoveClippable(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsRaycastLocationValid(IntPtr L)
	{
		// Three values: the mask, a Vector2 point in slot 2 and a Camera in slot 3. The bool
		// answer is the one pushed result.
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.UI.RectMask2D obj = (UnityEngine.UI.RectMask2D)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RectMask2D");
		UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
		UnityEngine.Camera arg1 = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Camera));
		bool o = obj.IsRaycastLocationValid(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PerformClipping(IntPtr L)
	{
		// Only the mask itself is passed, and nothing is pushed, so Lua gets no return value.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.RectMask2D obj = (UnityEngine.UI.RectMask2D)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RectMask2D");
		obj.PerformClipping();
		return 0;
	}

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
