using System;
using LuaInterface;

public class GSEVerManifestWrap
{
	static Type classType = typeof(GSEVerManifest);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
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
			new LuaMethod("CopyFrom", CopyFrom),
			new LuaMethod("New", _CreateGSEVerManifest),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "GSEVerManifest", typeof(GSEVerManifest), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGSEVerManifest(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		GSEVerManifest obj = new GSEVerManifest();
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
	static int Reset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GSEVerManifest obj = (GSEVerManifest)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEVerManifest");
		obj.Reset();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChannel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GSEVerManifest obj = (GSEVerManifest)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEVerManifest");
		string o = obj.GetChannel();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SkipPatchDownload(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GSEVerManifest obj = (GSEVerManifest)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEVerManifest");
		bool o = obj.SkipPatchDownload();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateVersionInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GSEVerManifest obj = (GSEVerManifest)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEVerManifest");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.UpdateVersionInfo(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetVerInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GSEVerManifest obj = (GSEVerManifest)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEVerManifest");
		GSEResVerInfo o = obj.GetVerInfo();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ParseFromBytes(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GSEVerManifest obj = (GSEVerManifest)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEVerManifest");
		byte[] arg0 = LuaScriptMgr.GetArrayNumber<byte>(L, 2);
		obj.ParseFromBytes(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ParseFromString(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GSEVerManifest obj = (GSEVerManifest)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEVerManifest");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.ParseFromString(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isVersionHigherThan(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GSEVerManifest obj = (GSEVerManifest)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEVerManifest");
		GSEVerManifest arg0 = (GSEVerManifest)LuaScriptMgr.GetNetObject(L, 2, typeof(GSEVerManifest));
		bool o = obj.isVersionHigherThan(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NeedOBBDownload(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GSEVerManifest obj = (GSEVerManifest)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEVerManifest");
		bool o = obj.NeedOBBDownload();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetVersionCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GSEVerManifest obj = (GSEVerManifest)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEVerManifest");
		ulong o = obj.GetVersionCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetVersionCodeForServer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GSEVerManifest obj = (GSEVerManifest)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEVerManifest");
		int o = obj.GetVersionCodeForServer();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetVersionString(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GSEVerManifest obj = (GSEVerManifest)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEVerManifest");
		string o = obj.GetVersionString();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetObbVersion(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GSEVerManifest obj = (GSEVerManifest)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEVerManifest");
		int o = obj.GetObbVersion();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsValid(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GSEVerManifest obj = (GSEVerManifest)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEVerManifest");
		bool o = obj.IsValid();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CopyFrom(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GSEVerManifest obj = (GSEVerManifest)LuaScriptMgr.GetNetObjectSelf(L, 1, "GSEVerManifest");
		GSEVerManifest arg0 = (GSEVerManifest)LuaScriptMgr.GetNetObject(L, 2, typeof(GSEVerManifest));
		obj.CopyFrom(arg0);
		return 0;
	}
}
