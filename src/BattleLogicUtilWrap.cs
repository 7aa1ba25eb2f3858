/*
 * Registers a Lua library named BattleLogicUtil whose entries are static callbacks that forward to
 * the static methods and fields of BattleLogicUtil. Each callback reads its arguments from the Lua
 * stack by position, converts Lua numbers to int or float, makes one call, pushes the results back
 * and returns how many values it pushed. Register must run on a Lua state before any script can
 * call these functions. The two fields, myTeamIdx and battlePaused, are static state on
 * BattleLogicUtil, shared by every script through their getter and setter callbacks.
 */
using System;
using WELRODEX;
using LuaInterface;

public class BattleLogicUtilWrap
{
	/// <summary>
	/// Cached Type handed back to scripts by GetClassType, so the typeof lookup happens once when
	/// the class initializes rather than on every call.
	/// </summary>
	private static Type classType = typeof(BattleLogicUtil);

	public static void Register(IntPtr L)
	{
		// Each entry binds a Lua-visible name to a callback. The array length must equal the
		// number of entries or the initializer will not compile, so adding a function also means
		// raising the 30.
		LuaMethod[] reg = new LuaMethod[30]
		{
			new LuaMethod("GetUnitCurPos", GetUnitCurPos),
			new LuaMethod("GetUnitCurSkill", GetUnitCurSkill),
			new LuaMethod("GetUnit", GetUnit),
			new LuaMethod("GetEfxPoint", GetEfxPoint),
			new LuaMethod("GetUnitIsNPC", GetUnitIsNPC),
			new LuaMethod("GetUnitCurPosY", GetUnitCurPosY),
			new LuaMethod("UnitIsHero", UnitIsHero),
			new LuaMethod("GetUnitFrameMoveLength", GetUnitFrameMoveLength),
			new LuaMethod("GetHeroNetID", GetHeroNetID),
			new LuaMethod("GetCurSceneDesc", GetCurSceneDesc),
			new LuaMethod("GetUnitBool", GetUnitBool),
			new LuaMethod("UnitHasState", UnitHasState),
			new LuaMethod("UnitHasSimpleState", UnitHasSimpleState),
			new LuaMethod("GetUnitInt", GetUnitInt),
			new LuaMethod("GetUnitAttr", GetUnitAttr),
			new LuaMethod("GetUnitDouble", GetUnitDouble),
			new LuaMethod("GetUnitTeamIdx", GetUnitTeamIdx),
			new LuaMethod("GetUnitLevel", GetUnitLevel),
			new LuaMethod("UnitIsBuilding", UnitIsBuilding),
			new LuaMethod("GetUnitCurDir", GetUnitCurDir),
			new LuaMethod("UnitDead", UnitDead),
			new LuaMethod("GetBulletFlyDirAndSpeed", GetBulletFlyDirAndSpeed),
			new LuaMethod("GetBulletRemoveNextUpdate", GetBulletRemoveNextUpdate),
			new LuaMethod("GetBulletPosition", GetBulletPosition),
			new LuaMethod("GetUnitCurTargetPos", GetUnitCurTargetPos),
			new LuaMethod("GetUnitSkillMoveTargetPos", GetUnitSkillMoveTargetPos),
			new LuaMethod("GetUnitMoveMode", GetUnitMoveMode),
			new LuaMethod("GetMultTargets", GetMultTargets),
			new LuaMethod("New", _CreateBattleLogicUtil),
			new LuaMethod("GetClassType", GetClassType)
		};
		// Fields are exposed as getter and setter callbacks rather than as copied values, so each
		// getter reads the static at the moment it is invoked.
		LuaField[] field = new LuaField[2]
		{
			new LuaField("myTeamIdx", get_myTeamIdx, set_myTeamIdx),
			new LuaField("battlePaused", get_battlePaused, set_battlePaused)
		};
		// BattleLogicUtil is the global name scripts use, with object as the base type. Scripts
		// depend on this name and on the names in reg, so renaming either breaks existing Lua
		// code.
		LuaScriptMgr.RegisterLib(L, "BattleLogicUtil", typeof(BattleLogicUtil), reg, field, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateBattleLogicUtil(IntPtr L)
	{
		// Only a call with zero arguments creates an instance. For any other count, luaL_error
		// raises a Lua error, so the script sees a failure rather than nil.
		int num = LuaDLL.lua_gettop_32(L);
		if (num == 0)
		{
			BattleLogicUtil obj = new BattleLogicUtil();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: BattleLogicUtil.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, BattleLogicUtilWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_myTeamIdx(IntPtr L)
	{
		// Each getter pushes exactly one value and returns 1, so the field access in Lua yields
		// that value.
		LuaScriptMgr.Push(L, BattleLogicUtil.myTeamIdx);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_battlePaused(IntPtr L)
	{
		LuaScriptMgr.Push(L, BattleLogicUtil.battlePaused);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_myTeamIdx(IntPtr L)
	{
		// In a field assignment the Lua stack holds the table, then the key, then the new value,
		// which is why both setters read index 3. The Lua number is truncated toward zero, so
		// assigning 1.9 stores 1.
		BattleLogicUtil.myTeamIdx = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_battlePaused(IntPtr L)
	{
		BattleLogicUtil.battlePaused = LuaScriptMgr.GetBoolean(L, 3);
		// Returning 0 tells Lua that the assignment produces no values.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnitCurPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The object ID arrives as a Lua number, and the int cast truncates it toward zero, so
		// 12.7 looks up unit 12. Every wrapper below reads IDs the same way.
		int objectID = (int)LuaScriptMgr.GetNumber(L, 1);
		CSPoint2D pos = BattleLogicUtil.GetUnitCurPos(objectID);
		// CSPoint2D results go through PushValue, while the unit and scene results further down
		// use PushObject.
		LuaScriptMgr.PushValue(L, pos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnitCurSkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int objectID = (int)LuaScriptMgr.GetNumber(L, 1);
		int unitCurSkill = BattleLogicUtil.GetUnitCurSkill(objectID);
		LuaScriptMgr.Push(L, unitCurSkill);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int objectID = (int)LuaScriptMgr.GetNumber(L, 1);
		CSBattleUnit unit = BattleLogicUtil.GetUnit(objectID);
		// The battle unit is pushed as an object reference, so the script gets the unit itself
		// rather than a table of its fields.
		LuaScriptMgr.PushObject(L, unit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetEfxPoint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		// Arguments come in the order objectID, iGroup, pType, dir, height. The last two are
		// narrowed from Lua's double to float before the call.
		int objectID = (int)LuaScriptMgr.GetNumber(L, 1);
		int iGroup = (int)LuaScriptMgr.GetNumber(L, 2);
		int pType = (int)LuaScriptMgr.GetNumber(L, 3);
		float dir = (float)LuaScriptMgr.GetNumber(L, 4);
		float height = (float)LuaScriptMgr.GetNumber(L, 5);
		CSPoint2D ePoint = BattleLogicUtil.GetEfxPoint(objectID, iGroup, pType, dir, height);
		LuaScriptMgr.PushValue(L, ePoint);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnitIsNPC(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int objectID = (int)LuaScriptMgr.GetNumber(L, 1);
		bool unitIsNPC = BattleLogicUtil.GetUnitIsNPC(objectID);
		LuaScriptMgr.Push(L, unitIsNPC);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnitCurPosY(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int objectID = (int)LuaScriptMgr.GetNumber(L, 1);
		// The Y coordinate stays a double end to end, so it loses no precision, unlike the float
		// arguments of GetEfxPoint.
		double unitCurPosY = BattleLogicUtil.GetUnitCurPosY(objectID);
		LuaScriptMgr.Push(L, unitCurPosY);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnitIsHero(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int objectID = (int)LuaScriptMgr.GetNumber(L, 1);
		bool flag = BattleLogicUtil.UnitIsHero(objectID);
		LuaScriptMgr.Push(L, flag);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnitFrameMoveLength(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int objectID = (int)LuaScriptMgr.GetNumber(L, 1);
		double unitFrameMoveLength = BattleLogicUtil.GetUnitFrameMoveLength(objectID);
		LuaScriptMgr.Push(L, unitFrameMoveLength);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetHeroNetID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int objectID = (int)LuaScriptMgr.GetNumber(L, 1);
		int heroNetID = BattleLogicUtil.GetHeroNetID(objectID);
		LuaScriptMgr.Push(L, heroNetID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCurSceneDesc(IntPtr L)
	{
		// Takes no arguments, and the scene description is pushed as an object reference.
		LuaScriptMgr.CheckArgsCount(L, 0);
		CSCSceneDesc curSceneDesc = BattleLogicUtil.GetCurSceneDesc();
		LuaScriptMgr.PushObject(L, curSceneDesc);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnitBool(IntPtr L)
	{
		// GetUnitBool, GetUnitInt, GetUnitAttr and GetUnitDouble all take (objectID, attrIdx).
		// They differ only in the result type they read and push.
		LuaScriptMgr.CheckArgsCount(L, 2);
		int objectID = (int)LuaScriptMgr.GetNumber(L, 1);
		int attrIdx = (int)LuaScriptMgr.GetNumber(L, 2);
		bool unitBool = BattleLogicUtil.GetUnitBool(objectID, attrIdx);
		LuaScriptMgr.Push(L, unitBool);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnitHasState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int objectID = (int)LuaScriptMgr.GetNumber(L, 1);
		// The state mask is passed as a single int, so a script combines the bits into one number
		// before the call. UnitHasSimpleState below takes its mask the same way.
		int bpMASK = (int)LuaScriptMgr.GetNumber(L, 2);
		bool flag = BattleLogicUtil.UnitHasState(objectID, bpMASK);
		LuaScriptMgr.Push(L, flag);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnitHasSimpleState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int objectID = (int)LuaScriptMgr.GetNumber(L, 1);
		int bpMASK = (int)LuaScriptMgr.GetNumber(L, 2);
		bool flag = BattleLogicUtil.UnitHasSimpleState(objectID, bpMASK);
		LuaScriptMgr.Push(L, flag);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnitInt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int objectID = (int)LuaScriptMgr.GetNumber(L, 1);
		int attrIdx = (int)LuaScriptMgr.GetNumber(L, 2);
		int unitInt = BattleLogicUtil.GetUnitInt(objectID, attrIdx);
		LuaScriptMgr.Push(L, unitInt);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnitAttr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int objectID = (int)LuaScriptMgr.GetNumber(L, 1);
		int attrIdx = (int)LuaScriptMgr.GetNumber(L, 2);
		double unitAttr = BattleLogicUtil.GetUnitAttr(objectID, attrIdx);
		LuaScriptMgr.Push(L, unitAttr);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnitDouble(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int objectID = (int)LuaScriptMgr.GetNumber(L, 1);
		int attrIdx = (int)LuaScriptMgr.GetNumber(L, 2);
		double unitDouble = BattleLogicUtil.GetUnitDouble(objectID, attrIdx);
		LuaScriptMgr.Push(L, unitDouble);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnitTeamIdx(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int objectID = (int)LuaScriptMgr.GetNumber(L, 1);
		int unitTeamIdx = BattleLogicUtil.GetUnitTeamIdx(objectID);
		LuaScriptMgr.Push(L, unitTeamIdx);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnitLevel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int objectID = (int)LuaScriptMgr.GetNumber(L, 1);
		int unitLevel = BattleLogicUtil.GetUnitLevel(objectID);
		LuaScriptMgr.Push(L, unitLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnitIsBuilding(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int objectID = (int)LuaScriptMgr.GetNumber(L, 1);
		bool flag = BattleLogicUtil.UnitIsBuilding(objectID);
		LuaScriptMgr.Push(L, flag);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnitCurDir(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int objectID = (int)LuaScriptMgr.GetNumber(L, 1);
		// Direction comes back as a CSPoint2D through PushValue, like the position queries.
		CSPoint2D dir = BattleLogicUtil.GetUnitCurDir(objectID);
		LuaScriptMgr.PushValue(L, dir);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnitDead(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int objectID = (int)LuaScriptMgr.GetNumber(L, 1);
		bool flag = BattleLogicUtil.UnitDead(objectID);
		LuaScriptMgr.Push(L, flag);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBulletFlyDirAndSpeed(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 6);
		int objectID = (int)LuaScriptMgr.GetNumber(L, 1);
		int skillID = (int)LuaScriptMgr.GetNumber(L, 2);
		int bulletID = (int)LuaScriptMgr.GetNumber(L, 3);
		// dir is read from argument 4 as a CSPoint2D and passed by ref, so the callee may change
		// it. The possibly updated value is pushed back as the second result.
		CSPoint2D dir = (CSPoint2D)LuaScriptMgr.GetNetObject(L, 4, typeof(CSPoint2D));
		float speed;
		float accel;
		bool flag = BattleLogicUtil.GetBulletFlyDirAndSpeed(objectID, skillID, bulletID, ref dir, out speed, out accel);
		// Results come back in the order flag, dir, speed, accel, matching the return count of 4.
		// A script receives them as local ok, dir, speed, accel =
		// BattleLogicUtil.GetBulletFlyDirAndSpeed(...).
		LuaScriptMgr.Push(L, flag);
		LuaScriptMgr.PushValue(L, dir);
		LuaScriptMgr.Push(L, speed);
		LuaScriptMgr.Push(L, accel);
		return 4;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBulletRemoveNextUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		int objectID = (int)LuaScriptMgr.GetNumber(L, 1);
		int skillID = (int)LuaScriptMgr.GetNumber(L, 2);
		int bulletID = (int)LuaScriptMgr.GetNumber(L, 3);
		int removeReason;
		// removeReason is filled by the callee through out and pushed after the flag, giving the
		// script two results.
		bool flag = BattleLogicUtil.GetBulletRemoveNextUpdate(objectID, skillID, bulletID, out removeReason);
		LuaScriptMgr.Push(L, flag);
		LuaScriptMgr.Push(L, removeReason);
		return 2;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBulletPosition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		int objectID = (int)LuaScriptMgr.GetNumber(L, 1);
		int skillID = (int)LuaScriptMgr.GetNumber(L, 2);
		int bulletID = (int)LuaScriptMgr.GetNumber(L, 3);
		bool valid;
		double height;
		CSPoint2D pos = BattleLogicUtil.GetBulletPosition(objectID, skillID, bulletID, out valid, out height);
		// Position is pushed first here, so a script receives pos, valid, height. The validity
		// flag is the second result, not the first as in the other two bullet queries.
		LuaScriptMgr.PushValue(L, pos);
		LuaScriptMgr.Push(L, valid);
		LuaScriptMgr.Push(L, height);
		return 3;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnitCurTargetPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int objectID = (int)LuaScriptMgr.GetNumber(L, 1);
		CSPoint2D pos = BattleLogicUtil.GetUnitCurTargetPos(objectID);
		LuaScriptMgr.PushValue(L, pos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnitSkillMoveTargetPos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int objectID = (int)LuaScriptMgr.GetNumber(L, 1);
		// Same shape as GetUnitCurTargetPos: one ID in, one CSPoint2D out.
		CSPoint2D pos = BattleLogicUtil.GetUnitSkillMoveTargetPos(objectID);
		LuaScriptMgr.PushValue(L, pos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetUnitMoveMode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int objectID = (int)LuaScriptMgr.GetNumber(L, 1);
		// The move mode is returned as a plain int, and the meaning of each value is left to the
		// script.
		int unitMoveMode = BattleLogicUtil.GetUnitMoveMode(objectID);
		LuaScriptMgr.Push(L, unitMoveMode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMultTargets(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int objectID = (int)LuaScriptMgr.GetNumber(L, 1);
		int[] targets = BattleLogicUtil.GetMultTargets(objectID);
		// The int array of target IDs goes to PushArray and reaches Lua as a single return value.
		LuaScriptMgr.PushArray(L, targets);
		return 1;
	}
}
