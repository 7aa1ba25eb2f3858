/*
 * Exposes GSEVerManifest to Lua scripts. Register builds a table of Lua names bound to static
 * callbacks and passes it to LuaScriptMgr.RegisterLib under the name GSEVerManifest, with no
 * fields. Each instance callback follows one pattern. It checks that the stack holds the expected
 * number of values, reads the manifest as argument 1 and any further argument, and calls the C#
 * method of the same name. It then returns how many results it pushed: 1 for a getter, 0
 * otherwise.
 */
using System;
using UnityEngine;
using LuaInterface;

public class GSEVerManifestWrap
{
	public static void Register(IntPtr L)
	{
		// Lua sees these names. New constructs an instance and GetClassType yields the C# type.
		// __tostring is the metamethod Lua uses when converting the object to text, so
		// tostring(manifest) gives the fv/ver/chnl/obbv line.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("Reset", Reset),
			new LuaMethod("GetChannel", GetChannel),
			new LuaMethod("SkipPatchDownload", SkipPatchDownload),
			new LuaMethod("UpdateVersionInfo", UpdateVersionInfo),
			new LuaMethod("GetVerInfo", GetVerInfo),
			new LuaMethod("ParseFromBytes", ParseFromBytes),
			new LuaMethod("ParseFromString", ParseFromString),
			new LuaMethod("isVersionHigherThan", isVersionHigherThan),
			new LuaMethod("NeedOBBDownload", NeedOBBDownload),
			new LuaMethod("GetVersionCode", GetVersionCode),
			new LuaMethod("GetVersionCodeForServer", GetVersionCodeForServer),
			new LuaMethod("GetVersionString", GetVersionString),
			new LuaMethod("GetObbVersion", GetObbVersion),
			new LuaMethod("IsValid", IsValid),
			new LuaMethod("ToString", ToString),
			new LuaMethod("CopyFrom", CopyFrom),
			new LuaMethod("New", _CreateGSEVerManifest),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__tostring", Lua_ToString),
		};

		LuaField[] fields = new LuaField[0];

		// typeof(object) is given as the base type, since GSEVerManifest derives from nothing
		// else.
		LuaScriptMgr.RegisterLib(L, "GSEVerManifest", typeof(GSEVerManifest), methods, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateGSEVerManifest(IntPtr L)
	{
		int count = LuaDLL.lua_gettop_32(L);

		// New takes no arguments; any value on the Lua stack makes it raise an error naming the
		// method instead of creating an instance.
		if (count == 0)
		{
			GSEVerManifest obj = new GSEVerManifest();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
        else
        {
            LuaDLL.luaL_error(L, "invalid arguments to method: GSEVerManifest.New");
            return 0;
        }
    }

	/// <summary>
	/// Cached once, so GetClassType pushes the same Type object on every call.
	/// </summary>
	static Type classType = typeof(GSEVerManifest);

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);

		// Falls back to fixed text when argument 1 yields no object.
		if (obj != null)
		{
			LuaScriptMgr.Push(L, obj.ToString());
		}
		else
		{
			LuaScriptMgr.Push(L, "Table: GSEVerManifest");
		}
		
		return 1;
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int Reset(IntPtr L)
	{
		// Exactly one value, the manifest itself, is accepted; a method call written
		// manifest:Reset() supplies it.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GSEVerManifest obj = (GSEVerManifest)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEVerManifest");
		obj.Reset();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetChannel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GSEVerManifest obj = (GSEVerManifest)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEVerManifest");
		System.String o = obj.GetChannel();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SkipPatchDownload(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GSEVerManifest obj = (GSEVerManifest)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEVerManifest");
		System.Boolean o = obj.SkipPatchDownload();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UpdateVersionInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GSEVerManifest obj = (GSEVerManifest)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEVerManifest");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// For example, "1.2.3" packs to 1002000030000000, which is above zero, so the manifest
		// becomes valid; "0.0.0" packs to 0 and leaves validity unchanged.
		obj.UpdateVersionInfo(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetVerInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GSEVerManifest obj = (GSEVerManifest)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEVerManifest");
		// The GSEResVerInfo pushed is the one the manifest holds, since GetVerInfo returns its
		// field.
		GSEResVerInfo o = obj.GetVerInfo();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ParseFromBytes(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GSEVerManifest obj = (GSEVerManifest)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEVerManifest");
		// The bytes arrive as a Lua array of numbers and are decoded as UTF-8 text before parsing.
		Byte[] arg0 = LuaScriptMgr.GetArrayNumber<byte>(L, 2);
		obj.ParseFromBytes(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ParseFromString(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GSEVerManifest obj = (GSEVerManifest)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEVerManifest");
		// Text like "ver:1.2.3,chnl:abc" fills the version and channel. A segment with no colon,
		// or a repeated key, throws inside the parse; that exception is caught and ends in Reset,
		// leaving the manifest invalid.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.ParseFromString(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int isVersionHigherThan(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GSEVerManifest obj = (GSEVerManifest)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEVerManifest");
		GSEVerManifest arg0 = (GSEVerManifest)LuaScriptMgr.GetNetObject(L, 2, typeof(GSEVerManifest));
		System.Boolean o = obj.isVersionHigherThan(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int NeedOBBDownload(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GSEVerManifest obj = (GSEVerManifest)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEVerManifest");
		System.Boolean o = obj.NeedOBBDownload();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetVersionCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GSEVerManifest obj = (GSEVerManifest)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEVerManifest");
		UInt64 o = obj.GetVersionCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetVersionCodeForServer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GSEVerManifest obj = (GSEVerManifest)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEVerManifest");
		// Packs major, minor and sub as major*10000000+minor*10000+sub, so 1.2.3 gives 10020003;
		// an invalid manifest gives 0.
		System.Int32 o = obj.GetVersionCodeForServer();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetVersionString(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GSEVerManifest obj = (GSEVerManifest)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEVerManifest");
		System.String o = obj.GetVersionString();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetObbVersion(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GSEVerManifest obj = (GSEVerManifest)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEVerManifest");
		System.Int32 o = obj.GetObbVersion();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IsValid(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GSEVerManifest obj = (GSEVerManifest)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEVerManifest");
		System.Boolean o = obj.IsValid();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ToString(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GSEVerManifest obj = (GSEVerManifest)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEVerManifest");
		System.String o = obj.ToString();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CopyFrom(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GSEVerManifest obj = (GSEVerManifest)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEVerManifest");
		// Only flags, format, channel, OBB version and version parts are taken from argument 2;
		// the key map parsed from text stays as it was.
		GSEVerManifest arg0 = (GSEVerManifest)LuaScriptMgr.GetNetObject(L, 2, typeof(GSEVerManifest));
		obj.CopyFrom(arg0);
		return 0;
	}
}
