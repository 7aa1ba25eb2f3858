/*
 * Exposes LayoutRebuilder's two static rebuild calls to Lua and blocks construction; there are no
 * properties, so the field table is empty and object is passed as the base type.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_LayoutRebuilderWrap
{
	static Type classType = typeof(UnityEngine.UI.LayoutRebuilder);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("MarkLayoutForRebuild", MarkLayoutForRebuild),
			new LuaMethod("ForceRebuildLayoutImmediate", ForceRebuildLayoutImmediate),
			new LuaMethod("New", _CreateLayoutRebuilder),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.LayoutRebuilder", typeof(UnityEngine.UI.LayoutRebuilder), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLayoutRebuilder(IntPtr L)
	{
		// New only raises a Lua error, so Lua reaches this type only through its static methods.
		LuaDLL.luaL_error(L, "LayoutRebuilder class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MarkLayoutForRebuild(IntPtr L)
	{
		// Exactly one argument, the RectTransform at index 1, is fetched with GetUnityObject and
		// cast; no self object is read because both wrapped calls are static.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.RectTransform));
		UnityEngine.UI.LayoutRebuilder.MarkLayoutForRebuild(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ForceRebuildLayoutImmediate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.RectTransform));
		// Same single-argument shape as MarkLayoutForRebuild, but it calls the immediate rebuild.
		UnityEngine.UI.LayoutRebuilder.ForceRebuildLayoutImmediate(arg0);
		return 0;
	}
}
