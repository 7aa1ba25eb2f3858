/*
 * Exposes the GSEFileDownloader type to Lua scripts. Register builds a table of callable methods
 * and a table of field getter/setter pairs, then hands both to LuaScriptMgr.RegisterLib under the
 * Lua name "GSEFileDownloader". Each callback receives the Lua state pointer and reads its
 * arguments from the Lua stack; instance members take the object from index 1. It then calls the
 * matching C# member, pushes any result and returns the number of values pushed. Instance field
 * accessors raise a Lua error when index 1 does not resolve to an object, while static accessors
 * ignore the stack entirely.
 */
using System;
using UnityEngine;
using LuaInterface;

public class GSEFileDownloaderWrap
{
	public static void Register(IntPtr L)
	{
		// Maps each Lua-visible name to its callback. "New" is the Lua constructor and routes to
		// _CreateGSEFileDownloader rather than to a same-named C# method.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("ResetDownloadSpeed", ResetDownloadSpeed),
            new LuaMethod("GetFilePath", GetFilePath),
			new LuaMethod("StartSync", StartSync),
			new LuaMethod("Start", Start),
			new LuaMethod("StartGetString", StartGetString),
			new LuaMethod("StartPost", StartPost),
			new LuaMethod("SetTimeout", SetTimeout),
			new LuaMethod("Abort", Abort),
			new LuaMethod("SetRetryCount", SetRetryCount),
			new LuaMethod("ProcDownload", ProcDownload),
			new LuaMethod("HasError", HasError),
			new LuaMethod("IsDone", IsDone),
			new LuaMethod("IsAvailable", IsAvailable),
			new LuaMethod("GetState", GetState),
			new LuaMethod("GetProgress", GetProgress),
			new LuaMethod("GetStringResponse", GetStringResponse),
			new LuaMethod("Dispose", Dispose),
			new LuaMethod("New", _CreateGSEFileDownloader),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry pairs a getter with a setter, and a null setter makes the field read-only
		// from Lua. The six ErrMain values and the three s_ statistics are static, so their
		// getters never touch an instance. The remaining entries read or write one downloader.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("ErrMainFileCantOpen", get_ErrMainFileCantOpen, null),
			new LuaField("ErrMainFileCantWrite", get_ErrMainFileCantWrite, null),
			new LuaField("ErrMainWebException", get_ErrMainWebException, null),
			new LuaField("ErrMainHttpTimeout", get_ErrMainHttpTimeout, null),
			new LuaField("ErrMainHttpDNSErr", get_ErrMainHttpDNSErr, null),
			new LuaField("ErrMainIOErr", get_ErrMainIOErr, null),
			new LuaField("canResume", get_canResume, set_canResume),
			new LuaField("mainErrorCode", get_mainErrorCode, set_mainErrorCode),
			new LuaField("subErrorCode", get_subErrorCode, set_subErrorCode),
			new LuaField("OnDownloadEnd", get_OnDownloadEnd, set_OnDownloadEnd),
			new LuaField("OnDownloadEndRecord", get_OnDownloadEndRecord, set_OnDownloadEndRecord),
			new LuaField("mUrl", get_mUrl, null),
			new LuaField("errorMsg", get_errorMsg, null),
			new LuaField("mContentSize", get_mContentSize, null),
			new LuaField("mReadSize", get_mReadSize, set_mReadSize),
			new LuaField("s_TotleReadSize", get_s_TotleReadSize, null),
			new LuaField("s_TotalElapseTime", get_s_TotalElapseTime, null),
			new LuaField("s_DownloadSpeed", get_s_DownloadSpeed, null),
		};

