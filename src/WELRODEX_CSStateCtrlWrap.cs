/// <summary>
/// Exposes a combat state controller to Lua scripts by registering a table of callbacks under the
/// name WELRODEX.CSStateCtrl. Register must run against a Lua state before scripts can call any of
/// these functions. Each callback reads its arguments from the Lua stack by position, with the
/// controller instance at index 1 for instance methods. It then calls the matching controller
/// method, pushes any result and returns how many values it pushed. Script numbers arrive as
/// doubles and are truncated to int wherever the controller expects an integer ID or flag.
/// </summary>
public class WELRODEX_CSStateCtrlWrap
{
	/// <summary>
	/// Cached once so that GetClassType hands scripts the same Type object on every call.
	/// </summary>
	private static global::System.Type classType = typeof(global::WELRODEX.CSStateCtrl);

	public static void Register(global::System.IntPtr L)
	{
		// The Lua-side names map one-to-one onto the callbacks below; New is the constructor and
		// not a controller method.
		LuaMethod[] array = new LuaMethod[10]
		{
			new LuaMethod("HasState", HasState),
			new LuaMethod("SetSimpleState", SetSimpleState),
			new LuaMethod("RemoveSimpleState", RemoveSimpleState),
			new LuaMethod("RemoveTransferState", RemoveTransferState),
			new LuaMethod("HasSimpleState", HasSimpleState),
			new LuaMethod("SpecialStateID2SpecialStateBuff", SpecialStateID2SpecialStateBuff),
			new LuaMethod("GetSpecialStateData", GetSpecialStateData),
			new LuaMethod("TriggerSpecialState", TriggerSpecialState),
			new LuaMethod("New", _CreateWELRODEX_CSStateCtrl),
			new LuaMethod("GetClassType", GetClassType)
		};
		LuaField[] luaField = new LuaField[0];
		// Passes CSBUCBase as the base type for this library; the empty field array means scripts
		// see only these methods, no fields or properties.
		LuaScriptMgr.RegisterLib(L, "WELRODEX.CSStateCtrl", typeof(global::WELRODEX.CSStateCtrl), array, luaField, typeof(global::WELRODEX.CSBUCBase));
	}

