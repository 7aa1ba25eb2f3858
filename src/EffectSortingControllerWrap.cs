/*
 * Makes EffectSortingController usable from Lua: three sorting-layer methods, three read/write
 * fields, a type query and Unity-object equality. The class is registered with GSEMonoBehaviour as
 * its base type. New raises an error, so instances reach Lua only from C#. The getters and setters
 * first check that slot 1 holds the controller and choose an error message from its Lua type. The
 * setters read the new value from slot 3, after the object and the key. The method wrappers check
 * the exact argument count before resolving the object.
 */
using System;
using UnityEngine;

public class EffectSortingControllerWrap
{
	static System.Type classType = typeof(EffectSortingController);

	public EffectSortingControllerWrap()
	{
	}

	public static void Register(System.IntPtr L)
	{
		// Lua scripts call the three sorting methods by these names; "__eq" makes Lua's ==
		// operator use Lua_Eq.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("UseParentCanvasSortingLayer", UseParentCanvasSortingLayer),
			new LuaMethod("UseIncreaseSortingLayer", UseIncreaseSortingLayer),
			new LuaMethod("UseCustomSortingLayer", UseCustomSortingLayer),
			new LuaMethod("New", _CreateEffectSortingController),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("defaultSortingLayerName", get_defaultSortingLayerName, set_defaultSortingLayerName),
			new LuaField("layer", get_layer, set_layer),
			new LuaField("orderInLayer", get_orderInLayer, set_orderInLayer),
		};

		// GSEMonoBehaviour is passed as the base type of the Lua class.
		LuaScriptMgr.RegisterLib(L, "EffectSortingController", typeof(EffectSortingController), regs, fields, typeof(GSEMonoBehaviour));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateEffectSortingController(System.IntPtr L)
	{
		// New only raises an error, so Lua cannot create this controller.
		LuaInterface.LuaDLL.luaL_error(L, "EffectSortingController class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Get run-time type wrapped by this table, it can used for check type when call static function
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_defaultSortingLayerName(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectSortingController obj = (EffectSortingController)o;

		if (obj == null)
		{
			// When slot 1 is not an EffectSortingController, a table gets "unknown member name"
			// and any other value gets the nil-index message.
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name defaultSortingLayerName");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index defaultSortingLayerName on a nil value");
			}
		}

		// The string field is pushed as the single return value.
		LuaScriptMgr.Push(L, obj.defaultSortingLayerName);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_layer(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectSortingController obj = (EffectSortingController)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name layer");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index layer on a nil value");
			}
		}

		// layer is a UnityEngine.SortingLayer struct, so it is pushed with PushValue instead of
		// Push.
		LuaScriptMgr.PushValue(L, obj.layer);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_orderInLayer(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectSortingController obj = (EffectSortingController)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name orderInLayer");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index orderInLayer on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.orderInLayer);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_defaultSortingLayerName(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectSortingController obj = (EffectSortingController)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name defaultSortingLayerName");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index defaultSortingLayerName on a nil value");
			}
		}

		// The new name is read as a string from slot 3, after the object and the key.
		obj.defaultSortingLayerName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_layer(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectSortingController obj = (EffectSortingController)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name layer");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index layer on a nil value");
			}
		}

		// Slot 3 must hold a SortingLayer value; it is fetched as an object and unboxed to the
		// struct.
		obj.layer = (UnityEngine.SortingLayer)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.SortingLayer));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_orderInLayer(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectSortingController obj = (EffectSortingController)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name orderInLayer");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index orderInLayer on a nil value");
			}
		}

		// The Lua number is truncated toward zero, so 4.7 sets orderInLayer to 4.
		obj.orderInLayer = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UseParentCanvasSortingLayer(System.IntPtr L)
	{
		// Only the object itself may be passed; any other argument count raises an error.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Slot 1 is resolved with GetUnityObjectSelf, the Unity-object accessor, and the type name
		// is used in its error message.
		EffectSortingController obj = (EffectSortingController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "EffectSortingController");
		obj.UseParentCanvasSortingLayer();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UseIncreaseSortingLayer(System.IntPtr L)
	{
		// Follows the same steps as UseParentCanvasSortingLayer: a one-argument check, object
		// lookup, then the call.
		LuaScriptMgr.CheckArgsCount(L, 1);
		EffectSortingController obj = (EffectSortingController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "EffectSortingController");
		obj.UseIncreaseSortingLayer();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UseCustomSortingLayer(System.IntPtr L)
	{
		// Four slots are required: the object followed by three numeric arguments.
		LuaScriptMgr.CheckArgsCount(L, 4);
		EffectSortingController obj = (EffectSortingController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "EffectSortingController");
		// Each argument is truncated to int, so obj:UseCustomSortingLayer(1, 2.5, 3) passes (1, 2,
		// 3).
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		obj.UseCustomSortingLayer(arg0,arg1,arg2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		// __eq receives exactly the two compared operands.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Unity's overloaded == treats a destroyed object as null, and values that are not Unity
		// objects become null through the as casts.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