		// Passing typeof(System.Object) as the last argument registers the class with Object as
		// its base type.
		LuaScriptMgr.RegisterLib(L, "GSEFileDownloader", typeof(GSEFileDownloader), regs, fields, typeof(System.Object));
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute lets native Lua code call this static method on
	/// ahead-of-time compiled platforms. Every callback in the class carries it for the same
	/// reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGSEFileDownloader(IntPtr L)
	{
		// lua_gettop_32 returns the number of values on the stack, which here is the argument
		// count.
		int count = LuaDLL.lua_gettop_32(L);

		// Only a call with no arguments constructs an object. For example, GSEFileDownloader.New()
		// pushes one new downloader and returns 1.
		if (count == 0)
		{
			GSEFileDownloader obj = new GSEFileDownloader();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// Any argument at all is rejected with a Lua error naming the method, so no overloaded
			// constructor is reachable from Lua.
			LuaDLL.luaL_error(L, "invalid arguments to method: GSEFileDownloader.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached System.Type from classType, so Lua code can pass it where a Type is
		// expected.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ErrMainFileCantOpen(IntPtr L)
	{
		// The error code is a static value of GSEFileDownloader, so no receiver is read from the
		// stack.
		LuaScriptMgr.Push(L, GSEFileDownloader.ErrMainFileCantOpen);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ErrMainFileCantWrite(IntPtr L)
	{
		LuaScriptMgr.Push(L, GSEFileDownloader.ErrMainFileCantWrite);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ErrMainWebException(IntPtr L)
	{
		LuaScriptMgr.Push(L, GSEFileDownloader.ErrMainWebException);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ErrMainHttpTimeout(IntPtr L)
	{
		LuaScriptMgr.Push(L, GSEFileDownloader.ErrMainHttpTimeout);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ErrMainHttpDNSErr(IntPtr L)
	{
		LuaScriptMgr.Push(L, GSEFileDownloader.ErrMainHttpDNSErr);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ErrMainIOErr(IntPtr L)
	{
		LuaScriptMgr.Push(L, GSEFileDownloader.ErrMainIOErr);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_canResume(IntPtr L)
	{
		// For an instance field access, the indexed object sits at stack index 1.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GSEFileDownloader obj = (GSEFileDownloader)o;

		// A null object means index 1 did not resolve to a downloader. The branches below only
		// choose the error message.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			// A plain Lua table at index 1 means the name was looked up on something that is not
			// this userdata, which is reported as an unknown member. Any other type is reported as
			// indexing nil.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name canResume");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index canResume on a nil value");
			}
		}

		// Reached only when obj is non-null, so the error branches above guard this dereference.
		LuaScriptMgr.Push(L, obj.canResume);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mainErrorCode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GSEFileDownloader obj = (GSEFileDownloader)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mainErrorCode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mainErrorCode on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.mainErrorCode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_subErrorCode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GSEFileDownloader obj = (GSEFileDownloader)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name subErrorCode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index subErrorCode on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.subErrorCode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnDownloadEnd(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GSEFileDownloader obj = (GSEFileDownloader)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OnDownloadEnd");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OnDownloadEnd on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.OnDownloadEnd);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnDownloadEndRecord(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GSEFileDownloader obj = (GSEFileDownloader)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OnDownloadEndRecord");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OnDownloadEndRecord on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.OnDownloadEndRecord);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mUrl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GSEFileDownloader obj = (GSEFileDownloader)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mUrl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mUrl on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.mUrl);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_errorMsg(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GSEFileDownloader obj = (GSEFileDownloader)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name errorMsg");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index errorMsg on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.errorMsg);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mContentSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GSEFileDownloader obj = (GSEFileDownloader)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mContentSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mContentSize on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.mContentSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mReadSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GSEFileDownloader obj = (GSEFileDownloader)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mReadSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mReadSize on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.mReadSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_s_TotleReadSize(IntPtr L)
	{
		// Like the other s_ values, this static statistic is exposed read-only because its
		// LuaField entry has no setter.
		LuaScriptMgr.Push(L, GSEFileDownloader.s_TotleReadSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_s_TotalElapseTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, GSEFileDownloader.s_TotalElapseTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_s_DownloadSpeed(IntPtr L)
	{
		LuaScriptMgr.Push(L, GSEFileDownloader.s_DownloadSpeed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_canResume(IntPtr L)
	{
		// Setters follow the same receiver check as getters. The new value is read from index 3
		// because index 2 holds the field name.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GSEFileDownloader obj = (GSEFileDownloader)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name canResume");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index canResume on a nil value");
			}
		}

		// GetBoolean converts the Lua value at index 3 into the C# bool.
		obj.canResume = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mainErrorCode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GSEFileDownloader obj = (GSEFileDownloader)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mainErrorCode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mainErrorCode on a nil value");
			}
		}

		// Lua numbers arrive as doubles, and the cast to int drops the fraction, so 3.9 is stored
		// as 3 and -2.5 as -2.
		obj.mainErrorCode = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_subErrorCode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GSEFileDownloader obj = (GSEFileDownloader)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name subErrorCode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index subErrorCode on a nil value");
			}
		}

		obj.subErrorCode = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnDownloadEnd(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GSEFileDownloader obj = (GSEFileDownloader)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OnDownloadEnd");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OnDownloadEnd on a nil value");
			}
		}

		GSEFileDownloader.DownloaderCallback arg0 = null;
		// The value's Lua type decides how a callback is built: a Lua function is wrapped, and
		// anything else is converted as an existing .NET object.
		LuaTypes funcType2 = LuaDLL.lua_type_32(L, 3);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			// A non-function value is looked up as a .NET object of the DownloaderCallback
			// delegate type, for example a delegate previously pushed from C#.
			arg0 = (GSEFileDownloader.DownloaderCallback)LuaScriptMgr.GetNetObject(L, 3, typeof(GSEFileDownloader.DownloaderCallback));
		}
		else
		{
			// The Lua function reference is captured by the closure below, so it stays alive as
			// long as the delegate is held by the downloader.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// The wrapping delegate does not invoke the Lua function itself. Each time the
			// downloader fires the callback, it hands the function to
			// LuaDelegateColletor.AddLuaFunc.
			arg0 = delegate()
			{
				LuaDelegateColletor.AddLuaFunc(func);
			};
		}

		// Plain assignment replaces any callback set earlier instead of adding to it.
		obj.OnDownloadEnd = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnDownloadEndRecord(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GSEFileDownloader obj = (GSEFileDownloader)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OnDownloadEndRecord");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OnDownloadEndRecord on a nil value");
			}
		}

		// This setter builds the callback exactly like set_OnDownloadEnd, but stores it in the
		// OnDownloadEndRecord field.
		GSEFileDownloader.DownloaderCallback arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type_32(L, 3);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (GSEFileDownloader.DownloaderCallback)LuaScriptMgr.GetNetObject(L, 3, typeof(GSEFileDownloader.DownloaderCallback));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			arg0 = delegate()
			{
				LuaDelegateColletor.AddLuaFunc(func);
			};
		}

