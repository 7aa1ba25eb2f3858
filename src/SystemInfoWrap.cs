/*
 * Exposes UnityEngine.SystemInfo to Lua as a static library of read-only properties and two
 * format-support queries. Register builds a method table and a field table, each pairing a
 * Lua-visible name with a callback, and hands both to LuaScriptMgr.RegisterLib under the name
 * UnityEngine.SystemInfo. Every callback follows the Lua C function convention: it reads its
 * arguments from the stack behind L, pushes its results, and returns how many it pushed.
 */
using System;
using LuaInterface;

public class SystemInfoWrap
{
	/// <summary>
	/// Cached Type that GetClassType pushes to Lua.
	/// </summary>
	static Type classType = typeof(UnityEngine.SystemInfo);

	public static void Register(IntPtr L)
	{
		// New is listed even though SystemInfo has nothing to construct, so a script that calls it
		// gets the error raised by _CreateSystemInfo.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SupportsTextureFormat", SupportsTextureFormat),
			new LuaMethod("SupportsRenderTextureFormat", SupportsRenderTextureFormat),
			new LuaMethod("New", _CreateSystemInfo),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Every field passes null as its setter, so only getters are registered and these values
		// are read-only from Lua. Each getter reads the SystemInfo property again on every access
		// rather than keeping a snapshot, so values such as batteryLevel can differ between reads.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("deviceModel", get_deviceModel, null),
			new LuaField("deviceName", get_deviceName, null),
			new LuaField("deviceUniqueIdentifier", get_deviceUniqueIdentifier, null),
			new LuaField("deviceType", get_deviceType, null),
			new LuaField("operatingSystem", get_operatingSystem, null),
			new LuaField("processorType", get_processorType, null),
			new LuaField("processorCount", get_processorCount, null),
			new LuaField("systemMemorySize", get_systemMemorySize, null),
			new LuaField("graphicsDeviceName", get_graphicsDeviceName, null),
			new LuaField("graphicsDeviceVendor", get_graphicsDeviceVendor, null),
			new LuaField("graphicsDeviceVersion", get_graphicsDeviceVersion, null),
			new LuaField("graphicsMemorySize", get_graphicsMemorySize, null),
			new LuaField("graphicsShaderLevel", get_graphicsShaderLevel, null),
			new LuaField("supportsInstancing", get_supportsInstancing, null),
			new LuaField("supportsComputeShaders", get_supportsComputeShaders, null),
			new LuaField("batteryLevel", get_batteryLevel, null),
			new LuaField("batteryStatus", get_batteryStatus, null),
		};

		// The final argument, typeof(object), is passed as the base type for this library, and the
		// dotted string is the name it is registered under.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.SystemInfo", typeof(UnityEngine.SystemInfo), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSystemInfo(IntPtr L)
	{
		// Any call to New raises a Lua error; the return of 0 reports no results if control comes
		// back.
		LuaDLL.luaL_error(L, "SystemInfo class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type as the single result.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_deviceModel(IntPtr L)
	{
		// Getters read nothing from the stack; each pushes the current property value and returns
		// 1 for one result. The getters below follow the same pattern and differ only in the
		// property they read.
		LuaScriptMgr.Push(L, UnityEngine.SystemInfo.deviceModel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_deviceName(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.SystemInfo.deviceName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_deviceUniqueIdentifier(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.SystemInfo.deviceUniqueIdentifier);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_deviceType(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.SystemInfo.deviceType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_operatingSystem(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.SystemInfo.operatingSystem);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_processorType(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.SystemInfo.processorType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_processorCount(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.SystemInfo.processorCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_systemMemorySize(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.SystemInfo.systemMemorySize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_graphicsDeviceName(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.SystemInfo.graphicsDeviceName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_graphicsDeviceVendor(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.SystemInfo.graphicsDeviceVendor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_graphicsDeviceVersion(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.SystemInfo.graphicsDeviceVersion);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_graphicsMemorySize(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.SystemInfo.graphicsMemorySize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_graphicsShaderLevel(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.SystemInfo.graphicsShaderLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_supportsInstancing(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.SystemInfo.supportsInstancing);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_supportsComputeShaders(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.SystemInfo.supportsComputeShaders);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_batteryLevel(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.SystemInfo.batteryLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_batteryStatus(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.SystemInfo.batteryStatus);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SupportsTextureFormat(IntPtr L)
	{
		// Exactly one argument is required. The format is fetched from slot 1 as a boxed object
		// and unboxed by the cast, so a result that is null or not a TextureFormat makes the cast
		// throw.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.TextureFormat arg0 = (UnityEngine.TextureFormat)LuaScriptMgr.GetNetObject(L, 1, typeof(UnityEngine.TextureFormat));
		bool o = UnityEngine.SystemInfo.SupportsTextureFormat(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SupportsRenderTextureFormat(IntPtr L)
	{
		// Same shape as SupportsTextureFormat but for RenderTextureFormat; Unity's bool answer is
		// pushed as the single result.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.RenderTextureFormat arg0 = (UnityEngine.RenderTextureFormat)LuaScriptMgr.GetNetObject(L, 1, typeof(UnityEngine.RenderTextureFormat));
		bool o = UnityEngine.SystemInfo.SupportsRenderTextureFormat(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
