/*
 * Exposes the skill-instance pool type to Lua scripts. Register builds a table that pairs
 * Lua-visible names with static callbacks and hands it, with the type's Lua name and base type, to
 * LuaScriptMgr.RegisterLib. Each callback follows one pattern: check the stack size, fetch the
 * target instance from slot 1, convert the later slots into C# arguments in order, call the
 * matching instance method, and push any result. The integer each callback returns tells Lua how
 * many results it pushed. The only shared state is the static classType field, which GetClassType
 * reads.
 */
using System;
using LuaInterface;

public class WELRODEX_CSSkillInstPoolWrap
{
	/// <summary>
	/// Must run once against a Lua state before any script uses these names, because the callbacks
	/// below are private and can be reached only through the table built here.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each string is the exact name Lua sees, and it need not match the C# method name: "New"
		// is bound to _CreateWELRODEX_CSSkillInstPool. Exposing another method takes both a new
		// static callback and a new entry in this array. A callback without an entry is never
		// called from Lua.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("NoticeTriggerConsumeSkill", NoticeTriggerConsumeSkill),
			new LuaMethod("GetConsumeSkillCD", GetConsumeSkillCD),
			new LuaMethod("GetLiveSkillCD", GetLiveSkillCD),
			new LuaMethod("GetManualSkillID", GetManualSkillID),
			new LuaMethod("SwitchSkillByWeapon", SwitchSkillByWeapon),
			new LuaMethod("GetManualSkillCD", GetManualSkillCD),
			new LuaMethod("SetSkillProperty", SetSkillProperty),
			new LuaMethod("GetGuidingSkill", GetGuidingSkill),
			new LuaMethod("GetCurSkillID", GetCurSkillID),
			new LuaMethod("BeginSkillLua", BeginSkillLua),
			new LuaMethod("IsSkillBan", IsSkillBan),
			new LuaMethod("GetHeroSkillCD", GetHeroSkillCD),
			new LuaMethod("AddHeroSkillCombo", AddHeroSkillCombo),
			new LuaMethod("InComboSkill", InComboSkill),
			new LuaMethod("InComboWindow", InComboWindow),
			new LuaMethod("NoticeTriggerTransferSkill", NoticeTriggerTransferSkill),
			new LuaMethod("NoticeTriggerTransferSkillImmediately", NoticeTriggerTransferSkillImmediately),
			new LuaMethod("NoticeTriggerHeroSkill", NoticeTriggerHeroSkill),
			new LuaMethod("NoticeTriggerAISkill", NoticeTriggerAISkill),
			new LuaMethod("NoticeTriggerLiveSkill", NoticeTriggerLiveSkill),
			new LuaMethod("IsTargetInRange", IsTargetInRange),
			new LuaMethod("ManualUpdate", ManualUpdate),
			new LuaMethod("CastBestSkill", CastBestSkill),
			new LuaMethod("NoticeTriggerSkill", NoticeTriggerSkill),
			new LuaMethod("GetSkillTriggerCount", GetSkillTriggerCount),
			new LuaMethod("GetSkillComboCount", GetSkillComboCount),
			new LuaMethod("OnBreak", OnBreak),
			new LuaMethod("ResetCombo", ResetCombo),
			new LuaMethod("BreakAllHeroSkill", BreakAllHeroSkill),
			new LuaMethod("BreakAll", BreakAll),
			new LuaMethod("AddRoleSkillLevel", AddRoleSkillLevel),
			new LuaMethod("DelRoleSkillLevel", DelRoleSkillLevel),
			new LuaMethod("GetRoleSkillLevel", GetRoleSkillLevel),
			new LuaMethod("GetRoleSkillLevelForTargetType", GetRoleSkillLevelForTargetType),
			new LuaMethod("GetAvailableGatherSkill", GetAvailableGatherSkill),
			new LuaMethod("GetLiveSkillTarget", GetLiveSkillTarget),
			new LuaMethod("GetSkillInstByInstID", GetSkillInstByInstID),
			new LuaMethod("New", _CreateWELRODEX_CSSkillInstPool),
			new LuaMethod("GetClassType", GetClassType),
		};
		
		// Empty, so no fields or properties of the pool are exposed. From Lua, only the methods
		// listed above can be reached.
		LuaField[] fields = new LuaField[]
		{
		};

		// Registers the table under the dotted Lua name and gives CSBUCBase as the base type
		// argument next to the pool's own type.
		LuaScriptMgr.RegisterLib(L, "WELRODEX.CSSkillInstPool", typeof(WELRODEX.CSSkillInstPool), regs, fields, typeof(WELRODEX.CSBUCBase));
	}
	
	/// <summary>
	/// The attribute marks each static entry point as a native callback, so the Lua runtime can
	/// call it through the LuaCSFunction delegate shape.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateWELRODEX_CSSkillInstPool(IntPtr L)
	{
		// New takes no self object, so the count here is the number of arguments the Lua caller
		// passed.
		int count = LuaDLL.lua_gettop_32(L);

		// Only the no-argument form is accepted. WELRODEX.CSSkillInstPool.New() builds an instance
		// and pushes it as one result. New(5) takes the error branch instead.
		if (count == 0)
		{			
			WELRODEX.CSSkillInstPool obj = new WELRODEX.CSSkillInstPool();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// Raises a Lua error that carries the method name in its message. The return after it
			// reports that no results were pushed.
			LuaDLL.luaL_error(L, "invalid arguments to method: WELRODEX.CSSkillInstPool.New");
			return 0;
		}
	}
	
	/// <summary>
	/// Ignores its arguments and checks no stack count. It pushes the System.Type held in classType
	/// as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int NoticeTriggerConsumeSkill(IntPtr L)
	{
		// The count includes the instance at slot 1, so 2 means self plus one argument. Lua's
		// colon call obj:NoticeTriggerConsumeSkill(id) places obj at slot 1 and id at slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSSkillInstPool obj = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSkillInstPool");
		// Lua numbers arrive as double, and the explicit cast to Int32 drops the fraction toward
		// zero. 3.9 becomes 3 and -2.7 becomes -2, so a caller that passes a non-integer id
		// reaches a different id. The same cast is used on every Int32 argument in this class.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		obj.NoticeTriggerConsumeSkill(arg0);
		// Returns 0, so the Lua call gets no value back.
		return 0;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetConsumeSkillCD(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSSkillInstPool obj = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSkillInstPool");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		// The cooldown comes back as a Double and is pushed as a Lua number with no rounding.
		System.Double o = obj.GetConsumeSkillCD(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLiveSkillCD(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSSkillInstPool obj = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSkillInstPool");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Double o = obj.GetLiveSkillCD(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetManualSkillID(IntPtr L)
	{
		// A count of 1 means self only. A call that passes any extra argument fails this check.
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSSkillInstPool obj = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSkillInstPool");
		System.Int32 o = obj.GetManualSkillID();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SwitchSkillByWeapon(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSSkillInstPool obj = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSkillInstPool");
		// Reference arguments are fetched by slot and expected type, and then cast. A value of
		// another type in slot 2 can fail at this point, before the pool method runs.
		CSCWeaponTypeDesc arg0 = (CSCWeaponTypeDesc)LuaScriptMgr.GetNetObject(L, 2, typeof(CSCWeaponTypeDesc));
		// Unlike the Int32 arguments, this Double is passed on unchanged, so 0.75 stays 0.75.
		System.Double arg1 = (System.Double)LuaScriptMgr.GetNumber(L, 3);
		obj.SwitchSkillByWeapon(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetManualSkillCD(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSSkillInstPool obj = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSkillInstPool");
		System.Double o = obj.GetManualSkillCD();
		LuaScriptMgr.Push(L, o);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetSkillProperty(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSSkillInstPool obj = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSkillInstPool");
		// Both values are truncated to Int32 and passed in the order the Lua caller wrote them:
		// slot 2 becomes the first parameter and slot 3 the second.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		obj.SetSkillProperty(arg0,arg1);
		return 0;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetGuidingSkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSSkillInstPool obj = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSkillInstPool");
		System.Int32 o = obj.GetGuidingSkill();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCurSkillID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSSkillInstPool obj = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSkillInstPool");
		System.Int32 o = obj.GetCurSkillID();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BeginSkillLua(IntPtr L)
	{
		// Five slots means self plus four arguments.
		LuaScriptMgr.CheckArgsCount(L, 5);
		WELRODEX.CSSkillInstPool obj = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSkillInstPool");
		// The first two arguments are truncated to Int32, and the last two keep their Double
		// values. For obj:BeginSkillLua(1.5, 2, 0.25, 3) the call receives 1, 2, 0.25 and 3.0.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		System.Double arg2 = (System.Double)LuaScriptMgr.GetNumber(L, 4);
		System.Double arg3 = (System.Double)LuaScriptMgr.GetNumber(L, 5);
		obj.BeginSkillLua(arg0,arg1,arg2,arg3);
		return 0;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsSkillBan(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSSkillInstPool obj = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSkillInstPool");
		// Takes a skill descriptor object rather than a numeric id, unlike most wrappers here, so
		// Lua must pass the object itself.
		CSCSkillSDesc arg0 = (CSCSkillSDesc)LuaScriptMgr.GetNetObject(L, 2, typeof(CSCSkillSDesc));
		// The Boolean is pushed as a Lua boolean, so the script can test it directly.
		System.Boolean o = obj.IsSkillBan(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetHeroSkillCD(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSSkillInstPool obj = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSkillInstPool");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Double o = obj.GetHeroSkillCD(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddHeroSkillCombo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSSkillInstPool obj = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSkillInstPool");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		obj.AddHeroSkillCombo(arg0);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InComboSkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSSkillInstPool obj = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSkillInstPool");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Boolean o = obj.InComboSkill(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InComboWindow(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSSkillInstPool obj = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSkillInstPool");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Boolean o = obj.InComboWindow(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int NoticeTriggerTransferSkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSSkillInstPool obj = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSkillInstPool");
		// Both arguments are Doubles and neither is truncated, even though most other wrappers cut
		// their numeric arguments to Int32.
		System.Double arg0 = (System.Double)LuaScriptMgr.GetNumber(L, 2);
		System.Double arg1 = (System.Double)LuaScriptMgr.GetNumber(L, 3);
		// The Boolean result of the trigger attempt is returned to Lua as one value.
		System.Boolean o = obj.NoticeTriggerTransferSkill(arg0,arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int NoticeTriggerTransferSkillImmediately(IntPtr L)
	{
		// Has the same slots and conversions as NoticeTriggerTransferSkill. Only the pool method
		// it calls differs.
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSSkillInstPool obj = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSkillInstPool");
		System.Double arg0 = (System.Double)LuaScriptMgr.GetNumber(L, 2);
		System.Double arg1 = (System.Double)LuaScriptMgr.GetNumber(L, 3);
		System.Boolean o = obj.NoticeTriggerTransferSkillImmediately(arg0,arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int NoticeTriggerHeroSkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSSkillInstPool obj = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSkillInstPool");
		// The id is truncated as elsewhere. The pushed Boolean is whatever NoticeTriggerHeroSkill
		// returns.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Boolean o = obj.NoticeTriggerHeroSkill(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int NoticeTriggerAISkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSSkillInstPool obj = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSkillInstPool");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Boolean o = obj.NoticeTriggerAISkill(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int NoticeTriggerLiveSkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSSkillInstPool obj = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSkillInstPool");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		// Unlike the hero and AI trigger wrappers, this one pushes nothing, because the pool
		// method's result is not read.
		obj.NoticeTriggerLiveSkill(arg0);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsTargetInRange(IntPtr L)
	{
		// Four slots: self, a number, a battle-unit object and a flag.
		LuaScriptMgr.CheckArgsCount(L, 4);
		WELRODEX.CSSkillInstPool obj = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSkillInstPool");
		// The distance-like first argument stays a Double.
		System.Double arg0 = (System.Double)LuaScriptMgr.GetNumber(L, 2);
		// The unit in slot 3 is fetched by type like the other object arguments.
		WELRODEX.CSBattleUnit arg1 = (WELRODEX.CSBattleUnit)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.CSBattleUnit));
		// Slot 4 is read as a Lua boolean.
		System.Boolean arg2 = LuaScriptMgr.GetBoolean(L, 4);
		System.Boolean o = obj.IsTargetInRange(arg0,arg1,arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ManualUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSSkillInstPool obj = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSkillInstPool");
		// The Double from slot 2 goes to ManualUpdate unchanged. The wrapper pushes no result.
		System.Double arg0 = (System.Double)LuaScriptMgr.GetNumber(L, 2);
		obj.ManualUpdate(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CastBestSkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSSkillInstPool obj = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSkillInstPool");
		// Needs no arguments beyond self and returns the method's Boolean as one Lua value.
		System.Boolean o = obj.CastBestSkill();
		LuaScriptMgr.Push(L, o);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int NoticeTriggerSkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSSkillInstPool obj = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSkillInstPool");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		// The skill id is truncated to Int32 before the call, and the Boolean outcome is pushed
		// back to Lua.
		System.Boolean o = obj.NoticeTriggerSkill(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSkillTriggerCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSSkillInstPool obj = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSkillInstPool");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		// The Int32 count is pushed as a Lua number, so the script receives a whole number.
		System.Int32 o = obj.GetSkillTriggerCount(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSkillComboCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSSkillInstPool obj = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSkillInstPool");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 o = obj.GetSkillComboCount(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnBreak(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSSkillInstPool obj = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSkillInstPool");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		// Passes the truncated id and returns nothing to Lua.
		obj.OnBreak(arg0);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResetCombo(IntPtr L)
	{
		// Needs self only. Calling with an extra argument fails the count check.
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSSkillInstPool obj = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSkillInstPool");
		obj.ResetCombo();
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BreakAllHeroSkill(IntPtr L)
	{
		// Takes self only and pushes nothing, the same shape as ResetCombo and BreakAll.
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSSkillInstPool obj = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSkillInstPool");
		obj.BreakAllHeroSkill();
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BreakAll(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSSkillInstPool obj = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSkillInstPool");
		obj.BreakAll();
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddRoleSkillLevel(IntPtr L)
	{
		// Three slots: self and two Int32 values, both truncated, passed in slot order.
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSSkillInstPool obj = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSkillInstPool");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		obj.AddRoleSkillLevel(arg0,arg1);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DelRoleSkillLevel(IntPtr L)
	{
		// Takes one Int32 where AddRoleSkillLevel takes two.
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSSkillInstPool obj = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSkillInstPool");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		obj.DelRoleSkillLevel(arg0);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRoleSkillLevel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSSkillInstPool obj = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSkillInstPool");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		// The level is returned as an Int32 and pushed as a Lua number.
		System.Int32 o = obj.GetRoleSkillLevel(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRoleSkillLevelForTargetType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSSkillInstPool obj = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSkillInstPool");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		// Has the same shape as GetRoleSkillLevel, a single truncated Int32 in and an Int32 out,
		// but calls the target-type variant.
		System.Int32 o = obj.GetRoleSkillLevelForTargetType(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAvailableGatherSkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSSkillInstPool obj = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSkillInstPool");
		// Self only. The Int32 result is pushed as a number.
		System.Int32 o = obj.GetAvailableGatherSkill();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLiveSkillTarget(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSSkillInstPool obj = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSkillInstPool");
		// Returns an Int32 rather than a unit object, so Lua receives a number.
		System.Int32 o = obj.GetLiveSkillTarget();
		LuaScriptMgr.Push(L, o);
		return 1;
	}	

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSkillInstByInstID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSSkillInstPool obj = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSSkillInstPool");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		// The pool returns a skill-instance object rather than a number, so the result is pushed
		// with PushObject instead of Push, the same call New uses for the instance it builds.
		WELRODEX.CSBUCSkillInst o = obj.GetSkillInstByInstID(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	/// <summary>
	/// Set once when the class is first used and read only by GetClassType.
	/// </summary>
	static System.Type classType = typeof(WELRODEX.CSSkillInstPool);
}
