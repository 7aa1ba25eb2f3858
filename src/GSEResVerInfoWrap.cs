/*
 * Binds GSEResVerInfo to Lua under the same name, with thirteen method entries (including New,
 * GetClassType and a __tostring metamethod) and one read-only field, VERCODE_DIGIT. Instance
 * callbacks expect the object in stack slot 1, normally supplied by a colon call, so each argument
 * count includes it. They then forward to the matching GSEResVerInfo method and push any return
 * value.
 */
using System;
using LuaInterface;

public class GSEResVerInfoWrap
{
	public GSEResVerInfoWrap()
	{
	}

	public static void Register(IntPtr L)
	{
		LuaMethod[] array = new LuaMethod[]
		{
			new LuaMethod("Reset", new LuaCSFunction(GSEResVerInfoWrap.Reset)),
			new LuaMethod("SetBy3Digit", new LuaCSFunction(GSEResVerInfoWrap.SetBy3Digit)),
			new LuaMethod("SetBy4Digit", new LuaCSFunction(GSEResVerInfoWrap.SetBy4Digit)),
			new LuaMethod("GetBuildCode", new LuaCSFunction(GSEResVerInfoWrap.GetBuildCode)),
			new LuaMethod("GetVersionCode", new LuaCSFunction(GSEResVerInfoWrap.GetVersionCode)),
			new LuaMethod("GetVersionCodeForServer", new LuaCSFunction(GSEResVerInfoWrap.GetVersionCodeForServer)),
			new LuaMethod("GetPkgVer", new LuaCSFunction(GSEResVerInfoWrap.GetPkgVer)),
			new LuaMethod("ParseFromString", new LuaCSFunction(GSEResVerInfoWrap.ParseFromString)),
			new LuaMethod("ToString", new LuaCSFunction(GSEResVerInfoWrap.ToString)),
			new LuaMethod("CopyFrom", new LuaCSFunction(GSEResVerInfoWrap.CopyFrom)),
			new LuaMethod("New", new LuaCSFunction(GSEResVerInfoWrap._CreateGSEResVerInfo)),
			new LuaMethod("GetClassType", new LuaCSFunction(GSEResVerInfoWrap.GetClassType)),
			new LuaMethod("__tostring", new LuaCSFunction(GSEResVerInfoWrap.Lua_ToString))
		};
		LuaField[] array2 = new LuaField[]
		{
			new LuaField("VERCODE_DIGIT", new LuaCSFunction(GSEResVerInfoWrap.get_VERCODE_DIGIT), null)
		};
		LuaScriptMgr.RegisterLib(L, "GSEResVerInfo", typeof(GSEResVerInfo), array, array2, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateGSEResVerInfo(IntPtr L)
	{
		int num = LuaDLL.lua_gettop_32(L);
		int result;
		if (num == 0)
		{
			GSEResVerInfo o = new GSEResVerInfo();
			LuaScriptMgr.PushObject(L, o);
			result = 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: GSEResVerInfo.New");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, GSEResVerInfoWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_VERCODE_DIGIT(IntPtr L)
	{
		// Pushes the constant 4 directly instead of reading any GSEResVerInfo instance, so the
		// value is the same whatever object slot 1 holds.
		LuaScriptMgr.Push(L, 4);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_ToString(IntPtr L)
	{
		// Registered under __tostring, so the value to format arrives in slot 1. A mapped .NET
		// object is formatted with its own ToString, and anything else yields the fixed text
		// pushed below.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		bool flag = luaObject != null;
		if (flag)
		{
			LuaScriptMgr.Push(L, luaObject.ToString());
		}
		else
		{
			LuaScriptMgr.Push(L, "Table: GSEResVerInfo");
		}
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Reset(IntPtr L)
	{
		// The single counted argument is the object itself, so obj:Reset() passes the count check
		// and obj.Reset(), with an empty stack, fails it.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GSEResVerInfo obj = (GSEResVerInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEResVerInfo");
		obj.Reset();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetBy3Digit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		GSEResVerInfo gSEResVerInfo = (GSEResVerInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEResVerInfo");
		// Each digit is read as a Lua number and cast to ulong, which discards any fractional
		// part, so 2.9 arrives as 2. A call such as v:SetBy3Digit(1, 2, 3) fills slots 2 to 4 for
		// a count of 4.
		ulong digit1 = (ulong)LuaScriptMgr.GetNumber(L, 2);
		ulong digit2 = (ulong)LuaScriptMgr.GetNumber(L, 3);
		ulong digit3 = (ulong)LuaScriptMgr.GetNumber(L, 4);
		gSEResVerInfo.SetBy3Digit(digit1, digit2, digit3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetBy4Digit(IntPtr L)
	{
		// Five slots are expected: the object plus four digits, as in v:SetBy4Digit(1, 2, 3, 4).
		LuaScriptMgr.CheckArgsCount(L, 5);
		GSEResVerInfo gSEResVerInfo = (GSEResVerInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEResVerInfo");
		ulong digit1 = (ulong)LuaScriptMgr.GetNumber(L, 2);
		ulong digit2 = (ulong)LuaScriptMgr.GetNumber(L, 3);
		ulong digit3 = (ulong)LuaScriptMgr.GetNumber(L, 4);
		ulong digit4 = (ulong)LuaScriptMgr.GetNumber(L, 5);
		gSEResVerInfo.SetBy4Digit(digit1, digit2, digit3, digit4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBuildCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GSEResVerInfo gSEResVerInfo = (GSEResVerInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEResVerInfo");
		ulong buildCode = gSEResVerInfo.GetBuildCode();
		LuaScriptMgr.Push(L, buildCode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetVersionCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GSEResVerInfo gSEResVerInfo = (GSEResVerInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEResVerInfo");
		ulong versionCode = gSEResVerInfo.GetVersionCode();
		LuaScriptMgr.Push(L, versionCode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetVersionCodeForServer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GSEResVerInfo gSEResVerInfo = (GSEResVerInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEResVerInfo");
		// Unlike the other getters here, the server version code comes back as int rather than
		// ulong.
		int versionCodeForServer = gSEResVerInfo.GetVersionCodeForServer();
		LuaScriptMgr.Push(L, versionCodeForServer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetPkgVer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GSEResVerInfo gSEResVerInfo = (GSEResVerInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEResVerInfo");
		ulong pkgVer = gSEResVerInfo.GetPkgVer();
		LuaScriptMgr.Push(L, pkgVer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ParseFromString(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GSEResVerInfo gSEResVerInfo = (GSEResVerInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEResVerInfo");
		// The string is passed on unchanged, and how it is parsed is left to
		// GSEResVerInfo.ParseFromString.
		string str = LuaScriptMgr.GetLuaString(L, 2);
		gSEResVerInfo.ParseFromString(str);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ToString(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GSEResVerInfo gSEResVerInfo = (GSEResVerInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEResVerInfo");
		string s = gSEResVerInfo.ToString();
		LuaScriptMgr.Push(L, s);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CopyFrom(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GSEResVerInfo gSEResVerInfo = (GSEResVerInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEResVerInfo");
		// The second object is read from slot 2 with GetNetObject and an explicit type, not
		// GetNetObjectSelf, because it is an ordinary argument rather than the receiver:
		// a:CopyFrom(b) puts a in slot 1 and b in slot 2.
		GSEResVerInfo other = (GSEResVerInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(GSEResVerInfo));
		gSEResVerInfo.CopyFrom(other);
		return 0;
	}

	/// <summary>
	/// Cached Type returned by GetClassType, matching the type given to RegisterLib.
	/// </summary>
	private static Type classType = typeof(GSEResVerInfo);
}
