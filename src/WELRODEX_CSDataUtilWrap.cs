/*
 * Exposes the static members of WELRODEX.CSDataUtil to Lua scripts as a library named
 * WELRODEX.CSDataUtil. Register builds two tables and hands them to LuaScriptMgr.RegisterLib: one
 * holds callbacks for four static methods plus New and GetClassType, and the other holds getter
 * and setter pairs for eleven static fields. It must run on a Lua state before scripts use the
 * library. Each callback reads its inputs from the Lua stack, converts them to C# types and reads
 * or writes the shared static state of CSDataUtil directly. It then returns how many values it
 * pushed back.
 */
using System;
using LuaInterface;

public class WELRODEX_CSDataUtilWrap
{
	/// <summary>
	/// L is the native Lua state pointer, and every callback below receives the same state.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// The string in each entry is the name Lua scripts call, so renaming a string breaks
		// existing scripts even if the C# method keeps its name.
		LuaMethod[] arrayMethod = new LuaMethod[]
		{
			new LuaMethod("AddPathFindTick", AddPathFindTick),
			new LuaMethod("SetBasePos", SetBasePos),
			new LuaMethod("AddRetreatRandomPos", AddRetreatRandomPos),
			new LuaMethod("SetMapCenter", SetMapCenter),
			new LuaMethod("New", _CreateWELRODEX_CSDataUtil),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry pairs a Lua-visible field name with a getter and a setter, so scripts can
		// both read and assign every one of these statics.
		LuaField[] arrayField = new LuaField[]
		{
			new LuaField("MAX_TEAM_COUNT", get_MAX_TEAM_COUNT, set_MAX_TEAM_COUNT),
			new LuaField("s_enemyBasePos", get_s_enemyBasePos, set_s_enemyBasePos),
			new LuaField("s_retreatRandomPos", get_s_retreatRandomPos, set_s_retreatRandomPos),
			new LuaField("isSet", get_isSet, set_isSet),
			new LuaField("s_mapXmin", get_s_mapXmin, set_s_mapXmin),
			new LuaField("s_mapXmax", get_s_mapXmax, set_s_mapXmax),
			new LuaField("s_mapYmin", get_s_mapYmin, set_s_mapYmin),
			new LuaField("s_mapYmax", get_s_mapYmax, set_s_mapYmax),
			new LuaField("s_findPathTickLv", get_s_findPathTickLv, set_s_findPathTickLv),
			new LuaField("s_mapCenter", get_s_mapCenter, set_s_mapCenter),
			new LuaField("s_mapSize", get_s_mapSize, set_s_mapSize),
		};

		// A null is passed in the final argument slot, alongside the method and field tables.
		LuaScriptMgr.RegisterLib(L, "WELRODEX.CSDataUtil", typeof(WELRODEX.CSDataUtil), arrayMethod, arrayField, null);
	}

