/*
 * Binds the ControllerSwitch component into the Lua runtime. Register collects static callbacks
 * into a method table and a field table and passes both to LuaScriptMgr.RegisterLib, with
 * MonoBehaviour as the base type. Each callback reads its arguments from the Lua stack L, with the
 * component at index 1, and returns the number of values it pushed back. The field getters and
 * setters share one guard that raises a Lua error when index 1 holds no ControllerSwitch. The
 * error wording depends on whether that slot is a table. The only shared state is the cached
 * classType, which GetClassType pushes.
 */
using System;
using LuaInterface;
using UnityEngine;

public class ControllerSwitchWrap
{
	public static void Register(IntPtr L)
	{
		// The "__eq" entry makes Lua's == operator call Lua_Eq for these objects.
		var array = new LuaMethod[]
		{
			new LuaMethod("SetTargetControllerIndex", SetTargetControllerIndex),
			new LuaMethod("New", _CreateControllerSwitch),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq)
		};
		var array2 = new LuaField[]
		{
			new LuaField("anim1", get_anim1, set_anim1),
			new LuaField("anim2", get_anim2, set_anim2)
		};
		LuaScriptMgr.RegisterLib(L, "ControllerSwitch", typeof(ControllerSwitch), array, array2, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateControllerSwitch(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return normally, so the return below is not
		// reached in practice.
		LuaDLL.luaL_error(L, "ControllerSwitch class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, ControllerSwitchWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_anim1(IntPtr L)
	{
		object luaobject = LuaScriptMgr.GetLuaObject(L, 1);
		ControllerSwitch controllerSwitch = (ControllerSwitch)luaobject;
		// luaL_error does not return, so the Push below runs only with a real instance.
		if (controllerSwitch == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name anim1");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index anim1 on a nil value");
			}
		}
		LuaScriptMgr.Push(L, controllerSwitch.anim1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_anim2(IntPtr L)
	{
		object luaobject = LuaScriptMgr.GetLuaObject(L, 1);
		ControllerSwitch controllerSwitch = (ControllerSwitch)luaobject;
		if (controllerSwitch == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name anim2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index anim2 on a nil value");
			}
		}
		LuaScriptMgr.Push(L, controllerSwitch.anim2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_anim1(IntPtr L)
	{
		object luaobject = LuaScriptMgr.GetLuaObject(L, 1);
		ControllerSwitch controllerSwitch = (ControllerSwitch)luaobject;
		if (controllerSwitch == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name anim1");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index anim1 on a nil value");
			}
		}
		// The assigned value is read from index 3, after the object at 1 and the key at 2,
		// matching a Lua __newindex call.
		controllerSwitch.anim1 = (RuntimeAnimatorController)LuaScriptMgr.GetUnityObject(L, 3, typeof(RuntimeAnimatorController));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_anim2(IntPtr L)
	{
		object luaobject = LuaScriptMgr.GetLuaObject(L, 1);
		ControllerSwitch controllerSwitch = (ControllerSwitch)luaobject;
		if (controllerSwitch == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name anim2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index anim2 on a nil value");
			}
		}
		controllerSwitch.anim2 = (RuntimeAnimatorController)LuaScriptMgr.GetUnityObject(L, 3, typeof(RuntimeAnimatorController));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetTargetControllerIndex(IntPtr L)
	{
		// Exactly two arguments are required: the object and the index, as in
		// sw:SetTargetControllerIndex(1).
		LuaScriptMgr.CheckArgsCount(L, 2);
		ControllerSwitch controllerSwitch = (ControllerSwitch)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ControllerSwitch");
		// GetNumber yields a double, and the cast truncates toward zero, so 2.7 becomes 2 and -1.5
		// becomes -1.
		int index = (int)LuaScriptMgr.GetNumber(L, 2);
		controllerSwitch.SetTargetControllerIndex(index);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// `as` yields null for values that are not Unity objects. The == below uses Unity's
		// overloaded equality, so a destroyed object compares equal to null.
		UnityEngine.Object lhs = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object rhs = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool b = lhs == rhs;
		LuaScriptMgr.Push(L, b);
		return 1;
	}

	/// <summary>
	/// This cached Type is what GetClassType hands to Lua.
	/// </summary>
	private static Type classType = typeof(ControllerSwitch);
}
