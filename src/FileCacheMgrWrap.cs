/*
 * Exposes the static FileCacheMgr API to Lua as a library table named FileCacheMgr. Register hands
 * the name-to-function table to LuaScriptMgr once. After that, each Lua call enters one static
 * wrapper, which checks the argument count, reads arguments by stack index from 1, calls the
 * matching FileCacheMgr method and pushes any result. The int it returns is how many values it
 * pushed, which tells Lua how many results the call yields.
 */
using System;
using LuaInterface;

public class FileCacheMgrWrap
{
	public static void Register(IntPtr L)
	{
		// The string in each entry is the name Lua scripts call, so renaming an entry breaks
		// scripts even though the C# method keeps its name.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Init", Init),
			new LuaMethod("GetCachePath", GetCachePath),
			new LuaMethod("IsLocalCached", IsLocalCached),
			new LuaMethod("RecordFileInfo", RecordFileInfo),
			new LuaMethod("GetFilePathByUrl", GetFilePathByUrl),
			new LuaMethod("GetFilePathByName", GetFilePathByName),
			new LuaMethod("ClearOldCache", ClearOldCache),
			new LuaMethod("ClearAllCache", ClearAllCache),
			new LuaMethod("OnGameRestart", OnGameRestart),
			new LuaMethod("New", _CreateFileCacheMgr),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaScriptMgr.RegisterLib(L, "FileCacheMgr", regs);
	}

	/// <summary>
	/// New is registered but always raises a Lua error because FileCacheMgr is used only through
	/// static calls here; luaL_error unwinds the Lua call, so no script ever sees the 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFileCacheMgr(IntPtr L)
	{
		LuaDLL.luaL_error(L, "FileCacheMgr class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		FileCacheMgr.Init();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCachePath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		string o = FileCacheMgr.GetCachePath();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsLocalCached(IntPtr L)
	{
		// The count is checked before any argument is read, so the stack indexes read below always
		// exist.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string url = LuaScriptMgr.GetLuaString(L, 1);
		bool o = FileCacheMgr.IsLocalCached(url);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RecordFileInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		string url = LuaScriptMgr.GetLuaString(L, 1);
		string fileName = LuaScriptMgr.GetLuaString(L, 2);
		// Lua numbers arrive as double and the cast truncates toward zero, so 1536.9 becomes 1536;
		// sizes above 2^53 have lost precision before the cast.
		long fileSize = (long)LuaScriptMgr.GetNumber(L, 3);
		FileCacheMgr.RecordFileInfo(url, fileName, fileSize);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFilePathByUrl(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string url = LuaScriptMgr.GetLuaString(L, 1);
		string o = FileCacheMgr.GetFilePathByUrl(url);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFilePathByName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string fileName = LuaScriptMgr.GetLuaString(L, 1);
		string o = FileCacheMgr.GetFilePathByName(fileName);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearOldCache(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = FileCacheMgr.ClearOldCache();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearAllCache(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = FileCacheMgr.ClearAllCache();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnGameRestart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		FileCacheMgr.OnGameRestart();
		return 0;
	}
	
	static Type classType = typeof(FileCacheMgr);
}
