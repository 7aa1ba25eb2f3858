/*
 * Lets Lua read and write Unity's PlayerPrefs key-value store through the UnityEngine.PlayerPrefs
 * table that Register installs. Each callback takes the key from stack slot 1 as a string and
 * passes it, with any value, to the PlayerPrefs call of the same name. It returns the count of
 * values pushed back: 1 for getters and HasKey, and 0 for setters and the store-wide calls. GetInt
 * and GetString accept one or two arguments and choose the overload by count, while GetFloat
 * insists on two, so Lua must always pass a float default.
 */
using System;
using LuaInterface;

public class PlayerPrefsWrap
{
	static Type classType = typeof(UnityEngine.PlayerPrefs);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetInt", SetInt),
			new LuaMethod("GetInt", GetInt),
			new LuaMethod("SetFloat", SetFloat),
			new LuaMethod("GetFloat", GetFloat),
			new LuaMethod("SetString", SetString),
			new LuaMethod("GetString", GetString),
			new LuaMethod("HasKey", HasKey),
			new LuaMethod("DeleteKey", DeleteKey),
			new LuaMethod("DeleteAll", DeleteAll),
			new LuaMethod("Save", Save),
			new LuaMethod("Reload", Reload),
			new LuaMethod("New", _CreatePlayerPrefs),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.PlayerPrefs", typeof(UnityEngine.PlayerPrefs), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreatePlayerPrefs(IntPtr L)
	{
		// New raises a Lua error, since PlayerPrefs is used only through its static calls.
		LuaDLL.luaL_error(L, "PlayerPrefs class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetInt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// The Lua number is cast to int, truncating toward zero: 3.8 is stored as 3 and -3.8 as
		// -3.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.PlayerPrefs.SetInt(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInt(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// With only the key, Unity's GetInt overload without a default is used, and it returns 0
		// for a missing key.
		if (count == 1)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			int o = UnityEngine.PlayerPrefs.GetInt(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 2)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			// Slot 2 is the value returned when the key is absent; it is truncated to int in the
			// same way as SetInt's value.
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			int o = UnityEngine.PlayerPrefs.GetInt(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: PlayerPrefs.GetInt");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetFloat(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.PlayerPrefs.SetFloat(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFloat(IntPtr L)
	{
		// Unlike GetInt and GetString, a call with only the key fails this argument check.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		float o = UnityEngine.PlayerPrefs.GetFloat(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetString(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		UnityEngine.PlayerPrefs.SetString(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetString(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			string o = UnityEngine.PlayerPrefs.GetString(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 2)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			string o = UnityEngine.PlayerPrefs.GetString(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: PlayerPrefs.GetString");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasKey(IntPtr L)
	{
		// HasKey pushes a Lua boolean, and DeleteKey below takes the same single key argument.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		bool o = UnityEngine.PlayerPrefs.HasKey(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DeleteKey(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.PlayerPrefs.DeleteKey(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DeleteAll(IntPtr L)
	{
		// DeleteAll, Save and Reload take no arguments and push nothing, so each returns 0.
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.PlayerPrefs.DeleteAll();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Save(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.PlayerPrefs.Save();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reload(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.PlayerPrefs.Reload();
		return 0;
	}
}
