/*
 * Exposes CSBUCConsumeSkillCtrl to Lua through a constructor, GetClassType, one forwarding method
 * and a read-write SkillInstPool property registered as a LuaField with a getter and setter pair.
 * Both accessors fetch the instance from slot 1. When no instance is found, they raise one of two
 * errors depending on whether slot 1 is a Lua table. PushConsumeSkillInQueue converts its number
 * argument to int and forwards it.
 */
using System;
using LuaInterface;

public class WELRODEX_CSBUCConsumeSkillCtrlWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("PushConsumeSkillInQueue", PushConsumeSkillInQueue),
			new LuaMethod("New", _CreateWELRODEX_CSBUCConsumeSkillCtrl),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("SkillInstPool", get_SkillInstPool, set_SkillInstPool),
		};

		LuaScriptMgr.RegisterLib(L, "WELRODEX.CSBUCConsumeSkillCtrl", typeof(WELRODEX.CSBUCConsumeSkillCtrl), regs, fields, typeof(WELRODEX.CSBUCBase));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateWELRODEX_CSBUCConsumeSkillCtrl(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			WELRODEX.CSBUCConsumeSkillCtrl obj = new WELRODEX.CSBUCConsumeSkillCtrl();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		return LuaDLL.luaL_error(L, "invalid arguments to method: WELRODEX.CSBUCConsumeSkillCtrl.New");
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SkillInstPool(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBUCConsumeSkillCtrl obj = (WELRODEX.CSBUCConsumeSkillCtrl)o;

		// A null here covers both a table without this member and a nil or non-object receiver;
		// the Lua type of slot 1 picks which message is raised.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name SkillInstPool");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index SkillInstPool on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.SkillInstPool);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SkillInstPool(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSBUCConsumeSkillCtrl obj = (WELRODEX.CSBUCConsumeSkillCtrl)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name SkillInstPool");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index SkillInstPool on a nil value");
			}
		}

		// The new value is read from slot 3; slot 2 is not read here.
		obj.SkillInstPool = (WELRODEX.CSSkillInstPool)LuaScriptMgr.GetNetObject(L, 3, typeof(WELRODEX.CSSkillInstPool));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PushConsumeSkillInQueue(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSBUCConsumeSkillCtrl obj = (WELRODEX.CSBUCConsumeSkillCtrl)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSBUCConsumeSkillCtrl");
		// Truncated toward zero, so a Lua 3.7 is passed on as 3.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.PushConsumeSkillInQueue(arg0);
		return 0;
	}

	static Type classType = typeof(WELRODEX.CSBUCConsumeSkillCtrl);
}
