/*
 * Exposes SteamExport to Lua with GetClassType, a read-only SteamAppID field read from the static
 * SteamExport.SteamAppID, and a zero-argument New that pushes a fresh instance via PushObject.
 */
using System;
using LuaInterface;

public class SteamExportWrap
{
	static Type classType = typeof(SteamExport);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateSteamExport),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("SteamAppID", get_SteamAppID, null),
		};

		// object is passed as the base type, and no __eq is registered, unlike the
		// UnityEngine.Object wrappers.
		LuaScriptMgr.RegisterLib(L, "SteamExport", typeof(SteamExport), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSteamExport(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		SteamExport obj = new SteamExport();
		LuaScriptMgr.PushObject(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SteamAppID(IntPtr L)
	{
		LuaScriptMgr.Push(L, SteamExport.SteamAppID);
		return 1;
	}
}
