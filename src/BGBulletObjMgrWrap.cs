/*
 * Exposes BGBulletObjMgr to Lua: Register hands a table of Lua-callable methods, with no fields,
 * to LuaScriptMgr.RegisterLib under the name BGBulletObjMgr with object as base type. Each
 * callback checks the Lua argument count, reads the receiver from stack slot 1 and any further
 * arguments from later slots, and forwards them to the matching BGBulletObjMgr method. Each one
 * then returns how many values it pushed back for Lua to receive. Register must run on a Lua state
 * before scripts there can resolve any of these names.
 */
using System;
using LuaInterface;

public class BGBulletObjMgrWrap
{
	public static void Register(IntPtr L)
	{
		// The string in each entry is the name Lua scripts call; New maps to the constructor
		// callback rather than to a method of the same name.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetInstance", GetInstance),
			new LuaMethod("CreateBullet", CreateBullet),
			new LuaMethod("CreateBulletWithDelay", CreateBulletWithDelay),
			new LuaMethod("OnUpdate", OnUpdate),
			new LuaMethod("Reset", Reset),
			new LuaMethod("OnGameRestart", OnGameRestart),
			new LuaMethod("New", _CreateBGBulletObjMgr),
			new LuaMethod("GetClassType", GetClassType)
		};
		LuaField[] fields = new LuaField[0];
		LuaScriptMgr.RegisterLib(L, "BGBulletObjMgr", typeof(BGBulletObjMgr), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateBGBulletObjMgr(IntPtr L)
	{
		int num = LuaDLL.lua_gettop_32(L);
		// Only a call with no arguments constructs an object; any other argument count raises a
		// Lua error, so New(x) fails instead of ignoring x.
		if (num == 0)
		{
			BGBulletObjMgr bGBulletObjMgr = new BGBulletObjMgr();
			LuaScriptMgr.PushObject(L, bGBulletObjMgr);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: BGBulletObjMgr.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, BGBulletObjMgrWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetInstance(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		BGBulletObjMgr instance = BGBulletObjMgr.GetInstance();
		LuaScriptMgr.PushObject(L, instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateBullet(IntPtr L)
	{
		// Three slots are expected because a colon call passes the manager as slot 1, followed by
		// the bullet type and the configuration.
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGBulletObjMgr bGBulletObjMgr = (BGBulletObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGBulletObjMgr");
		BULLET_TYPE bULLET_TYPE = (BULLET_TYPE)LuaScriptMgr.GetNetObject(L, 2, typeof(BULLET_TYPE));
		BulletConf bulletConf = (BulletConf)LuaScriptMgr.GetNetObject(L, 3, typeof(BulletConf));
		BulletInst o = bGBulletObjMgr.CreateBullet(bULLET_TYPE, bulletConf);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateBulletWithDelay(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		BGBulletObjMgr bGBulletObjMgr = (BGBulletObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGBulletObjMgr");
		BULLET_TYPE bULLET_TYPE = (BULLET_TYPE)LuaScriptMgr.GetNetObject(L, 2, typeof(BULLET_TYPE));
		BulletConf bulletConf = (BulletConf)LuaScriptMgr.GetNetObject(L, 3, typeof(BulletConf));
		// The Lua number arrives as a double and is narrowed to float; nothing is pushed back, so
		// the Lua call yields no values.
		float number = (float)LuaScriptMgr.GetNumber(L, 4);
		bGBulletObjMgr.CreateBulletWithDelay(bULLET_TYPE, bulletConf, number);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGBulletObjMgr bGBulletObjMgr = (BGBulletObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGBulletObjMgr");
		bGBulletObjMgr.OnUpdate();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Reset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGBulletObjMgr bGBulletObjMgr = (BGBulletObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGBulletObjMgr");
		bGBulletObjMgr.Reset();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnGameRestart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGBulletObjMgr bGBulletObjMgr = (BGBulletObjMgr)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGBulletObjMgr");
		bGBulletObjMgr.OnGameRestart();
		return 0;
	}

	private static Type classType = typeof(BGBulletObjMgr);
}
