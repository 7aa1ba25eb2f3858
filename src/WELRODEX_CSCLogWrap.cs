/*
 * Exposes WELRODEX.CSCLog to Lua scripts through the LuaInterface binding layer. Register builds
 * tables of named callbacks and field accessors and passes them to LuaScriptMgr.RegisterLib under
 * the name "WELRODEX.CSCLog". After that, Lua can construct instances, read and write two fields,
 * and call the logging and check-list methods. Each instance callback checks the argument count,
 * takes the target object from stack index 1, reads the remaining arguments in order, forwards
 * them to the matching CSCLog member, and returns how many values it pushed back. Register has to
 * run before any Lua code touches the library, because nothing is bound until then.
 */
using System;
using UnityEngine;
using LuaInterface;


public class WELRODEX_CSCLogWrap
{
	public static void Register(System.IntPtr L)
	{
		// Each LuaMethod pairs the name Lua code calls with its callback. "New" maps to the
		// constructor wrapper rather than to a CSCLog method, and "GetClassType" hands back the
		// cached CLR type.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("SetConf", SetConf),
			new LuaMethod("SetLogLevel", SetLogLevel),
			new LuaMethod("EnableLog", EnableLog),
			new LuaMethod("OpenLog", OpenLog),
			new LuaMethod("CloseLog", CloseLog),
			new LuaMethod("GetLogMD5", GetLogMD5),
			new LuaMethod("LogBtl", LogBtl),
			new LuaMethod("LogBtlDetail", LogBtlDetail),
			new LuaMethod("SetCheckMode", SetCheckMode),
			new LuaMethod("GetCheckMode", GetCheckMode),
			new LuaMethod("GetCheckError", GetCheckError),
			new LuaMethod("ClearCheckInfoList", ClearCheckInfoList),
			new LuaMethod("ClearCheckError", ClearCheckError),
			new LuaMethod("AddCheckInfoResOne", AddCheckInfoResOne),
			new LuaMethod("PopCheckInfo", PopCheckInfo),
			new LuaMethod("GetCheckInfoListCount", GetCheckInfoListCount),
			new LuaMethod("New", _CreateWELRODEX_CSCLog),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each field is exposed as a getter/setter pair. s_OpenCSLog is static on CSCLog, so its
		// accessors never look at an instance and read or write one shared value for all objects.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("logFileName", get_logFileName, set_logFileName),
			new LuaField("s_OpenCSLog", get_s_OpenCSLog, set_s_OpenCSLog),
		};

		// The final argument registers System.Object as the base type of the library.
		LuaScriptMgr.RegisterLib(L, "WELRODEX.CSCLog", typeof(WELRODEX.CSCLog), methods, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateWELRODEX_CSCLog(IntPtr L)
	{
		// The count is of all values on the Lua stack. The constructor accepts none, so a call
		// such as New(1) has a count of 1 and falls through to the error below.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			WELRODEX.CSCLog obj = new WELRODEX.CSCLog();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		// Any non-zero argument count is reported to Lua as an error naming the method.
		LuaDLL.luaL_error(L, "invalid arguments to method: WELRODEX.CSCLog.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the static classType field declared at the end of the class.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_logFileName(IntPtr L)
	{
		// Index 1 holds the object being indexed. A Lua value of a different CLR type makes the
		// cast on the next line throw.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSCLog obj = (WELRODEX.CSCLog)o;

		// A null object produces one of two errors. If the value at index 1 is a table, the
		// message treats the access as an unknown member name; for anything else, it reports
		// indexing a nil value.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name logFileName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index logFileName on a nil value");
			}
		}

		// Pushes the instance's logFileName as the single return value.
		LuaScriptMgr.Push(L, obj.logFileName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_s_OpenCSLog(IntPtr L)
	{
		// Reads the static field, so the value is the same whichever object it is read through.
		LuaScriptMgr.Push(L, WELRODEX.CSCLog.s_OpenCSLog);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_logFileName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WELRODEX.CSCLog obj = (WELRODEX.CSCLog)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name logFileName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index logFileName on a nil value");
			}
		}

		// The new value is read from index 3, following the object-key-value layout of a field
		// assignment, with the key at index 2.
		obj.logFileName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_s_OpenCSLog(IntPtr L)
	{
		// Index 3 is used here as well, with the object and key at indexes 1 and 2 ignored.
		WELRODEX.CSCLog.s_OpenCSLog = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetConf(IntPtr L)
	{
		// The expected count includes self, so 2 means the object plus one string.
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSCLog obj = (WELRODEX.CSCLog)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSCLog");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.SetConf(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLogLevel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSCLog obj = (WELRODEX.CSCLog)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSCLog");
		// The cast truncates the Lua number toward zero, so 2.9 becomes 2 and -1.5 becomes -1.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetLogLevel(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnableLog(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSCLog obj = (WELRODEX.CSCLog)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSCLog");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.EnableLog(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenLog(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSCLog obj = (WELRODEX.CSCLog)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSCLog");
		// Truncated the same way as in SetLogLevel.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.OpenLog(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseLog(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSCLog obj = (WELRODEX.CSCLog)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSCLog");
		obj.CloseLog();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLogMD5(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSCLog obj = (WELRODEX.CSCLog)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSCLog");
		// The string returned by GetLogMD5 goes back to Lua as the only result.
		System.String o = obj.GetLogMD5();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogBtl(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSCLog obj = (WELRODEX.CSCLog)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSCLog");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.LogBtl(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogBtlDetail(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WELRODEX.CSCLog obj = (WELRODEX.CSCLog)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSCLog");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.LogBtlDetail(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCheckMode(IntPtr L)
	{
		// The expected count of three is self plus two numbers, each truncated to int.
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSCLog obj = (WELRODEX.CSCLog)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSCLog");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.SetCheckMode(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCheckMode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSCLog obj = (WELRODEX.CSCLog)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSCLog");
		int o = obj.GetCheckMode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCheckError(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSCLog obj = (WELRODEX.CSCLog)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSCLog");
		System.String o = obj.GetCheckError();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearCheckInfoList(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSCLog obj = (WELRODEX.CSCLog)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSCLog");
		obj.ClearCheckInfoList();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearCheckError(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSCLog obj = (WELRODEX.CSCLog)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSCLog");
		obj.ClearCheckError();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddCheckInfoResOne(IntPtr L)
	{
		// The arguments are self, a number truncated to int, and a string, in that order.
		LuaScriptMgr.CheckArgsCount(L, 3);
		WELRODEX.CSCLog obj = (WELRODEX.CSCLog)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSCLog");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.AddCheckInfoResOne(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PopCheckInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSCLog obj = (WELRODEX.CSCLog)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSCLog");
		WELRODEX.CSCInfoCheckData o = obj.PopCheckInfo();
		// The CSCInfoCheckData result is pushed with PushValue rather than Push.
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCheckInfoListCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WELRODEX.CSCLog obj = (WELRODEX.CSCLog)LuaScriptMgr.GetNetObjectSelf(L, 1, "WELRODEX.CSCLog");
		// Returns the list count as a Lua number.
		int o = obj.GetCheckInfoListCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Cached once per class and returned by GetClassType.
	/// </summary>
	static Type classType = typeof(WELRODEX.CSCLog);
}
