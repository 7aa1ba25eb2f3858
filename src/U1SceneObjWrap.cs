/*
 * Registers U1SceneObj for Lua as a MonoBehaviour subtype. It adds no members of its own beyond
 * New, GetClassType and an equality operator.
 */
using System;
using LuaInterface;

public class U1SceneObjWrap
{
	static Type classType = typeof(U1SceneObj);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateU1SceneObj),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "U1SceneObj", typeof(U1SceneObj), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateU1SceneObj(IntPtr L)
	{
		// New takes no arguments. It pushes a component made with new, not one added to a
		// GameObject.
		LuaScriptMgr.CheckArgsCount(L, 0);
		U1SceneObj obj = new U1SceneObj();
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
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn any value that is not a UnityEngine.Object into null.
		// UnityEngine.Object's == operator then compares the two results.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
