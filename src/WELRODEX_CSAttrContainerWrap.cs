/*
 * Publishes WELRODEX.CSAttrContainer to Lua under that dotted name, with a constructor, a
 * class-type query and fourteen methods, and exposes no fields. The wrappers come in two kinds.
 * The Dict functions call static members of the class, so their arguments start at stack slot 1
 * and no object is needed. GetVal, SetVal and the rest fetch the receiving object from slot 1 and
 * take their arguments from slot 2 onward. Every wrapper first checks the exact argument count,
 * converts Lua numbers to int or double, forwards the call, and pushes a result only when the C#
 * method returns one.
 */
using System;
using UnityEngine;
using LuaInterface;

public class WELRODEX_CSAttrContainerWrap
{
	public static void Register(IntPtr L)
	{
        LuaMethod[] methods = new LuaMethod[]
        {
			new LuaMethod("DictResetAll", DictResetAll),
			new LuaMethod("DictMaxSet", DictMaxSet),
			new LuaMethod("DictMinSet", DictMinSet),
			new LuaMethod("DictMax2CurSet", DictMax2CurSet),
			new LuaMethod("DictCalcGroupSet", DictCalcGroupSet),
			new LuaMethod("DictAttr2BaseSet", DictAttr2BaseSet),
			new LuaMethod("GetValMax", GetValMax),
			new LuaMethod("GetValMin", GetValMin),
			new LuaMethod("GetVal", GetVal),
			new LuaMethod("SetVal", SetVal),
			new LuaMethod("SetUnitAttrDouble", SetUnitAttrDouble),
			new LuaMethod("IsBaseAttr", IsBaseAttr),
			new LuaMethod("IsMulAttr", IsMulAttr),
			new LuaMethod("IsCurAttr", IsCurAttr),
			new LuaMethod("New", _CreateWELRODEX_CSAttrContainer),
			new LuaMethod("GetClassType", GetClassType),
		};

		// With an empty field array, Lua code reaches this type only through the listed methods.
		LuaField[] fields = new LuaField[] 
		{
		};

		// CSBUCBase is passed as the base type here, where the other wrappers in this set pass
		// System.Object.
		LuaScriptMgr.RegisterLib(L, "WELRODEX.CSAttrContainer", typeof(WELRODEX.CSAttrContainer), methods, fields, typeof(WELRODEX.CSBUCBase));
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateWELRODEX_CSAttrContainer(IntPtr L)
	{
		int count = LuaDLL.lua_gettop_32(L);

		// As with the other constructors, only New() with no arguments succeeds, and any argument
		// raises the error below.
		if (count == 0)
		{
			WELRODEX.CSAttrContainer obj = new WELRODEX.CSAttrContainer();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: WELRODEX.CSAttrContainer.New");
		}

		return 0;
	}

	static Type classType = typeof(WELRODEX.CSAttrContainer);

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DictResetAll(IntPtr L)
    {
        // The count must be exactly zero, so a call with stray arguments fails here instead of
        // reaching the static reset.
        LuaScriptMgr.CheckArgsCount(L, 0);
        WELRODEX.CSAttrContainer.DictResetAll();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DictMaxSet(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // This is a static call, so the first argument sits in slot 1.
        // CSAttrContainer.DictMaxSet(3, 10) passes 3 and 10 as ints, and a fractional value such
        // as 10.6 is truncated to 10.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
        WELRODEX.CSAttrContainer.DictMaxSet(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DictMinSet(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
        // Unlike DictMaxSet, the second argument stays a double, so 0.5 reaches DictMinSet as 0.5
        // rather than 0.
        double arg1 = LuaScriptMgr.GetNumber(L, 2);
        WELRODEX.CSAttrContainer.DictMinSet(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DictMax2CurSet(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
        WELRODEX.CSAttrContainer.DictMax2CurSet(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DictCalcGroupSet(IntPtr L)
    {
        // Three static arguments fill slots 1 to 3, and each is truncated to int.
        LuaScriptMgr.CheckArgsCount(L, 3);
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
        int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
        WELRODEX.CSAttrContainer.DictCalcGroupSet(arg0, arg1, arg2);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DictAttr2BaseSet(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
        WELRODEX.CSAttrContainer.DictAttr2BaseSet(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetValMax(IntPtr L)
    {
        // The count of 2 includes the object itself: c:GetValMax(4) puts c in slot 1 and 4 in slot
        // 2.
        LuaScriptMgr.CheckArgsCount(L, 2);
        // GetNetObjectSelf fetches the receiving object from slot 1 and is passed the Lua-side
        // type name.
        WELRODEX.CSAttrContainer obj = (WELRODEX.CSAttrContainer)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSAttrContainer");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        // The double result is pushed as a Lua number, and returning 1 tells Lua one value came
        // back.
        double o = obj.GetValMax(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetValMin(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        WELRODEX.CSAttrContainer obj = (WELRODEX.CSAttrContainer)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSAttrContainer");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        double o = obj.GetValMin(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetVal(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        WELRODEX.CSAttrContainer obj = (WELRODEX.CSAttrContainer)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSAttrContainer");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        double o = obj.GetVal(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetVal(IntPtr L)
    {
        // Three values are expected: the object, an int argument from slot 2, and a double from
        // slot 3 that is passed on without truncation, so c:SetVal(2, 1.25) hands over 1.25.
        LuaScriptMgr.CheckArgsCount(L, 3);
        WELRODEX.CSAttrContainer obj = (WELRODEX.CSAttrContainer)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSAttrContainer");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        double arg1 = LuaScriptMgr.GetNumber(L, 3);
        obj.SetVal(arg0, arg1);
        // Nothing is pushed back, so the result count is 0.
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetUnitAttrDouble(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        WELRODEX.CSAttrContainer obj = (WELRODEX.CSAttrContainer)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSAttrContainer");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        // As in SetVal, the value keeps its fractional part while the first argument is truncated
        // to int.
        double arg1 = LuaScriptMgr.GetNumber(L, 3);
        obj.SetUnitAttrDouble(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsBaseAttr(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        WELRODEX.CSAttrContainer obj = (WELRODEX.CSAttrContainer)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSAttrContainer");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        // The bool result becomes a Lua boolean, giving one result.
        bool o = obj.IsBaseAttr(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsMulAttr(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        WELRODEX.CSAttrContainer obj = (WELRODEX.CSAttrContainer)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSAttrContainer");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        bool o = obj.IsMulAttr(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsCurAttr(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        WELRODEX.CSAttrContainer obj = (WELRODEX.CSAttrContainer)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSAttrContainer");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        bool o = obj.IsCurAttr(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
