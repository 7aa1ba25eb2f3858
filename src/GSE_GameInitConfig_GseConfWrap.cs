/*
 * Exposes the GseConf configuration type to Lua scripts through the LuaInterface binding layer, so
 * scripts can create instances and read or assign each of its registered fields. Register is
 * called with a Lua state and hands LuaScriptMgr.RegisterLib a method table (New, GetClassType)
 * and a field table that pairs every field name with a getter and setter callback. Every accessor
 * has the same shape: take the target object from Lua stack slot 1 and raise a Lua error if it is
 * null, then either push the field's value (getters, one result) or overwrite the field from stack
 * slot 3 (setters, no results). Conversion is chosen per field: two string arrays, one nested
 * HttpConf object, and single values for the rest.
 */
using System;
using static WELLANO.GameInitConfig;
using LuaInterface;

public class GSE_GameInitConfig_GseConfWrap
{
	/// <summary>
	/// Must run on a given Lua state before scripts there can call New or touch a field; the
	/// strings below are the exact keys scripts use, so each must stay matched to its callback.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Functions reachable on the registered table itself: New builds an instance, GetClassType
		// returns the System.Type.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateGSE_GameInitConfig_GseConf),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry binds a Lua-visible name to its getter and setter; 17 fields are listed, and
		// exposing another GseConf field needs a new entry here plus a matching get_/set_ pair
		// below.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("sdkaddrs", get_sdkaddrs, set_sdkaddrs),
			new LuaField("patchlistRequestPath", get_patchlistRequestPath, set_patchlistRequestPath),
			new LuaField("patchlistRequestTag", get_patchlistRequestTag, set_patchlistRequestTag),
			new LuaField("authenv", get_authenv, set_authenv),
			new LuaField("authtag", get_authtag, set_authtag),
			new LuaField("loginurl", get_loginurl, set_loginurl),
			new LuaField("chnlurl", get_chnlurl, set_chnlurl),
			new LuaField("bindurl", get_bindurl, set_bindurl),
			new LuaField("prebindurl", get_prebindurl, set_prebindurl),
			new LuaField("checkroleurl", get_checkroleurl, set_checkroleurl),
			new LuaField("cbulog", get_cbulog, set_cbulog),
			new LuaField("goodlisturl", get_goodlisturl, set_goodlisturl),
			new LuaField("initorderurl", get_initorderurl, set_initorderurl),
			new LuaField("payconfirmurl", get_payconfirmurl, set_payconfirmurl),
			new LuaField("httpconf", get_httpconf, set_httpconf),
			new LuaField("appstoreurl", get_appstoreurl, set_appstoreurl),
			new LuaField("sdkaddr", get_sdkaddr, set_sdkaddr),
		};

		// The dotted string is the name scripts use to reach the type, and typeof(System.Object)
		// is passed as the base-type argument.
		LuaScriptMgr.RegisterLib(L, "GSE.GameInitConfig.GseConf", typeof(GseConf), regs, fields, typeof(System.Object));
	}

	/// <summary>
	/// Lua-callable constructor; only the zero-argument form is supported.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGSE_GameInitConfig_GseConf(IntPtr L)
	{
		// lua_gettop gives the number of values the script passed, which is the only thing used to
		// pick a form of New.
		int count = LuaDLL.lua_gettop(L);

		// For New() the stack is empty, count is 0, a fresh GseConf is pushed, and 1 tells Lua
		// that one value was returned.
		if (count == 0)
		{
			GseConf obj = new GseConf();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// Any argument, e.g. New(x) giving count 1, is rejected with a Lua error naming the
			// method rather than being ignored.
			LuaDLL.luaL_error(L, "invalid arguments to method: GSE.GameInitConfig.GseConf.New");
			return 0;
		}
	}

	/// <summary>
	/// Reads no arguments and returns the cached classType, so scripts can get the System.Type of
	/// GseConf.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter for sdkaddrs; slot 1 holds the indexed object and the field goes out as a Lua array,
	/// not a single value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sdkaddrs(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// This is a plain C# cast, so a wrapped object of some other type throws
		// InvalidCastException here instead of reaching the null check.
		GseConf obj = (GseConf)o;

		// For a null target, the message depends on slot 1's Lua type: a table gets "unknown
		// member name", anything else gets "attempt to index ... on a nil value".
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sdkaddrs");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sdkaddrs on a nil value");
			}
		}

		// PushArray converts the whole array for Lua; the one result matches the return value of
		// 1.
		LuaScriptMgr.PushArray(L, obj.sdkaddrs);
		return 1;
	}

	/// <summary>
	/// Getter for patchlistRequestPath, the second array-valued field, handled exactly like
	/// sdkaddrs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_patchlistRequestPath(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GseConf obj = (GseConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name patchlistRequestPath");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index patchlistRequestPath on a nil value");
			}
		}

		// Goes out through PushArray here and comes back through GetArrayString in
		// set_patchlistRequestPath, so both sides stay array-shaped.
		LuaScriptMgr.PushArray(L, obj.patchlistRequestPath);
		return 1;
	}

	/// <summary>
	/// Getter for patchlistRequestTag; unlike patchlistRequestPath it is pushed as a single value
	/// with Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_patchlistRequestTag(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GseConf obj = (GseConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name patchlistRequestTag");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index patchlistRequestTag on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.patchlistRequestTag);
		return 1;
	}

	/// <summary>
	/// Getter for authenv: same null check, then one value pushed with Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_authenv(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GseConf obj = (GseConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name authenv");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index authenv on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.authenv);
		return 1;
	}

	/// <summary>
	/// Getter for authtag, same single-value pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_authtag(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GseConf obj = (GseConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name authtag");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index authtag on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.authtag);
		return 1;
	}

	/// <summary>
	/// Getter for loginurl, same single-value pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_loginurl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GseConf obj = (GseConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name loginurl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index loginurl on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.loginurl);
		return 1;
	}

	/// <summary>
	/// Getter for chnlurl, same single-value pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_chnlurl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GseConf obj = (GseConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name chnlurl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index chnlurl on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.chnlurl);
		return 1;
	}

	/// <summary>
	/// Getter for bindurl, same single-value pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bindurl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GseConf obj = (GseConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bindurl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bindurl on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.bindurl);
		return 1;
	}

	/// <summary>
	/// Getter for prebindurl, which is a separate field from bindurl with its own accessor pair.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_prebindurl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GseConf obj = (GseConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name prebindurl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index prebindurl on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.prebindurl);
		return 1;
	}

	/// <summary>
	/// Getter for checkroleurl, same single-value pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_checkroleurl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GseConf obj = (GseConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name checkroleurl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index checkroleurl on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.checkroleurl);
		return 1;
	}

	/// <summary>
	/// Getter for cbulog, same single-value pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cbulog(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GseConf obj = (GseConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cbulog");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cbulog on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.cbulog);
		return 1;
	}

	/// <summary>
	/// Getter for goodlisturl, same single-value pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_goodlisturl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GseConf obj = (GseConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name goodlisturl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index goodlisturl on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.goodlisturl);
		return 1;
	}

	/// <summary>
	/// Getter for initorderurl, same single-value pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_initorderurl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GseConf obj = (GseConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name initorderurl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index initorderurl on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.initorderurl);
		return 1;
	}

	/// <summary>
	/// Getter for payconfirmurl, same single-value pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_payconfirmurl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GseConf obj = (GseConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name payconfirmurl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index payconfirmurl on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.payconfirmurl);
		return 1;
	}

	/// <summary>
	/// Getter for httpconf, the only field pushed with PushObject because it holds a nested
	/// HttpConf object rather than a string or an array.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_httpconf(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GseConf obj = (GseConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name httpconf");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index httpconf on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.httpconf);
		return 1;
	}

	/// <summary>
	/// Getter for appstoreurl, same single-value pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_appstoreurl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GseConf obj = (GseConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name appstoreurl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index appstoreurl on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.appstoreurl);
		return 1;
	}

	/// <summary>
	/// Getter for sdkaddr, the single-value field that sits beside the array field sdkaddrs; edits
	/// to one do not touch the other.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sdkaddr(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GseConf obj = (GseConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sdkaddr");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sdkaddr on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.sdkaddr);
		return 1;
	}

	/// <summary>
	/// Setter for sdkaddrs; the object arrives in slot 1 and the new value in slot 3, slot 2 is
	/// never read, and 0 results go back to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sdkaddrs(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GseConf obj = (GseConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sdkaddrs");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sdkaddrs on a nil value");
			}
		}

		// GetArrayString turns the Lua value in slot 3 into a string array that replaces the whole
		// field, not individual elements.
		obj.sdkaddrs = LuaScriptMgr.GetArrayString(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for patchlistRequestPath, array-valued like sdkaddrs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_patchlistRequestPath(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GseConf obj = (GseConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name patchlistRequestPath");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index patchlistRequestPath on a nil value");
			}
		}

		obj.patchlistRequestPath = LuaScriptMgr.GetArrayString(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for patchlistRequestTag; from here on, every setter except httpconf reads one string
	/// from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_patchlistRequestTag(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GseConf obj = (GseConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name patchlistRequestTag");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index patchlistRequestTag on a nil value");
			}
		}

		// GetString is used here, unlike GetArrayString for the array-valued patchlistRequestPath.
		obj.patchlistRequestTag = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for authenv; the string from slot 3 overwrites the field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_authenv(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GseConf obj = (GseConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name authenv");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index authenv on a nil value");
			}
		}

		obj.authenv = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for authtag, same string pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_authtag(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GseConf obj = (GseConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name authtag");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index authtag on a nil value");
			}
		}

		obj.authtag = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for loginurl, same string pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_loginurl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GseConf obj = (GseConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name loginurl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index loginurl on a nil value");
			}
		}

		obj.loginurl = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for chnlurl, same string pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_chnlurl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GseConf obj = (GseConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name chnlurl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index chnlurl on a nil value");
			}
		}

		obj.chnlurl = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for bindurl, same string pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bindurl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GseConf obj = (GseConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bindurl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bindurl on a nil value");
			}
		}

		obj.bindurl = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for prebindurl, same string pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_prebindurl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GseConf obj = (GseConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name prebindurl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index prebindurl on a nil value");
			}
		}

		obj.prebindurl = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for checkroleurl, same string pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_checkroleurl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GseConf obj = (GseConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name checkroleurl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index checkroleurl on a nil value");
			}
		}

		obj.checkroleurl = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for cbulog, same string pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cbulog(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GseConf obj = (GseConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cbulog");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cbulog on a nil value");
			}
		}

		obj.cbulog = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for goodlisturl, same string pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_goodlisturl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GseConf obj = (GseConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name goodlisturl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index goodlisturl on a nil value");
			}
		}

		obj.goodlisturl = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for initorderurl, same string pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_initorderurl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GseConf obj = (GseConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name initorderurl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index initorderurl on a nil value");
			}
		}

		obj.initorderurl = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for payconfirmurl, same string pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_payconfirmurl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GseConf obj = (GseConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name payconfirmurl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index payconfirmurl on a nil value");
			}
		}

		obj.payconfirmurl = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for httpconf, the only setter that reads an object instead of a string or string
	/// array.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_httpconf(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GseConf obj = (GseConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name httpconf");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index httpconf on a nil value");
			}
		}

		// GetNetObject is asked for a value of the nested HttpConf type, and its result is cast to
		// that type before replacing the field.
		obj.httpconf = (WELLANO.GameInitConfig.GseConf.HttpConf)LuaScriptMgr.GetNetObject(L, 3, typeof(WELLANO.GameInitConfig.GseConf.HttpConf));
		return 0;
	}

	/// <summary>
	/// Setter for appstoreurl, same string pattern.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_appstoreurl(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GseConf obj = (GseConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name appstoreurl");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index appstoreurl on a nil value");
			}
		}

		obj.appstoreurl = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for sdkaddr; it takes one string, while set_sdkaddrs takes an array.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sdkaddr(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GseConf obj = (GseConf)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sdkaddr");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sdkaddr on a nil value");
			}
		}

		obj.sdkaddr = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Cached Type returned by GetClassType; as a static field initializer it is set before
	/// GetClassType first reads it.
	/// </summary>
	static Type classType = typeof(GseConf);
}
