/*
 * Exposes GSEMonoBehaviour to Lua with MonoBehaviour as its base type. It adds only New,
 * GetClassType and an equality metamethod. New raises an error on every call, because Unity
 * components are not created with a constructor.
 */
using System;
using LuaInterface;
using UnityEngine;

public class GSEMonoBehaviourWrap
{
	public static void Register(IntPtr L)
	{
		// "__eq" is the Lua metamethod for ==, so a == b in Lua on these objects runs Lua_Eq.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateGSEMonoBehaviour),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "GSEMonoBehaviour", typeof(GSEMonoBehaviour), regs, fields, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateGSEMonoBehaviour(IntPtr L)
	{
		LuaDLL.luaL_error(L, "GSEMonoBehaviour class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// A value that is not a UnityEngine.Object becomes null after the as-cast.
		UnityEngine.Object lvie = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object lvo = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// UnityEngine.Object overloads ==, so a destroyed object compares equal to null instead of
		// being compared by reference alone.
		bool f = lvie == lvo;
		LuaScriptMgr.Push(L, f);
		return 1;
	}	

	static Type classType = typeof(GSEMonoBehaviour);
}
