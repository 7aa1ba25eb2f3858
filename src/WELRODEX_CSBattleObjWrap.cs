/*
 * Exposes WELRODEX.CSBattleObj to Lua scripts through the LuaInterface binding layer: Register
 * builds a table of callable methods and a table of property accessors, then hands both to
 * LuaScriptMgr.RegisterLib under the Lua name "WELRODEX.CSBattleObj". Every callback follows the
 * Lua C-function contract: it reads its arguments from the Lua stack, calls the matching member on
 * the C# object, pushes any result and returns how many values it pushed. Getters and setters
 * share one null check that reports a different Lua error depending on what was indexed. Register
 * must run before Lua code can call New or touch any of these members.
 */
using LuaInterface;

public class WELRODEX_CSBattleObjWrap
{
    public static void Register(System.IntPtr L)
	{
		// Each entry pairs the name Lua code will use with its static callback; "New" is the one
		// name that differs from its target and maps to the constructor wrapper.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("OnUpdate", OnUpdate),
			new LuaMethod("SetAgentTargetPos", SetAgentTargetPos),
			new LuaMethod("GetCurPos", GetCurPos),
			new LuaMethod("GetPlayerIdx", GetPlayerIdx),
			new LuaMethod("SendMsg", SendMsg),
			new LuaMethod("SendMsgToManualSkillCtrl", SendMsgToManualSkillCtrl),
			new LuaMethod("SendMsgToManualSkillCtrlNoDelayTime", SendMsgToManualSkillCtrlNoDelayTime),
			new LuaMethod("GetUnitManualSkillIsReady", GetUnitManualSkillIsReady),
			new LuaMethod("New", _CreateWELRODEX_CSBattleObj),
			new LuaMethod("GetClassType", GetClassType),
		};

