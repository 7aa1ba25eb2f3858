/*
 * Binds MaskableGraphic to Lua with Graphic as the base type. It adds masking and clipping
 * methods, a read-write maskable flag, equality, and a New entry that only raises an error.
 * Methods check the exact argument count, including self, before reading arguments by position,
 * and return 0 for void calls or 1 when they push a value. The maskable accessors read the target
 * from slot 1 and, when setting, the new value from slot 3.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_MaskableGraphicWrap
{
	static Type classType = typeof(UnityEngine.UI.MaskableGraphic);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetModifiedMaterial", GetModifiedMaterial),
			new LuaMethod("Cull", Cull),
			new LuaMethod("SetClipRect", SetClipRect),
			new LuaMethod("RecalculateClipping", RecalculateClipping),
			new LuaMethod("RecalculateMasking", RecalculateMasking),
			new LuaMethod("New", _CreateMaskableGraphic),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// maskable is the only field, and it has both a getter and a setter.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("maskable", get_maskable, set_maskable),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.MaskableGraphic", typeof(UnityEngine.UI.MaskableGraphic), regs, fields, typeof(UnityEngine.UI.Graphic));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateMaskableGraphic(IntPtr L)
	{
		// New only raises a Lua error, so Lua cannot construct a MaskableGraphic.
		LuaDLL.luaL_error(L, "MaskableGraphic class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_maskable(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.MaskableGraphic obj = (UnityEngine.UI.MaskableGraphic)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name maskable");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index maskable on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.maskable);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_maskable(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.MaskableGraphic obj = (UnityEngine.UI.MaskableGraphic)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name maskable");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index maskable on a nil value");
			}
		}

		// GetBoolean reads the new flag from index 3, the value slot of a __newindex call.
		obj.maskable = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetModifiedMaterial(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.MaskableGraphic obj = (UnityEngine.UI.MaskableGraphic)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaskableGraphic");
		UnityEngine.Material arg0 = (UnityEngine.Material)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Material));
		UnityEngine.Material o = obj.GetModifiedMaterial(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Cull(IntPtr L)
	{
		// Three slots are required: self, a Rect in slot 2 and a bool in slot 3.
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.UI.MaskableGraphic obj = (UnityEngine.UI.MaskableGraphic)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaskableGraphic");
		// Rect is a struct, so it is fetched boxed through GetNetObject with its Type and unboxed
		// by the cast.
		UnityEngine.Rect arg0 = (UnityEngine.Rect)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Rect));
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.Cull(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetClipRect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.UI.MaskableGraphic obj = (UnityEngine.UI.MaskableGraphic)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaskableGraphic");
		UnityEngine.Rect arg0 = (UnityEngine.Rect)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Rect));
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		// SetClipRect takes the same Rect and bool pair as Cull and also returns nothing to Lua.
		obj.SetClipRect(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RecalculateClipping(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.MaskableGraphic obj = (UnityEngine.UI.MaskableGraphic)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaskableGraphic");
		// RecalculateClipping and RecalculateMasking take only self and push nothing.
		obj.RecalculateClipping();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RecalculateMasking(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.MaskableGraphic obj = (UnityEngine.UI.MaskableGraphic)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaskableGraphic");
		obj.RecalculateMasking();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Uses UnityEngine.Object's == operator, so a destroyed graphic compares equal to null.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
