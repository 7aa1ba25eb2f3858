/*
 * Exposes BattleCameraController to Lua scripts as a library named "BattleCameraController",
 * registered with GSEMonoBehaviour as its base type. Register builds one table of methods and one
 * of fields, then hands both to LuaScriptMgr.RegisterLib, which routes Lua calls and field reads
 * or writes to the static callbacks below. The three numeric fields share one pattern: fetch the
 * C# object from stack slot 1, raise a Lua error if it is missing, then read or write the member.
 * Scripts cannot construct the type, and equality goes through Unity's object comparison.
 */
using System;
using LuaInterface;
using UnityEngine;
public class BattleCameraControllerWrap
{
	public static void Register(IntPtr L)
	{
		// Lua sees these names as callable entries; "__eq" is the metamethod Lua invokes for the
		// == operator.
		LuaMethod[] array = new LuaMethod[]
		{
			new LuaMethod("New", new LuaInterface.LuaCSFunction(BattleCameraControllerWrap._CreateBattleCameraController)),
			new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(BattleCameraControllerWrap.GetClassType)),
			new LuaMethod("__eq", new LuaInterface.LuaCSFunction(BattleCameraControllerWrap.Lua_Eq))
		};
		// Each field pairs a getter and a setter, so all three members are readable and writable
		// from Lua.
		LuaField[] array2 = new LuaField[]
		{
			new LuaField("mAutoMoveWheelValue", new LuaInterface.LuaCSFunction(BattleCameraControllerWrap.get_mAutoMoveWheelValue), new LuaInterface.LuaCSFunction(BattleCameraControllerWrap.set_mAutoMoveWheelValue)),
			new LuaField("zoomSpeedDamp", new LuaInterface.LuaCSFunction(BattleCameraControllerWrap.get_zoomSpeedDamp), new LuaInterface.LuaCSFunction(BattleCameraControllerWrap.set_zoomSpeedDamp)),
			new LuaField("shakeAllowMinFPS", new LuaInterface.LuaCSFunction(BattleCameraControllerWrap.get_shakeAllowMinFPS), new LuaInterface.LuaCSFunction(BattleCameraControllerWrap.set_shakeAllowMinFPS))
		};
		LuaScriptMgr.RegisterLib(L, "BattleCameraController", typeof(BattleCameraController), array, array2, typeof(GSEMonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateBattleCameraController(IntPtr L)
	{
		// Scripts cannot create the controller this way; calling New always raises this Lua error
		// and pushes no result.
		LuaDLL.luaL_error(L, "BattleCameraController class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the cached System.Type from classType and returns one result.
		LuaScriptMgr.Push(L, BattleCameraControllerWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_mAutoMoveWheelValue(IntPtr L)
	{
		// Slot 1 holds the receiver, the object that was indexed in Lua.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BattleCameraController battleCameraController = (BattleCameraController)luaObject;
		bool flag = battleCameraController == null;
		if (flag)
		{
			// The error message depends on what sat in slot 1: a plain Lua table that maps to no
			// controller gets "unknown member", and anything else, such as nil, gets the nil-index
			// message.
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			bool flag2 = luaTypes == LuaInterface.LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name mAutoMoveWheelValue");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mAutoMoveWheelValue on a nil value");
			}
		}
		// The return value of 1 tells Lua that one value, the field, was pushed.
		LuaScriptMgr.Push(L, battleCameraController.mAutoMoveWheelValue);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_zoomSpeedDamp(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BattleCameraController battleCameraController = (BattleCameraController)luaObject;
		bool flag = battleCameraController == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			bool flag2 = luaTypes == LuaInterface.LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name zoomSpeedDamp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index zoomSpeedDamp on a nil value");
			}
		}
		LuaScriptMgr.Push(L, battleCameraController.zoomSpeedDamp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_shakeAllowMinFPS(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BattleCameraController battleCameraController = (BattleCameraController)luaObject;
		bool flag = battleCameraController == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			bool flag2 = luaTypes == LuaInterface.LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name shakeAllowMinFPS");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index shakeAllowMinFPS on a nil value");
			}
		}
		LuaScriptMgr.Push(L, battleCameraController.shakeAllowMinFPS);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_mAutoMoveWheelValue(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BattleCameraController battleCameraController = (BattleCameraController)luaObject;
		bool flag = battleCameraController == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			bool flag2 = luaTypes == LuaInterface.LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name mAutoMoveWheelValue");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mAutoMoveWheelValue on a nil value");
			}
		}
		// Assignment arrives as (object, key, value), so the new value sits in slot 3. GetNumber's
		// result is narrowed to float; for example, 0.1 becomes the nearest float, about
		// 0.100000001.
		battleCameraController.mAutoMoveWheelValue = (float)LuaScriptMgr.GetNumber(L, 3);
		// Returning 0 means the setter pushes nothing back to Lua.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_zoomSpeedDamp(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BattleCameraController battleCameraController = (BattleCameraController)luaObject;
		bool flag = battleCameraController == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			bool flag2 = luaTypes == LuaInterface.LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name zoomSpeedDamp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index zoomSpeedDamp on a nil value");
			}
		}
		battleCameraController.zoomSpeedDamp = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_shakeAllowMinFPS(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		BattleCameraController battleCameraController = (BattleCameraController)luaObject;
		bool flag = battleCameraController == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			bool flag2 = luaTypes == LuaInterface.LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name shakeAllowMinFPS");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index shakeAllowMinFPS on a nil value");
			}
		}
		battleCameraController.shakeAllowMinFPS = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as-cast yields null for any value that is not a UnityEngine.Object, so comparing two
		// such values gives true.
		UnityEngine.Object @object = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses Unity's overloaded == for UnityEngine.Object, so a destroyed object also
		// compares equal to null.
		bool flag = @object == obj2;
		LuaScriptMgr.Push(L, flag);
		return 1;
	}

	/// <summary>
	/// Cached once per type and returned by GetClassType.
	/// </summary>
	private static System.Type classType = typeof(BattleCameraController);
}
