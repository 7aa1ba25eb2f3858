/*
 * Exposes the looping horizontal scroll list type to Lua, with a blocked constructor, a type query
 * and an equality operator.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using LuaInterface;
public class UnityEngine_UI_LoopHorizontalScrollRectWrap 
{
	static LuaMethod[] lmethods = new LuaMethod[]
	{
		new LuaMethod("New", _CreateUnityEngine_UI_LoopHorizontalScrollRect),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	static LuaField[] lfields = new LuaField[]
	{
	};

	static Type classType = typeof(UnityEngine.UI.LoopHorizontalScrollRect);

	public static void Register(IntPtr L)
	{
		// Passing LoopScrollRect as the parent type registers the class under that base, so only
		// these three methods and no fields are added here.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.LoopHorizontalScrollRect", typeof(UnityEngine.UI.LoopHorizontalScrollRect), lmethods, lfields, typeof(UnityEngine.UI.LoopScrollRect));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_UI_LoopHorizontalScrollRect(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return normally; the return value only
		// satisfies the signature.
		LuaDLL.luaL_error(L, "UnityEngine.UI.LoopHorizontalScrollRect class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		// The return value tells Lua how many results were pushed.
		return 1;
	}
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
    	LuaScriptMgr.CheckArgsCount(L, 2);
        UnityEngine.Object obj = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        // Any argument that is not a UnityEngine.Object becomes null first; Unity's overloaded ==
        // then also counts destroyed objects as equal to null.
        bool o = obj == obj2;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