	/// <summary>
	/// The attribute lets the runtime call this static method from native Lua code, which
	/// ahead-of-time compiled builds need; every callback here carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateWELRODEX_CSDataUtil(IntPtr L)
	{
		// luaL_error raises a Lua error, so a script calling New fails instead of receiving an
		// instance.
		LuaDLL.luaL_error(L, "WELRODEX.CSDataUtil class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Cached once so GetClassType does not evaluate typeof on each call.
	/// </summary>
	static Type classType = typeof(WELRODEX.CSDataUtil);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Returning 1 tells Lua that one value, the Type object, was left on the stack as the
		// result.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MAX_TEAM_COUNT(IntPtr L)
	{
		LuaScriptMgr.Push(L, WELRODEX.CSDataUtil.MAX_TEAM_COUNT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_s_enemyBasePos(IntPtr L)
	{
		// Array and list fields go through PushArray, while the path-tick list uses PushObject and
		// the two points use PushValue, matching each field's push helper.
		LuaScriptMgr.PushArray(L, WELRODEX.CSDataUtil.s_enemyBasePos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_s_retreatRandomPos(IntPtr L)
	{
		LuaScriptMgr.PushArray(L, WELRODEX.CSDataUtil.s_retreatRandomPos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isSet(IntPtr L)
	{
		LuaScriptMgr.Push(L, WELRODEX.CSDataUtil.isSet);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_s_mapXmin(IntPtr L)
	{
		LuaScriptMgr.Push(L, WELRODEX.CSDataUtil.s_mapXmin);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_s_mapXmax(IntPtr L)
	{
		LuaScriptMgr.Push(L, WELRODEX.CSDataUtil.s_mapXmax);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_s_mapYmin(IntPtr L)
	{
		LuaScriptMgr.Push(L, WELRODEX.CSDataUtil.s_mapYmin);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_s_mapYmax(IntPtr L)
	{
		LuaScriptMgr.Push(L, WELRODEX.CSDataUtil.s_mapYmax);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_s_findPathTickLv(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, WELRODEX.CSDataUtil.s_findPathTickLv);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_s_mapCenter(IntPtr L)
	{
		LuaScriptMgr.PushValue(L, WELRODEX.CSDataUtil.s_mapCenter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_s_mapSize(IntPtr L)
	{
		LuaScriptMgr.PushValue(L, WELRODEX.CSDataUtil.s_mapSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MAX_TEAM_COUNT(IntPtr L)
	{
		// The new value is read from stack slot 3, the position every setter here uses. The cast
		// truncates toward zero, so assigning 4.9 stores 4 and -1.5 stores -1.
		WELRODEX.CSDataUtil.MAX_TEAM_COUNT = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_s_enemyBasePos(IntPtr L)
	{
		// The whole array reference is replaced by what Lua supplies, not merged element by
		// element.
		WELRODEX.CSDataUtil.s_enemyBasePos = LuaScriptMgr.GetArrayObject<WELRODEX.CSPoint2D>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_s_retreatRandomPos(IntPtr L)
	{
		WELRODEX.CSDataUtil.s_retreatRandomPos = LuaScriptMgr.GetArrayObject<System.Collections.Generic.List<WELRODEX.CSPoint2D>>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isSet(IntPtr L)
	{
		// Returning 0 means the setter leaves no results on the Lua stack.
		WELRODEX.CSDataUtil.isSet = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_s_mapXmin(IntPtr L)
	{
		// The map bounds are stored as Lua numbers without rounding, unlike MAX_TEAM_COUNT.
		WELRODEX.CSDataUtil.s_mapXmin = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_s_mapXmax(IntPtr L)
	{
		WELRODEX.CSDataUtil.s_mapXmax = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_s_mapYmin(IntPtr L)
	{
		WELRODEX.CSDataUtil.s_mapYmin = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_s_mapYmax(IntPtr L)
	{
		WELRODEX.CSDataUtil.s_mapYmax = LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_s_findPathTickLv(IntPtr L)
	{
		// GetNetObject is given the expected list type, and the result is cast to that type before
		// being stored.
		WELRODEX.CSDataUtil.s_findPathTickLv = (System.Collections.Generic.List<WELRODEX.CSDataUtil.STPathFindTickLV>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<WELRODEX.CSDataUtil.STPathFindTickLV>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_s_mapCenter(IntPtr L)
	{
		// s_mapCenter and s_mapSize are both read as CSPoint2D objects from slot 3.
		WELRODEX.CSDataUtil.s_mapCenter = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.CSPoint2D));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_s_mapSize(IntPtr L)
	{
		WELRODEX.CSDataUtil.s_mapSize = (WELRODEX.CSPoint2D)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.CSPoint2D));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddPathFindTick(IntPtr L)
	{
		// The argument count is checked against 3 before slots 1 to 3 are read as positional
		// arguments.
		LuaScriptMgr.CheckArgsCount(L, 3);
		// Only the first argument is truncated to int, so AddPathFindTick(2.7, 0.5, 1.25) forwards
		// 2, 0.5 and 1.25.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		double arg1 = LuaScriptMgr.GetNumber(L, 2);
		double arg2 = LuaScriptMgr.GetNumber(L, 3);
		WELRODEX.CSDataUtil.AddPathFindTick(arg0,arg1,arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBasePos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		// All three arguments of SetBasePos are truncated, so (1.9, 10.2, -3.8) becomes (1, 10,
		// -3).
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		WELRODEX.CSDataUtil.SetBasePos(arg0,arg1,arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddRetreatRandomPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		// As with AddPathFindTick, only the first argument is truncated; the other two pass
		// through as doubles.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		double arg1 = LuaScriptMgr.GetNumber(L, 2);
		double arg2 = LuaScriptMgr.GetNumber(L, 3);
		WELRODEX.CSDataUtil.AddRetreatRandomPos(arg0,arg1,arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMapCenter(IntPtr L)
	{
		// SetMapCenter is the only method here that takes four arguments, and all of them stay
		// doubles.
		LuaScriptMgr.CheckArgsCount(L, 4);
		double arg0 = LuaScriptMgr.GetNumber(L, 1);
		double arg1 = LuaScriptMgr.GetNumber(L, 2);
		double arg2 = LuaScriptMgr.GetNumber(L, 3);
		double arg3 = LuaScriptMgr.GetNumber(L, 4);
		// The four values are forwarded in stack order, slot 1 to slot 4.
		WELRODEX.CSDataUtil.SetMapCenter(arg0,arg1,arg2,arg3);
		return 0;
	}
}
