/*
 * Maps the static members of UnityEngine.Application into a Lua library so scripts can read paths,
 * platform and version data and can quit the app or open a URL. No instance is involved: getters
 * ignore the stack and push the current static value, and setters take the new value from stack
 * slot 3. Enum values are converted through GetNetObject, strings through GetLuaString, numbers
 * through GetNumber and booleans through GetBoolean. Quit and OpenURL are called on the class
 * itself, so their arguments start at slot 1.
 */
using System;
using LuaInterface;

public class ApplicationWrap
{
	static Type classType = typeof(UnityEngine.Application);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Quit", Quit),
			new LuaMethod("OpenURL", OpenURL),
			new LuaMethod("New", _CreateApplication),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Most entries pair a getter with a setter, while unityVersion and the isPlaying,
		// isEditor, isMobilePlatform, isFocused, quitRequested and lastOpenedURL entries have a
		// null setter and are read-only from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("platform", get_platform, set_platform),
			new LuaField("dataPath", get_dataPath, set_dataPath),
			new LuaField("persistentDataPath", get_persistentDataPath, set_persistentDataPath),
			new LuaField("temporaryCachePath", get_temporaryCachePath, set_temporaryCachePath),
			new LuaField("streamingAssetsPath", get_streamingAssetsPath, set_streamingAssetsPath),
			new LuaField("systemLanguage", get_systemLanguage, set_systemLanguage),
			new LuaField("internetReachability", get_internetReachability, set_internetReachability),
			new LuaField("version", get_version, set_version),
			new LuaField("identifier", get_identifier, set_identifier),
			new LuaField("productName", get_productName, set_productName),
			new LuaField("companyName", get_companyName, set_companyName),
			new LuaField("unityVersion", get_unityVersion, null),
			new LuaField("targetFrameRate", get_targetFrameRate, set_targetFrameRate),
			new LuaField("runInBackground", get_runInBackground, set_runInBackground),
			new LuaField("isPlaying", get_isPlaying, null),
			new LuaField("isEditor", get_isEditor, null),
			new LuaField("isMobilePlatform", get_isMobilePlatform, null),
			new LuaField("isFocused", get_isFocused, null),
			new LuaField("quitRequested", get_quitRequested, null),
			new LuaField("lastOpenedURL", get_lastOpenedURL, null),
		};

		// typeof(object) is passed as the base type, so no Unity parent type is named for this
		// library.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Application", typeof(UnityEngine.Application), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateApplication(IntPtr L)
	{
		// New always raises a Lua error, so scripts cannot construct an Application and use the
		// static members instead.
		LuaDLL.luaL_error(L, "Application class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_platform(IntPtr L)
	{
		// The enum value is pushed as is, and the same value is passed back through GetNetObject
		// when the setter runs.
		LuaScriptMgr.Push(L, UnityEngine.Application.platform);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_platform(IntPtr L)
	{
		// Slot 3 holds the assigned value, after the table and the key, and it is converted to the
		// RuntimePlatform enum before assignment.
		UnityEngine.Application.platform = (UnityEngine.RuntimePlatform)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.RuntimePlatform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_dataPath(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Application.dataPath);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_dataPath(IntPtr L)
	{
		// The string at slot 3 is assigned directly, with no check of its format.
		UnityEngine.Application.dataPath = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_persistentDataPath(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Application.persistentDataPath);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_persistentDataPath(IntPtr L)
	{
		UnityEngine.Application.persistentDataPath = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_temporaryCachePath(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Application.temporaryCachePath);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_temporaryCachePath(IntPtr L)
	{
		UnityEngine.Application.temporaryCachePath = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_streamingAssetsPath(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Application.streamingAssetsPath);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_streamingAssetsPath(IntPtr L)
	{
		UnityEngine.Application.streamingAssetsPath = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_systemLanguage(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Application.systemLanguage);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_systemLanguage(IntPtr L)
	{
		// The language must arrive as a SystemLanguage value, which GetNetObject reads from slot
		// 3.
		UnityEngine.Application.systemLanguage = (UnityEngine.SystemLanguage)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.SystemLanguage));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_internetReachability(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Application.internetReachability);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_internetReachability(IntPtr L)
	{
		UnityEngine.Application.internetReachability = (UnityEngine.NetworkReachability)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.NetworkReachability));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_version(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Application.version);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_version(IntPtr L)
	{
		UnityEngine.Application.version = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_identifier(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Application.identifier);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_identifier(IntPtr L)
	{
		UnityEngine.Application.identifier = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_productName(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Application.productName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_productName(IntPtr L)
	{
		UnityEngine.Application.productName = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_companyName(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Application.companyName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_companyName(IntPtr L)
	{
		UnityEngine.Application.companyName = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_unityVersion(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Application.unityVersion);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targetFrameRate(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Application.targetFrameRate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targetFrameRate(IntPtr L)
	{
		// The number is truncated to int before assignment, so a script value of 59.9 sets a
		// target of 59.
		UnityEngine.Application.targetFrameRate = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_runInBackground(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Application.runInBackground);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_runInBackground(IntPtr L)
	{
		// GetBoolean reads slot 3, the position of the value in the setters of this library.
		UnityEngine.Application.runInBackground = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isPlaying(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Application.isPlaying);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isEditor(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Application.isEditor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isMobilePlatform(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Application.isMobilePlatform);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isFocused(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Application.isFocused);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_quitRequested(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Application.quitRequested);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lastOpenedURL(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Application.lastOpenedURL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Quit(IntPtr L)
	{
		// Quit is called with a dot, not a colon, so the count has no self and is 0 for Quit() and
		// 1 for Quit(code).
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			UnityEngine.Application.Quit();
			return 0;
		}

		if (count == 1)
		{
			// The exit code is truncated toward zero, so 1.8 becomes 1.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			UnityEngine.Application.Quit(arg0);
			return 0;
		}

		// Reached with two or more arguments, since counts 0 and 1 are handled above.
		LuaDLL.luaL_error(L, "invalid arguments to method: Application.Quit");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenURL(IntPtr L)
	{
		// Exactly one argument, the URL string at slot 1, is accepted.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.Application.OpenURL(arg0);
		return 0;
	}
}
