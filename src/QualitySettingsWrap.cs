/*
 * Publishes Unity's QualitySettings to Lua as the UnityEngine.QualitySettings table. Register
 * lists two methods for reading and switching the quality level, plus eight properties that each
 * have a getter and a setter callback. Getters push the current Unity value and return 1. Setters
 * read the assigned value from stack slot 3, convert it to the property's type, write it into
 * QualitySettings and return 0. New raises a Lua error because the class has no Lua constructor.
 */
using System;
using LuaInterface;

public class QualitySettingsWrap
{
	/// <summary>
	/// GetClassType pushes this Type so Lua code can reach the class object of QualitySettings.
	/// </summary>
	static Type classType = typeof(UnityEngine.QualitySettings);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetQualityLevel", GetQualityLevel),
			new LuaMethod("SetQualityLevel", SetQualityLevel),
			new LuaMethod("New", _CreateQualitySettings),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("names", get_names, set_names),
			new LuaField("vSyncCount", get_vSyncCount, set_vSyncCount),
			new LuaField("antiAliasing", get_antiAliasing, set_antiAliasing),
			new LuaField("lodBias", get_lodBias, set_lodBias),
			new LuaField("maximumLODLevel", get_maximumLODLevel, set_maximumLODLevel),
			new LuaField("shadowDistance", get_shadowDistance, set_shadowDistance),
			new LuaField("pixelLightCount", get_pixelLightCount, set_pixelLightCount),
			new LuaField("masterTextureLimit", get_masterTextureLimit, set_masterTextureLimit),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.QualitySettings", typeof(UnityEngine.QualitySettings), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateQualitySettings(IntPtr L)
	{
		LuaDLL.luaL_error(L, "QualitySettings class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_names(IntPtr L)
	{
		// The level names go to Lua as an array through PushArray rather than as a single value.
		LuaScriptMgr.PushArray(L, UnityEngine.QualitySettings.names);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_names(IntPtr L)
	{
		// Expects a string array in slot 3 and assigns it whole.
		UnityEngine.QualitySettings.names = LuaScriptMgr.GetArrayString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_vSyncCount(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.QualitySettings.vSyncCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_vSyncCount(IntPtr L)
	{
		// Integer properties truncate the Lua number toward zero, so vSyncCount = 1.9 sets 1. No
		// range check happens here, and Unity receives the value as is.
		UnityEngine.QualitySettings.vSyncCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_antiAliasing(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.QualitySettings.antiAliasing);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_antiAliasing(IntPtr L)
	{
		UnityEngine.QualitySettings.antiAliasing = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lodBias(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.QualitySettings.lodBias);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lodBias(IntPtr L)
	{
		// lodBias and shadowDistance keep fractions because they are floats; a Lua number such as
		// 0.1 is narrowed from double to the nearest float.
		UnityEngine.QualitySettings.lodBias = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_maximumLODLevel(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.QualitySettings.maximumLODLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_maximumLODLevel(IntPtr L)
	{
		UnityEngine.QualitySettings.maximumLODLevel = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_shadowDistance(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.QualitySettings.shadowDistance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_shadowDistance(IntPtr L)
	{
		UnityEngine.QualitySettings.shadowDistance = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pixelLightCount(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.QualitySettings.pixelLightCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_pixelLightCount(IntPtr L)
	{
		UnityEngine.QualitySettings.pixelLightCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_masterTextureLimit(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.QualitySettings.masterTextureLimit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_masterTextureLimit(IntPtr L)
	{
		// Same truncation as the other integer setters: 1.5 sets a limit of 1.
		UnityEngine.QualitySettings.masterTextureLimit = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetQualityLevel(IntPtr L)
	{
		// Takes no arguments; the pushed number is the index of the active level among names.
		LuaScriptMgr.CheckArgsCount(L, 0);
		int o = UnityEngine.QualitySettings.GetQualityLevel();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetQualityLevel(IntPtr L)
	{
		// One argument switches levels by index, and a second boolean selects Unity's overload
		// that also says whether expensive changes are applied.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			UnityEngine.QualitySettings.SetQualityLevel(arg0);
			return 0;
		}

		if (count == 2)
		{
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
			UnityEngine.QualitySettings.SetQualityLevel(arg0, arg1);
			return 0;
		}

		// Zero arguments or more than two end in a Lua error.
		LuaDLL.luaL_error(L, "invalid arguments to method: QualitySettings.SetQualityLevel");
		return 0;
	}
}
