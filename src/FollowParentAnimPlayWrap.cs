/*
 * Exposes the FollowParentAnimPlay component type to Lua with MonoBehaviour as its registered
 * base, adding only a constructor stub that always errors, a type getter and an __eq metamethod.
 */
using System;
using LuaInterface;

public class FollowParentAnimPlayWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateFollowParentAnimPlay),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "FollowParentAnimPlay", typeof(FollowParentAnimPlay), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFollowParentAnimPlay(IntPtr L)
	{
		LuaDLL.luaL_error(L, "FollowParentAnimPlay class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast turns any argument that is not a UnityEngine.Object into null, and Unity's
		// == counts a destroyed object as null, so two destroyed components compare equal.
		UnityEngine.Object obj = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;;
		bool o = obj == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	static Type classType = typeof(FollowParentAnimPlay);
}