		obj.OnDownloadEndRecord = arg0;
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mReadSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GSEFileDownloader obj = (GSEFileDownloader)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name mReadSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index mReadSize on a nil value");
			}
		}

		// Converts the Lua number to long with the fraction dropped, so 1024.7 becomes 1024.
		obj.mReadSize = (long)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetDownloadSpeed(IntPtr L)
	{
		// ResetDownloadSpeed is static, so it must be called with no arguments, using dot syntax
		// rather than colon syntax.
		LuaScriptMgr.CheckArgsCount(L, 0);
		GSEFileDownloader.ResetDownloadSpeed();
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFilePath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetNetObjectSelf takes the receiver from index 1, where Lua colon-call syntax places it.
		// The expected count of 1 is therefore just the object itself.
		GSEFileDownloader obj = (GSEFileDownloader)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEFileDownloader");
		string o = obj.GetFilePath();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartSync(IntPtr L)
	{
		// Exactly three stack values are required: the receiver plus two strings, which are passed
		// to StartSync in order.
		LuaScriptMgr.CheckArgsCount(L, 3);
		GSEFileDownloader obj = (GSEFileDownloader)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEFileDownloader");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.StartSync(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Start(IntPtr L)
	{
		// Start takes the same shape of arguments as StartSync, the receiver followed by two
		// strings.
		LuaScriptMgr.CheckArgsCount(L, 3);
		GSEFileDownloader obj = (GSEFileDownloader)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEFileDownloader");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.Start(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartGetString(IntPtr L)
	{
		// Requires the receiver and one string, forwarded unchanged.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GSEFileDownloader obj = (GSEFileDownloader)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEFileDownloader");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.StartGetString(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartPost(IntPtr L)
	{
		// Requires the receiver and two strings, forwarded to StartPost in the order given.
		LuaScriptMgr.CheckArgsCount(L, 3);
		GSEFileDownloader obj = (GSEFileDownloader)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEFileDownloader");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.StartPost(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTimeout(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GSEFileDownloader obj = (GSEFileDownloader)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEFileDownloader");
		// The Lua number is narrowed to float before it is passed to SetTimeout.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.SetTimeout(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Abort(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GSEFileDownloader obj = (GSEFileDownloader)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEFileDownloader");
		obj.Abort();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRetryCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GSEFileDownloader obj = (GSEFileDownloader)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEFileDownloader");
		// The retry count is truncated to int, so 2.9 becomes 2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetRetryCount(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ProcDownload(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// ProcDownload is static and takes no receiver. Its single argument is converted by
		// GetVarObject into a .NET object of whatever type the Lua value maps to.
		object arg0 = LuaScriptMgr.GetVarObject(L, 1);
		GSEFileDownloader.ProcDownload(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasError(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GSEFileDownloader obj = (GSEFileDownloader)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEFileDownloader");
		// The returned bool is pushed as a Lua boolean, and the callback reports one result.
		bool o = obj.HasError();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsDone(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GSEFileDownloader obj = (GSEFileDownloader)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEFileDownloader");
		bool o = obj.IsDone();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsAvailable(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GSEFileDownloader obj = (GSEFileDownloader)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEFileDownloader");
		bool o = obj.IsAvailable();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GSEFileDownloader obj = (GSEFileDownloader)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEFileDownloader");
		// The State enum value is pushed to Lua in whatever form LuaScriptMgr.Push uses for enums.
		GSEFileDownloader.State o = obj.GetState();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetProgress(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GSEFileDownloader obj = (GSEFileDownloader)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEFileDownloader");
		// The double progress value is pushed as a Lua number with no conversion.
		double o = obj.GetProgress();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStringResponse(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GSEFileDownloader obj = (GSEFileDownloader)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEFileDownloader");
		// Returns the string response as one Lua value.
		string o = obj.GetStringResponse();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Dispose(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GSEFileDownloader obj = (GSEFileDownloader)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEFileDownloader");
		// Only forwards to the object's Dispose; this wrapper holds no per-instance state of its
		// own to release.
		obj.Dispose();
		return 0;
	}

	/// <summary>
	/// A static initializer that caches the Type pushed by GetClassType, so the lookup is not
	/// repeated on each call.
	/// </summary>
	static Type classType = typeof(GSEFileDownloader);
}