		// A null setter makes a field read-only from Lua, so netID, resID, csRamdom and mgr can be
		// read but not assigned; the other six take both a getter and a setter.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("objType", get_objType, set_objType),
			new LuaField("Movement", get_Movement, set_Movement),
			new LuaField("BuffCtrl", get_BuffCtrl, set_BuffCtrl),
			new LuaField("AttrContainer", get_AttrContainer, set_AttrContainer),
			new LuaField("playerIdx", get_playerIdx, set_playerIdx),
			new LuaField("cSharpID", get_cSharpID, set_cSharpID),
			new LuaField("netID", get_netID, null),
			new LuaField("resID", get_resID, null),
			new LuaField("csRamdom", get_csRamdom, null),
			new LuaField("mgr", get_mgr, null),
		};

        // The final argument registers System.Object as the base type, so no further C# base class
        // of CSBattleObj is exposed through this binding.
        LuaScriptMgr.RegisterLib(L, "WELRODEX.CSBattleObj", typeof(WELRODEX.CSBattleObj), regs, fields, typeof(System.Object));
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int _CreateWELRODEX_CSBattleObj(System.IntPtr L)
	{
		// The constructor accepts exactly one argument, the CSGameObjMgr; a call with zero or two
		// arguments takes the error branch instead.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 1)
		{
			// GetNetObject is given the expected type, so argument 1 is fetched as a CSGameObjMgr
			// before the cast.
			WELRODEX.CSGameObjMgr arg0 = (WELRODEX.CSGameObjMgr)LuaScriptMgr.GetNetObject(L, 1, typeof(WELRODEX.CSGameObjMgr));
			WELRODEX.CSBattleObj obj = new WELRODEX.CSBattleObj(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error, so the return 0 below is only a fallback for the
			// compiler and not a normal result.
			LuaDLL.luaL_error(L, "invalid arguments to method: WELRODEX.CSBattleObj.New");
		}

		return 0;
	}

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int GetClassType(System.IntPtr L)
	{
		// Pushes the cached Type object held in classType rather than computing typeof on every
		// call.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_objType(System.IntPtr L)
    {
		// Index 1 holds the object being indexed; when the cast gives null, the branch below turns
		// that into a Lua error instead of a C# null dereference.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSBattleObj obj = (WELRODEX.CSBattleObj)o;

        if (obj == null)
        {
			// A table here means Lua indexed a plain table, so the member name is reported as
			// unknown; any other type, such as nil, gets the "nil value" message.
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name objType");
			else
				LuaDLL.luaL_error(L, "attempt to index objType on a nil value");
		}

        // objType is pushed with Push, so Lua receives a plain number; the object-typed fields
        // further down use PushObject instead.
        LuaScriptMgr.Push(L, obj.objType);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_Movement(System.IntPtr L)
    {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSBattleObj obj = (WELRODEX.CSBattleObj)o;

        if (obj == null)
        {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Movement");
			else
				LuaDLL.luaL_error(L, "attempt to index Movement on a nil value");
		}

        // Movement, BuffCtrl, AttrContainer, csRamdom and mgr are pushed with PushObject, so Lua
        // gets a reference to the same object and changes made through it in Lua reach the C#
        // side.
        LuaScriptMgr.PushObject(L, obj.Movement);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_BuffCtrl(System.IntPtr L)
    {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSBattleObj obj = (WELRODEX.CSBattleObj)o;

        if (obj == null)
        {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name BuffCtrl");
			else
				LuaDLL.luaL_error(L, "attempt to index BuffCtrl on a nil value");
		}

        LuaScriptMgr.PushObject(L, obj.BuffCtrl);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_AttrContainer(System.IntPtr L)
    {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSBattleObj obj = (WELRODEX.CSBattleObj)o;

        if (obj == null)
        {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name AttrContainer");
			else
				LuaDLL.luaL_error(L, "attempt to index AttrContainer on a nil value");
		}

        LuaScriptMgr.PushObject(L, obj.AttrContainer);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_playerIdx(System.IntPtr L)
    {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSBattleObj obj = (WELRODEX.CSBattleObj)o;

        if (obj == null)
        {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name playerIdx");
			else
				LuaDLL.luaL_error(L, "attempt to index playerIdx on a nil value");
		}

        // playerIdx, cSharpID, netID and resID follow the same pattern as objType, each pushed
        // with Push.
        LuaScriptMgr.Push(L, obj.playerIdx);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_cSharpID(System.IntPtr L)
    {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSBattleObj obj = (WELRODEX.CSBattleObj)o;

        if (obj == null)
        {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name cSharpID");
			else
				LuaDLL.luaL_error(L, "attempt to index cSharpID on a nil value");
		}

        LuaScriptMgr.Push(L, obj.cSharpID);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_netID(System.IntPtr L)
    {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSBattleObj obj = (WELRODEX.CSBattleObj)o;

        if (obj == null)
        {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name netID");
			else
				LuaDLL.luaL_error(L, "attempt to index netID on a nil value");
		}

        LuaScriptMgr.Push(L, obj.netID);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_resID(System.IntPtr L)
    {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSBattleObj obj = (WELRODEX.CSBattleObj)o;

        if (obj == null)
        {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name resID");
			else
				LuaDLL.luaL_error(L, "attempt to index resID on a nil value");
		}

        LuaScriptMgr.Push(L, obj.resID);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_csRamdom(System.IntPtr L)
    {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSBattleObj obj = (WELRODEX.CSBattleObj)o;

        if (obj == null)
        {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name csRamdom");
			else
				LuaDLL.luaL_error(L, "attempt to index csRamdom on a nil value");
		}

        // The read-only getters are the only Lua route to csRamdom and mgr, since neither has a
        // setter.
        LuaScriptMgr.PushObject(L, obj.csRamdom);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_mgr(System.IntPtr L)
    {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSBattleObj obj = (WELRODEX.CSBattleObj)o;

        if (obj == null)
        {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name mgr");
			else
				LuaDLL.luaL_error(L, "attempt to index mgr on a nil value");
		}

        LuaScriptMgr.PushObject(L, obj.mgr);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_objType(System.IntPtr L)
    {
		// Setters get the stack as (object, key, value), so the new value is read from index 3,
		// not 2.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSBattleObj obj = (WELRODEX.CSBattleObj)o;

        if (obj == null)
        {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name objType");
			else
				LuaDLL.luaL_error(L, "attempt to index objType on a nil value");
		}

        // The Lua number is cast to int, which truncates toward zero: 3.9 becomes 3 and -3.9
        // becomes -3.
        obj.objType = (int)LuaScriptMgr.GetNumber(L, 3);
        // Returning 0 tells Lua that an assignment yields no results.
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_Movement(System.IntPtr L)
    {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSBattleObj obj = (WELRODEX.CSBattleObj)o;

        if (obj == null)
        {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Movement");
			else
				LuaDLL.luaL_error(L, "attempt to index Movement on a nil value");
		}

        // GetNetObject is given CSMovement as the expected type, and the result is cast to that
        // type before being stored.
        obj.Movement = (WELRODEX.CSMovement)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.CSMovement));
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_BuffCtrl(System.IntPtr L)
    {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSBattleObj obj = (WELRODEX.CSBattleObj)o;

        if (obj == null)
        {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name BuffCtrl");
			else
				LuaDLL.luaL_error(L, "attempt to index BuffCtrl on a nil value");
		}

        obj.BuffCtrl = (WELRODEX.CSBuffCtrl)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.CSBuffCtrl));
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_AttrContainer(System.IntPtr L)
    {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSBattleObj obj = (WELRODEX.CSBattleObj)o;

        if (obj == null)
        {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name AttrContainer");
			else
				LuaDLL.luaL_error(L, "attempt to index AttrContainer on a nil value");
		}

        obj.AttrContainer = (WELRODEX.CSAttrContainer)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.CSAttrContainer));
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_playerIdx(System.IntPtr L)
    {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSBattleObj obj = (WELRODEX.CSBattleObj)o;

        if (obj == null)
        {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name playerIdx");
			else
				LuaDLL.luaL_error(L, "attempt to index playerIdx on a nil value");
		}

        // The same int truncation as objType applies here, so a Lua value of 1.5 stores playerIdx
        // 1.
        obj.playerIdx = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_cSharpID(System.IntPtr L)
    {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        WELRODEX.CSBattleObj obj = (WELRODEX.CSBattleObj)o;

        if (obj == null)
        {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name cSharpID");
			else
				LuaDLL.luaL_error(L, "attempt to index cSharpID on a nil value");
		}

        // cSharpID is writable from Lua, while netID and resID, which are also pushed with Push,
        // are not.
        obj.cSharpID = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnUpdate(System.IntPtr L)
	{
		// The count includes self, so OnUpdate takes exactly one real argument; a call with any
		// other count is rejected before the object is fetched.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetNetObjectSelf fetches the receiver from index 1 and is passed the class name
		// "WELRODEX.CSBattleObj" along with it.
		WELRODEX.CSBattleObj obj = (WELRODEX.CSBattleObj)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleObj");
		// The number is passed on as a double with no conversion, unlike the int casts used by the
		// messaging wrappers.
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		obj.OnUpdate(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetAgentTargetPos(System.IntPtr L)
	{
		// Three stack slots: self plus the two coordinates read from indices 2 and 3, in that
		// order.
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSBattleObj obj = (WELRODEX.CSBattleObj)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleObj");
		double arg0 = LuaScriptMgr.GetNumber(L, 2);
		double arg1 = LuaScriptMgr.GetNumber(L, 3);
		obj.SetAgentTargetPos(arg0, arg1);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetCurPos(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBattleObj obj = (WELRODEX.CSBattleObj)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleObj");
		WELRODEX.CSPoint2D o = obj.GetCurPos();
		// The CSPoint2D result goes through PushValue, not PushObject, which sets it apart from
		// the object-typed getters above.
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetPlayerIdx(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBattleObj obj = (WELRODEX.CSBattleObj)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleObj");
		// This method call and the playerIdx getter are two separate routes for Lua; this one goes
		// through GetPlayerIdx instead of reading the field.
		int o = obj.GetPlayerIdx();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SendMsg(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSBattleObj obj = (WELRODEX.CSBattleObj)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleObj");
		// The message id is truncated to int, so 7.8 from Lua arrives as 7.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// GetVarObject reads the value without a fixed expected type, so the payload at index 3
		// can be any Lua value and is passed on as object.
		System.Object arg1 = LuaScriptMgr.GetVarObject(L, 3);
		obj.SendMsg(arg0, arg1);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SendMsgToManualSkillCtrl(System.IntPtr L)
	{
		// Four slots: self, two int arguments and one double; the NoDelayTime variant below takes
		// the same ints without the double.
		LuaScriptMgr.CheckArgsCount(L, 4);
		WELRODEX.CSBattleObj obj = (WELRODEX.CSBattleObj)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleObj");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		// Only the last argument keeps its fractional part; the two before it are cast to int.
		double arg2 = LuaScriptMgr.GetNumber(L, 4);
		obj.SendMsgToManualSkillCtrl(arg0, arg1, arg2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SendMsgToManualSkillCtrlNoDelayTime(System.IntPtr L)
	{
		// Same first two arguments as SendMsgToManualSkillCtrl, but the count check expects 3, so
		// passing the extra double from Lua makes this call fail.
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSBattleObj obj = (WELRODEX.CSBattleObj)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleObj");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.SendMsgToManualSkillCtrlNoDelayTime(arg0, arg1);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetUnitManualSkillIsReady(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSBattleObj obj = (WELRODEX.CSBattleObj)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBattleObj");
		bool o = obj.GetUnitManualSkillIsReady();
		// The bool is pushed as a Lua boolean, and the 1 returned gives Lua exactly one result.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Initialized once when the wrapper class is first used; GetClassType pushes this same
	/// instance on every call.
	/// </summary>
	static System.Type classType = typeof(WELRODEX.CSBattleObj);
}
