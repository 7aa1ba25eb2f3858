/*
 * Exposes CSArmorEffectMod to Lua. Register publishes a "New" constructor, a "GetClassType" query
 * and two fields, t and v, each backed by a getter and a setter callback. Every callback receives
 * the Lua state, reads its arguments from the Lua stack through LuaScriptMgr, and returns how many
 * results it pushed. Register has to run on a state before Lua code can reach any of these
 * entries.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class CSArmorEffectModWrap
{
	/// <summary>
	/// Pairs each Lua-visible name with its callback. Each field entry names its getter first and
	/// then its setter, and typeof(object) is passed as the base type.
	/// </summary>
	public static void Register(System.IntPtr L)
    {
		LuaInterface.LuaMethod[] regs = new LuaInterface.LuaMethod[]
		{
			new LuaInterface.LuaMethod("New", _CreateCSArmorEffectMod),
			new LuaInterface.LuaMethod("GetClassType", GetClassType),
		};

		LuaInterface.LuaField[] fields = new LuaInterface.LuaField[]
		{
			new LuaInterface.LuaField("t", get_t, set_t),
			new LuaInterface.LuaField("v", get_v, set_v),
		};

		LuaScriptMgr.RegisterLib(L, "CSArmorEffectMod", typeof(CSArmorEffectMod), regs, fields, typeof(object));
	}

	/// <summary>
	/// Accepts only a call with no arguments, because lua_gettop_32 counts the values on the stack.
	/// New() pushes one fresh CSArmorEffectMod and returns 1 result, while New(5) sees a count of 1
	/// and raises a Lua error.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateCSArmorEffectMod(System.IntPtr L)
    {
		int count = LuaInterface.LuaDLL.lua_gettop_32(L);

		if (count == 0)
        {
			CSArmorEffectMod obj = new CSArmorEffectMod();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
        {
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: CSArmorEffectMod.New");
		}

		return 0;
	}

	static System.Type classType = typeof(CSArmorEffectMod);

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
    {
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Pushes o.t for the object at stack index 1. When no CSArmorEffectMod comes back, the Lua
	/// type at index 1 picks the message: a table reports an unknown member, and anything else
	/// reports indexing nil.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_t(System.IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSArmorEffectMod o = (CSArmorEffectMod)obj;
		if (o == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name t");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index t on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.t);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_v(System.IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSArmorEffectMod o = (CSArmorEffectMod)obj;
		if (o == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name v");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index v on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.v);
		return 1;
	}

	/// <summary>
	/// Stores the value at stack index 3 into o.t and returns 0, since it pushes nothing. If
	/// GetNumber yields a fractional value such as 2.9, the int cast truncates it toward zero to 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_t(System.IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSArmorEffectMod o = (CSArmorEffectMod)obj;
		if (o == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name t");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index t on a nil value");
			}
		}
		o.t = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_v(System.IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		CSArmorEffectMod o = (CSArmorEffectMod)obj;
		if (o == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name v");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index v on a nil value");
			}
		}
		o.v = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
