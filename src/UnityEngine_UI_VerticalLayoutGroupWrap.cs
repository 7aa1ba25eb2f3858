/*
 * Exposes UnityEngine.UI.VerticalLayoutGroup to Lua as a table of callbacks registered under the
 * class's full name, with HorizontalOrVerticalLayoutGroup given as its base type. Register must
 * run before Lua code can use the name. Each callback checks the argument count first, then takes
 * the self object from stack slot 1 and forwards to the component. Its return value tells Lua how
 * many results it pushed.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_VerticalLayoutGroupWrap
{
	static Type classType = typeof(UnityEngine.UI.VerticalLayoutGroup);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("CalculateLayoutInputHorizontal", CalculateLayoutInputHorizontal),
			new LuaMethod("CalculateLayoutInputVertical", CalculateLayoutInputVertical),
			new LuaMethod("SetLayoutHorizontal", SetLayoutHorizontal),
			new LuaMethod("SetLayoutVertical", SetLayoutVertical),
			new LuaMethod("New", _CreateVerticalLayoutGroup),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// Only the seven entries in regs are registered here, and fields is empty, so this class
		// adds no properties of its own.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.VerticalLayoutGroup", typeof(UnityEngine.UI.VerticalLayoutGroup), regs, fields, typeof(UnityEngine.UI.HorizontalOrVerticalLayoutGroup));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateVerticalLayoutGroup(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.UI.VerticalLayoutGroup obj = new UnityEngine.UI.VerticalLayoutGroup();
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
	static int CalculateLayoutInputHorizontal(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Slot 1 is the self argument of a colon call from Lua, and it is cast straight to
		// VerticalLayoutGroup.
		UnityEngine.UI.VerticalLayoutGroup obj = (UnityEngine.UI.VerticalLayoutGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "VerticalLayoutGroup");
		obj.CalculateLayoutInputHorizontal();
		// Returns zero because the layout calls return nothing to Lua.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CalculateLayoutInputVertical(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.VerticalLayoutGroup obj = (UnityEngine.UI.VerticalLayoutGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "VerticalLayoutGroup");
		obj.CalculateLayoutInputVertical();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLayoutHorizontal(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.VerticalLayoutGroup obj = (UnityEngine.UI.VerticalLayoutGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "VerticalLayoutGroup");
		obj.SetLayoutHorizontal();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLayoutVertical(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.VerticalLayoutGroup obj = (UnityEngine.UI.VerticalLayoutGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "VerticalLayoutGroup");
		obj.SetLayoutVertical();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast turns any value that is not a UnityEngine.Object into null, and two such
		// values therefore compare equal.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's overloaded ==, which also treats a destroyed object as
		// equal to null, rather than plain reference identity.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