	[global::LuaInterface.MonoPInvokeCallback(typeof(global::LuaInterface.LuaCSFunction))]
	private static int _CreateWELRODEX_CSStateCtrl(global::System.IntPtr L)
	{
		// The stack top equals the argument count, because a constructor call passes no self.
		int num = global::LuaInterface.LuaDLL.lua_gettop_32(L);
		if (num == 0)
		{
			global::WELRODEX.CSStateCtrl o = new global::WELRODEX.CSStateCtrl();
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		// Any argument count other than zero raises a Lua error rather than returning nil.
		global::LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: WELRODEX.CSStateCtrl.New");
		return 0;
	}

	[global::LuaInterface.MonoPInvokeCallback(typeof(global::LuaInterface.LuaCSFunction))]
	private static int GetClassType(global::System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[global::LuaInterface.MonoPInvokeCallback(typeof(global::LuaInterface.LuaCSFunction))]
	private static int HasState(global::System.IntPtr L)
	{
		// Two arguments because a colon call passes the controller itself first; the count is
		// checked before any argument is read.
		LuaScriptMgr.CheckArgsCount(L, 2);
		global::WELRODEX.CSStateCtrl cSStateCtrl = (global::WELRODEX.CSStateCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSStateCtrl");
		// The cast truncates toward zero, so a script passing 3.9 checks state 3 and one passing
		// -1.5 checks state -1.
		int state = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = cSStateCtrl.HasState(state);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[global::LuaInterface.MonoPInvokeCallback(typeof(global::LuaInterface.LuaCSFunction))]
	private static int SetSimpleState(global::System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		global::WELRODEX.CSStateCtrl cSStateCtrl = (global::WELRODEX.CSStateCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSStateCtrl");
		int state = (int)LuaScriptMgr.GetNumber(L, 2);
		// The timer stays a double and is passed through untruncated, unlike the state ID.
		double timer = LuaScriptMgr.GetNumber(L, 3);
		cSStateCtrl.SetSimpleState(state, timer);
		return 0;
	}

	[global::LuaInterface.MonoPInvokeCallback(typeof(global::LuaInterface.LuaCSFunction))]
	private static int RemoveSimpleState(global::System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		global::WELRODEX.CSStateCtrl cSStateCtrl = (global::WELRODEX.CSStateCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSStateCtrl");
		int state = (int)LuaScriptMgr.GetNumber(L, 2);
		// The third argument is read as a Lua boolean flag.
		bool byForce = LuaScriptMgr.GetBoolean(L, 3);
		cSStateCtrl.RemoveSimpleState(state, byForce);
		return 0;
	}

	[global::LuaInterface.MonoPInvokeCallback(typeof(global::LuaInterface.LuaCSFunction))]
	private static int RemoveTransferState(global::System.IntPtr L)
	{
		// Only the controller itself is expected, since this call takes no further arguments.
		LuaScriptMgr.CheckArgsCount(L, 1);
		global::WELRODEX.CSStateCtrl cSStateCtrl = (global::WELRODEX.CSStateCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSStateCtrl");
		cSStateCtrl.RemoveTransferState();
		return 0;
	}

	[global::LuaInterface.MonoPInvokeCallback(typeof(global::LuaInterface.LuaCSFunction))]
	private static int HasSimpleState(global::System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		global::WELRODEX.CSStateCtrl cSStateCtrl = (global::WELRODEX.CSStateCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSStateCtrl");
		int state = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = cSStateCtrl.HasSimpleState(state);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[global::LuaInterface.MonoPInvokeCallback(typeof(global::LuaInterface.LuaCSFunction))]
	private static int SpecialStateID2SpecialStateBuff(global::System.IntPtr L)
	{
		// Scripts call this static function with a dot and pass only the special state ID, so
		// index 1 holds that ID and no controller.
		LuaScriptMgr.CheckArgsCount(L, 1);
		int specialState = (int)LuaScriptMgr.GetNumber(L, 1);
		int o = global::WELRODEX.CSStateCtrl.SpecialStateID2SpecialStateBuff(specialState);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[global::LuaInterface.MonoPInvokeCallback(typeof(global::LuaInterface.LuaCSFunction))]
	private static int GetSpecialStateData(global::System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		global::WELRODEX.CSStateCtrl cSStateCtrl = (global::WELRODEX.CSStateCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSStateCtrl");
		int triggerStateID = (int)LuaScriptMgr.GetNumber(L, 2);
		int typeFlag = (int)LuaScriptMgr.GetNumber(L, 3);
		int o = cSStateCtrl.GetSpecialStateData(triggerStateID, typeFlag);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[global::LuaInterface.MonoPInvokeCallback(typeof(global::LuaInterface.LuaCSFunction))]
	private static int TriggerSpecialState(global::System.IntPtr L)
	{
		// Six slots in order: the controller, then the ID, trigger time, target battle object,
		// state value and skill ID.
		LuaScriptMgr.CheckArgsCount(L, 6);
		global::WELRODEX.CSStateCtrl cSStateCtrl = (global::WELRODEX.CSStateCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSStateCtrl");
		int id = (int)LuaScriptMgr.GetNumber(L, 2);
		double triggerTime = LuaScriptMgr.GetNumber(L, 3);
		// The target at index 4 is fetched by its CSBattleObj type rather than as self.
		global::WELRODEX.CSBattleObj tarBobj = (global::WELRODEX.CSBattleObj)LuaScriptMgr.GetNetObject(L, 4, typeof(global::WELRODEX.CSBattleObj));
		int bobjState = (int)LuaScriptMgr.GetNumber(L, 5);
		int specialStateSkillID = (int)LuaScriptMgr.GetNumber(L, 6);
		cSStateCtrl.TriggerSpecialState(id, triggerTime, tarBobj, bobjState, specialStateSkillID);
		return 0;
	}
}
