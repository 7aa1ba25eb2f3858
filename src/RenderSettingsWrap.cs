/*
 * Binds UnityEngine.RenderSettings to Lua. Register publishes a constructor, a type query, an
 * equality callback and six fog and reflection properties, each backed by a getter and setter
 * pair. The properties are static on RenderSettings, so the callbacks never read a receiver and
 * always read or write the single global setting. Getters push one value and return 1. Setters
 * read the new value from stack index 3 and return 0.
 */
using System;
using LuaInterface;

public class RenderSettingsWrap
{
	/// <summary>
	/// GetClassType pushes this so Lua code can get the wrapped System.Type.
	/// </summary>
	static Type classType = typeof(UnityEngine.RenderSettings);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateRenderSettings),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("fog", get_fog, set_fog),
			new LuaField("fogColor", get_fogColor, set_fogColor),
			new LuaField("fogStartDistance", get_fogStartDistance, set_fogStartDistance),
			new LuaField("fogEndDistance", get_fogEndDistance, set_fogEndDistance),
			new LuaField("customReflection", get_customReflection, set_customReflection),
			new LuaField("defaultReflectionMode", get_defaultReflectionMode, set_defaultReflectionMode),
		};

		// The last argument names UnityEngine.Object, the C# base class of RenderSettings,
		// alongside the method and field tables.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.RenderSettings", typeof(UnityEngine.RenderSettings), regs, fields, typeof(UnityEngine.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateRenderSettings(IntPtr L)
	{
		// Any call that passes arguments is rejected, because the constructor takes none.
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.RenderSettings obj = new UnityEngine.RenderSettings();
		LuaScriptMgr.Push(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fog(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.RenderSettings.fog);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fog(IntPtr L)
	{
		// Index 3 holds the assigned value, because a Lua field assignment passes receiver, key
		// and value in that order.
		UnityEngine.RenderSettings.fog = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fogColor(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.RenderSettings.fogColor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fogColor(IntPtr L)
	{
		UnityEngine.RenderSettings.fogColor = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fogStartDistance(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.RenderSettings.fogStartDistance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fogStartDistance(IntPtr L)
	{
		// The Lua number arrives as a double and is narrowed to float.
		UnityEngine.RenderSettings.fogStartDistance = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fogEndDistance(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.RenderSettings.fogEndDistance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fogEndDistance(IntPtr L)
	{
		UnityEngine.RenderSettings.fogEndDistance = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_customReflection(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.RenderSettings.customReflection);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_customReflection(IntPtr L)
	{
		// The value is fetched as a Unity object of type Texture before the cast.
		UnityEngine.RenderSettings.customReflection = (UnityEngine.Texture)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Texture));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_defaultReflectionMode(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.RenderSettings.defaultReflectionMode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_defaultReflectionMode(IntPtr L)
	{
		// The enum comes back from GetNetObject as an object and is unboxed by the cast.
		UnityEngine.RenderSettings.defaultReflectionMode = (UnityEngine.Rendering.DefaultReflectionMode)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Rendering.DefaultReflectionMode));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's overloaded ==, not reference equality. Any operand that
		// is not a UnityEngine.Object becomes null through as, so two such operands compare equal.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
