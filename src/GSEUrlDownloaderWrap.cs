/*
 * Binds GSEUrlDownloader to Lua with GSEFileDownloader as its registered base type, and exposes
 * three read-write fields through getter and setter callbacks. Init, ProcDownloadCalcCache and
 * OnGameRestart call static members and take no receiver, while SyncDownload, AsyncDownload,
 * StartCalcCache and RecordDownloadInfo expect the downloader in slot 1. Wherever a Lua function
 * is given as a completion callback, it is wrapped in a parameterless delegate that passes the
 * function to LuaDelegateColletor.AddLuaFunc when invoked, rather than calling it at once.
 * SyncDownload and AsyncDownload choose their overload from the stack count.
 */
using System;
using LuaInterface;

public class GSEUrlDownloaderWrap
{
	public GSEUrlDownloaderWrap()
	{
	}

	public static void Register(IntPtr L)
	{
		LuaMethod[] array = new LuaMethod[]
		{
			new LuaMethod("Init", new LuaCSFunction(GSEUrlDownloaderWrap.Init)),
			new LuaMethod("SyncDownload", new LuaCSFunction(GSEUrlDownloaderWrap.SyncDownload)),
			new LuaMethod("AsyncDownload", new LuaCSFunction(GSEUrlDownloaderWrap.AsyncDownload)),
			new LuaMethod("StartCalcCache", new LuaCSFunction(GSEUrlDownloaderWrap.StartCalcCache)),
			new LuaMethod("ProcDownloadCalcCache", new LuaCSFunction(GSEUrlDownloaderWrap.ProcDownloadCalcCache)),
			new LuaMethod("RecordDownloadInfo", new LuaCSFunction(GSEUrlDownloaderWrap.RecordDownloadInfo)),
			new LuaMethod("OnGameRestart", new LuaCSFunction(GSEUrlDownloaderWrap.OnGameRestart)),
			new LuaMethod("New", new LuaCSFunction(GSEUrlDownloaderWrap._CreateGSEUrlDownloader)),
			new LuaMethod("GetClassType", new LuaCSFunction(GSEUrlDownloaderWrap.GetClassType))
		};
		LuaField[] array2 = new LuaField[]
		{
			new LuaField("localPathForCache", new LuaCSFunction(GSEUrlDownloaderWrap.get_localPathForCache), new LuaCSFunction(GSEUrlDownloaderWrap.set_localPathForCache)),
			new LuaField("isAvalible", new LuaCSFunction(GSEUrlDownloaderWrap.get_isAvalible), new LuaCSFunction(GSEUrlDownloaderWrap.set_isAvalible)),
			new LuaField("OnDownloadAndCopyEnd", new LuaCSFunction(GSEUrlDownloaderWrap.get_OnDownloadAndCopyEnd), new LuaCSFunction(GSEUrlDownloaderWrap.set_OnDownloadAndCopyEnd))
		};
		// The last argument gives GSEFileDownloader as the base type, whereas the other wrappers
		// in this document pass object.
		LuaScriptMgr.RegisterLib(L, "GSEUrlDownloader", typeof(GSEUrlDownloader), array, array2, typeof(GSEFileDownloader));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateGSEUrlDownloader(IntPtr L)
	{
		int num = LuaDLL.lua_gettop_32(L);
		int result;
		// Only a zero-argument call such as GSEUrlDownloader.New() creates an instance. Any
		// argument, including the receiver added by a colon call, reaches the error branch.
		if (num == 0)
		{
			GSEUrlDownloader o = new GSEUrlDownloader();
			LuaScriptMgr.PushObject(L, o);
			result = 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: GSEUrlDownloader.New");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, GSEUrlDownloaderWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_localPathForCache(IntPtr L)
	{
		// Slot 1 holds the value being indexed. When it maps to no downloader, the error text
		// separates a Lua table, reported as an unknown member, from any other value, reported as
		// indexing nil.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		GSEUrlDownloader gSEUrlDownloader = (GSEUrlDownloader)luaObject;
		bool flag = gSEUrlDownloader == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name localPathForCache");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index localPathForCache on a nil value");
			}
		}
		LuaScriptMgr.Push(L, gSEUrlDownloader.localPathForCache);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isAvalible(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		GSEUrlDownloader gSEUrlDownloader = (GSEUrlDownloader)luaObject;
		bool flag = gSEUrlDownloader == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name isAvalible");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isAvalible on a nil value");
			}
		}
		LuaScriptMgr.Push(L, gSEUrlDownloader.isAvalible);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_OnDownloadAndCopyEnd(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		GSEUrlDownloader gSEUrlDownloader = (GSEUrlDownloader)luaObject;
		bool flag = gSEUrlDownloader == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name OnDownloadAndCopyEnd");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OnDownloadAndCopyEnd on a nil value");
			}
		}
		// The callback field is pushed as a plain Delegate, so Lua gets back whatever delegate is
		// stored, including a wrapper built around a Lua function by the setter.
		LuaScriptMgr.Push(L, (Delegate)gSEUrlDownloader.OnDownloadAndCopyEnd);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_localPathForCache(IntPtr L)
	{
		// Every setter is guarded by the same null check as the getters, and the three setters
		// differ only in how they convert slot 3.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		GSEUrlDownloader gSEUrlDownloader = (GSEUrlDownloader)luaObject;
		bool flag = gSEUrlDownloader == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name localPathForCache");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index localPathForCache on a nil value");
			}
		}
		// Slot 2 is not read; the assigned value is taken from slot 3, here as a string.
		gSEUrlDownloader.localPathForCache = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isAvalible(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		GSEUrlDownloader gSEUrlDownloader = (GSEUrlDownloader)luaObject;
		bool flag = gSEUrlDownloader == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name isAvalible");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isAvalible on a nil value");
			}
		}
		// GetBoolean converts slot 3. The misspelled name isAvalible must stay as it is, because
		// Lua code reaches the field by that exact registered string.
		gSEUrlDownloader.isAvalible = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_OnDownloadAndCopyEnd(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		GSEUrlDownloader gSEUrlDownloader = (GSEUrlDownloader)luaObject;
		bool flag = gSEUrlDownloader == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name OnDownloadAndCopyEnd");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OnDownloadAndCopyEnd on a nil value");
			}
		}
		LuaTypes luaTypes2 = LuaDLL.lua_type_32(L, 3);
		// A non-function value in slot 3 is taken as an existing DownloaderCallback object, such
		// as one read back from this field. A Lua function gets a new wrapper instead.
		bool flag3 = luaTypes2 != LuaTypes.LUA_TFUNCTION;
		if (flag3)
		{
			gSEUrlDownloader.OnDownloadAndCopyEnd = (GSEFileDownloader.DownloaderCallback)LuaScriptMgr.GetNetObject(L, 3, typeof(GSEFileDownloader.DownloaderCallback));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// The anonymous delegate has an empty parameter list, which C# only allows when
			// DownloaderCallback takes no parameters. The captured func is handed to
			// LuaDelegateColletor.AddLuaFunc each time the callback fires.
			gSEUrlDownloader.OnDownloadAndCopyEnd = delegate()
			{
				LuaDelegateColletor.AddLuaFunc(func);
			};
		}
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Init(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// This is a static call: Lua uses GSEUrlDownloader.Init() with a dot and no arguments,
		// because a colon call would add the library table and fail the count of 0.
		GSEUrlDownloader.Init();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SyncDownload(IntPtr L)
	{
		int num = LuaDLL.lua_gettop_32(L);
		int result;
		// The stack count picks the overload. d:SyncDownload(url) gives 2 (receiver and URL), and
		// d:SyncDownload(url, file) gives 3, adding the local save path. Either way the returned
		// string is pushed back.
		if (num == 2)
		{
			GSEUrlDownloader gSEUrlDownloader = (GSEUrlDownloader)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEUrlDownloader");
			string localUrl = LuaScriptMgr.GetLuaString(L, 2);
			string s = gSEUrlDownloader.SyncDownload(localUrl);
			LuaScriptMgr.Push(L, s);
			result = 1;
		}
		else if (num == 3)
		{
			GSEUrlDownloader gSEUrlDownloader2 = (GSEUrlDownloader)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEUrlDownloader");
			string localUrl2 = LuaScriptMgr.GetLuaString(L, 2);
			string localSaveFile = LuaScriptMgr.GetLuaString(L, 3);
			string s2 = gSEUrlDownloader2.SyncDownload(localUrl2, localSaveFile);
			LuaScriptMgr.Push(L, s2);
			result = 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: GSEUrlDownloader.SyncDownload");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AsyncDownload(IntPtr L)
	{
		int num = LuaDLL.lua_gettop_32(L);
		int result;
		// Three forms are accepted. d:AsyncDownload(url) gives 2; d:AsyncDownload(url, cb) gives
		// 3, with the callback in slot 3; d:AsyncDownload(url, file, cb) gives 4, with the
		// callback in slot 4. Any other count raises an error.
		if (num == 2)
		{
			GSEUrlDownloader gSEUrlDownloader = (GSEUrlDownloader)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEUrlDownloader");
			string localUrl = LuaScriptMgr.GetLuaString(L, 2);
			string s = gSEUrlDownloader.AsyncDownload(localUrl);
			LuaScriptMgr.Push(L, s);
			result = 1;
		}
		else if (num == 3)
		{
			GSEUrlDownloader gSEUrlDownloader2 = (GSEUrlDownloader)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEUrlDownloader");
			string localUrl2 = LuaScriptMgr.GetLuaString(L, 2);
			// The callback slot is converted as in set_OnDownloadAndCopyEnd, except that a Lua
			// function is fetched with GetLuaFunction rather than ToLuaFunction.
			GSEFileDownloader.DownloaderCallback OnDownloadAndCopyEnd = null;
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 3);
			bool flag = luaTypes != LuaTypes.LUA_TFUNCTION;
			if (flag)
			{
				OnDownloadAndCopyEnd = (GSEFileDownloader.DownloaderCallback)LuaScriptMgr.GetNetObject(L, 3, typeof(GSEFileDownloader.DownloaderCallback));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
				OnDownloadAndCopyEnd = delegate()
				{
					LuaDelegateColletor.AddLuaFunc(func);
				};
			}
			string s2 = gSEUrlDownloader2.AsyncDownload(localUrl2, OnDownloadAndCopyEnd);
			LuaScriptMgr.Push(L, s2);
			result = 1;
		}
		else if (num == 4)
		{
			GSEUrlDownloader gSEUrlDownloader3 = (GSEUrlDownloader)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEUrlDownloader");
			string localUrl3 = LuaScriptMgr.GetLuaString(L, 2);
			string localSaveFile = LuaScriptMgr.GetLuaString(L, 3);
			GSEFileDownloader.DownloaderCallback OnDownloadAndCopyEnd2 = null;
			// This is the same conversion as in the three-argument form, but the callback is read
			// from slot 4 because slot 3 holds the save path.
			LuaTypes luaTypes2 = LuaDLL.lua_type_32(L, 4);
			bool flag2 = luaTypes2 != LuaTypes.LUA_TFUNCTION;
			if (flag2)
			{
				OnDownloadAndCopyEnd2 = (GSEFileDownloader.DownloaderCallback)LuaScriptMgr.GetNetObject(L, 4, typeof(GSEFileDownloader.DownloaderCallback));
			}
			else
			{
				LuaFunction func2 = LuaScriptMgr.GetLuaFunction(L, 4);
				OnDownloadAndCopyEnd2 = delegate()
				{
					LuaDelegateColletor.AddLuaFunc(func2);
				};
			}
			string s3 = gSEUrlDownloader3.AsyncDownload(localUrl3, localSaveFile, OnDownloadAndCopyEnd2);
			LuaScriptMgr.Push(L, s3);
			result = 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: GSEUrlDownloader.AsyncDownload");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StartCalcCache(IntPtr L)
	{
		// Three slots are expected: the downloader, then the local path in slot 2 and the URL in
		// slot 3, in the order StartCalcCache takes them.
		LuaScriptMgr.CheckArgsCount(L, 3);
		GSEUrlDownloader gSEUrlDownloader = (GSEUrlDownloader)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEUrlDownloader");
		string localPath = LuaScriptMgr.GetLuaString(L, 2);
		string localUrl = LuaScriptMgr.GetLuaString(L, 3);
		gSEUrlDownloader.StartCalcCache(localPath, localUrl);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ProcDownloadCalcCache(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetVarObject reads slot 1 as a plain object and forwards it untyped. No downloader
		// receiver is involved, because ProcDownloadCalcCache is static.
		object varObject = LuaScriptMgr.GetVarObject(L, 1);
		GSEUrlDownloader.ProcDownloadCalcCache(varObject);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RecordDownloadInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Only the receiver is expected, so d:RecordDownloadInfo() passes and any extra argument
		// fails the count check.
		GSEUrlDownloader gSEUrlDownloader = (GSEUrlDownloader)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEUrlDownloader");
		gSEUrlDownloader.RecordDownloadInfo();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnGameRestart(IntPtr L)
	{
		// Like Init, this is static: it is called as GSEUrlDownloader.OnGameRestart() with no
		// arguments.
		LuaScriptMgr.CheckArgsCount(L, 0);
		GSEUrlDownloader.OnGameRestart();
		return 0;
	}

	/// <summary>
	/// Cached Type returned to Lua by GetClassType.
	/// </summary>
	private static Type classType = typeof(GSEUrlDownloader);
}
