/*
 * Binds WELRODEX.CSPlayerAttrLuaData into Lua under that name, with System.Object as its base
 * type. Register lists ten instance methods plus New and GetClassType, and a getter/setter pair
 * for each of three list fields. Method callbacks check the exact stack size, take the instance
 * from slot 1, convert the numeric arguments and push at most one result, returning how many
 * values they pushed. Field accessors instead fetch the instance with GetLuaObject and raise a Lua
 * error naming the field when slot 1 holds no such object. All data lives in the wrapped object;
 * this class keeps only the cached Type.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class WELRODEX_CSPlayerAttrLuaDataWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("GetPlayerAttr", GetPlayerAttr),
			new LuaMethod("AddClientPoint", AddClientPoint),
			new LuaMethod("refreshPlayerAttr", refreshPlayerAttr),
			new LuaMethod("PlayerHasTask", PlayerHasTask),
			new LuaMethod("HasRune", HasRune),
			new LuaMethod("GetMiscVal", GetMiscVal),
			new LuaMethod("AddDmgArmorEffMods", AddDmgArmorEffMods),
			new LuaMethod("AddBeDmgArmorEffMods", AddBeDmgArmorEffMods),
			new LuaMethod("CalcDmgEffMods", CalcDmgEffMods),
			new LuaMethod("CalcBeDmgEffMods", CalcBeDmgEffMods),
			new LuaMethod("New", _CreateWELRODEX_CSPlayerAttrLuaData),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each field has both accessors, so Lua can read a list and also replace it as a whole.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("mDmgArmorEffMods", get_mDmgArmorEffMods, set_mDmgArmorEffMods),
			new LuaField("mBeDmgArmorEffMods", get_mBeDmgArmorEffMods, set_mBeDmgArmorEffMods),
			new LuaField("clientPts", get_clientPts, set_clientPts),
		};

		LuaScriptMgr.RegisterLib(L, "WELRODEX.CSPlayerAttrLuaData", typeof(WELRODEX.CSPlayerAttrLuaData), methods, fields, typeof(System.Object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateWELRODEX_CSPlayerAttrLuaData(IntPtr L)
	{
		// Only a call with no arguments creates an instance. Any argument raises an error that
		// names New, and luaL_error does not return.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			WELRODEX.CSPlayerAttrLuaData obj = new WELRODEX.CSPlayerAttrLuaData();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: WELRODEX.CSPlayerAttrLuaData.New");
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mDmgArmorEffMods(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSPlayerAttrLuaData obj = (WELRODEX.CSPlayerAttrLuaData)o;

		// A null here splits into two error messages. A Lua table in slot 1 is reported as lacking
		// this member, and any other value, including nil, is reported as indexing a nil value.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mDmgArmorEffMods");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mDmgArmorEffMods on a nil value");
			}
		}

		// Lua gets back the list object stored in the field, pushed with PushObject.
		LuaScriptMgr.PushObject(L, obj.mDmgArmorEffMods);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_mBeDmgArmorEffMods(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSPlayerAttrLuaData obj = (WELRODEX.CSPlayerAttrLuaData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mBeDmgArmorEffMods");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mBeDmgArmorEffMods on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.mBeDmgArmorEffMods);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_clientPts(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSPlayerAttrLuaData obj = (WELRODEX.CSPlayerAttrLuaData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name clientPts");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index clientPts on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.clientPts);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mDmgArmorEffMods(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSPlayerAttrLuaData obj = (WELRODEX.CSPlayerAttrLuaData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mDmgArmorEffMods");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mDmgArmorEffMods on a nil value");
			}
		}

		// Lua's __newindex order puts the object, the key and then the value on the stack, so the
		// new list is read from slot 3, not slot 2. GetNetObject is asked for exactly this List
		// type.
		obj.mDmgArmorEffMods = (System.Collections.Generic.List<WELRODEX.ArmorEffModOne>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<WELRODEX.ArmorEffModOne>));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_mBeDmgArmorEffMods(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSPlayerAttrLuaData obj = (WELRODEX.CSPlayerAttrLuaData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mBeDmgArmorEffMods");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mBeDmgArmorEffMods on a nil value");
			}
		}

		// This setter reads the same slot 3 as the other setters, but it replaces the list used by
		// the received-damage modifiers.
		obj.mBeDmgArmorEffMods = (System.Collections.Generic.List<WELRODEX.ArmorEffModOne>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<WELRODEX.ArmorEffModOne>));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_clientPts(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSPlayerAttrLuaData obj = (WELRODEX.CSPlayerAttrLuaData)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name clientPts");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index clientPts on a nil value");
			}
		}

		// The list type here is CSPoint2D, unlike the ArmorEffModOne lists above.
		obj.clientPts = (System.Collections.Generic.List<WELRODEX.CSPoint2D>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<WELRODEX.CSPoint2D>));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetPlayerAttr(IntPtr L)
	{
		// The count includes the instance, so 2 means self plus one argument.
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSPlayerAttrLuaData obj = (WELRODEX.CSPlayerAttrLuaData)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSPlayerAttrLuaData");
		// Lua numbers arrive as double and are cast to int, which truncates toward zero. For
		// example, 3.9 becomes 3 and -1.5 becomes -1.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		double o = obj.GetPlayerAttr(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddClientPoint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSPlayerAttrLuaData obj = (WELRODEX.CSPlayerAttrLuaData)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSPlayerAttrLuaData");
		// Both coordinates stay double, so fractional values such as 2.5 reach AddClientPoint
		// unchanged.
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		obj.AddClientPoint(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int refreshPlayerAttr(IntPtr L)
	{
		// Only the instance is expected. The call pushes nothing, so it returns 0 results.
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSPlayerAttrLuaData obj = (WELRODEX.CSPlayerAttrLuaData)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSPlayerAttrLuaData");
		obj.refreshPlayerAttr();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PlayerHasTask(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSPlayerAttrLuaData obj = (WELRODEX.CSPlayerAttrLuaData)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSPlayerAttrLuaData");
		// The task id is truncated to int in the same way as in GetPlayerAttr. The bool result
		// reaches Lua as true or false.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.PlayerHasTask(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int HasRune(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSPlayerAttrLuaData obj = (WELRODEX.CSPlayerAttrLuaData)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSPlayerAttrLuaData");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.HasRune(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetMiscVal(IntPtr L)
	{
		// A double result goes back to Lua as a Lua number.
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSPlayerAttrLuaData obj = (WELRODEX.CSPlayerAttrLuaData)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSPlayerAttrLuaData");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		double o = obj.GetMiscVal(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddDmgArmorEffMods(IntPtr L)
	{
		// The expected stack size is 3: the instance followed by two int arguments. Both are
		// truncated before AddDmgArmorEffMods runs, and nothing is pushed.
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSPlayerAttrLuaData obj = (WELRODEX.CSPlayerAttrLuaData)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSPlayerAttrLuaData");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.AddDmgArmorEffMods(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddBeDmgArmorEffMods(IntPtr L)
	{
		// This call follows the same pattern as AddDmgArmorEffMods but calls AddBeDmgArmorEffMods
		// on the instance.
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSPlayerAttrLuaData obj = (WELRODEX.CSPlayerAttrLuaData)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSPlayerAttrLuaData");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.AddBeDmgArmorEffMods(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CalcDmgEffMods(IntPtr L)
	{
		// The two ints are truncated, and the double from CalcDmgEffMods is pushed as the single
		// result.
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSPlayerAttrLuaData obj = (WELRODEX.CSPlayerAttrLuaData)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSPlayerAttrLuaData");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		double o = obj.CalcDmgEffMods(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CalcBeDmgEffMods(IntPtr L)
	{
		// Four values are required here, the instance plus three ints, one more than
		// CalcDmgEffMods takes. Passing only two ints fails the count check.
		LuaScriptMgr.CheckArgsCount(L, 4);
		WELRODEX.CSPlayerAttrLuaData obj = (WELRODEX.CSPlayerAttrLuaData)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSPlayerAttrLuaData");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		double o = obj.CalcBeDmgEffMods(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// The Type is computed once and shared by every GetClassType call.
	/// </summary>
	static Type classType = typeof(WELRODEX.CSPlayerAttrLuaData);

}
