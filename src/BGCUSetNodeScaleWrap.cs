/*
 * Exposes the BGCUSetNodeScale component to Lua in the same way: one scaling method, a childs
 * field holding a Transform array, equality and class-type lookup, registered with
 * GSEMonoBehaviour as its base. Every callback returns the count of values it left on the Lua
 * stack.
 */
using System;
using LuaInterface;
using UnityEngine;

public class BGCUSetNodeScaleWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("UpdateNodeScale", UpdateNodeScale),
			new LuaMethod("New", _CreateBGCUSetNodeScale),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("childs", get_childs, set_childs),
		};

		LuaScriptMgr.RegisterLib(L, "BGCUSetNodeScale", typeof(BGCUSetNodeScale), regs, fields, typeof(GSEMonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBGCUSetNodeScale(IntPtr L)
	{
		LuaDLL.luaL_error(L, "BGCUSetNodeScale class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Pushes the cached classType field, so Lua receives the System.Type of the wrapped component.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_childs(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUSetNodeScale obj = (BGCUSetNodeScale)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name childs");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index childs on a nil value");
			}
		}

		LuaScriptMgr.PushArray(L, obj.childs);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_childs(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUSetNodeScale obj = (BGCUSetNodeScale)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name childs");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index childs on a nil value");
			}
		}

		obj.childs = LuaScriptMgr.GetArrayObject<UnityEngine.Transform>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateNodeScale(IntPtr L)
	{
		// Expects the receiver in slot 1 and a Vector3 in slot 2, so a colon call with one vector
		// argument fills both.
		LuaScriptMgr.CheckArgsCount(L, 2);
		BGCUSetNodeScale obj = (BGCUSetNodeScale)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUSetNodeScale");
		Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		obj.UpdateNodeScale(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// The as casts turn any operand that is not a Unity object into null, so two such operands
		// compare true. For Unity objects, Unity's overloaded == is used, and under it a destroyed
		// object equals null.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	static Type classType = typeof(BGCUSetNodeScale);
}
