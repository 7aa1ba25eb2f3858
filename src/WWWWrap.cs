using System;
using LuaInterface;

public class WWWWrap
{
	/// <summary>
	/// Cached Type returned to Lua by GetClassType, so the typeof lookup is not repeated on each
	/// call.
	/// </summary>
	static Type classType = typeof(UnityEngine.WWW);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Dispose", Dispose),
			new LuaMethod("New", _CreateWWW),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Every field passes null as its setter, so these properties can only be read from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("url", get_url, null),
			new LuaField("isDone", get_isDone, null),
			new LuaField("progress", get_progress, null),
			new LuaField("error", get_error, null),
			new LuaField("bytes", get_bytes, null),
			new LuaField("text", get_text, null),
			new LuaField("keepWaiting", get_keepWaiting, null),
		};

		// CustomYieldInstruction is passed as the base type, which is the Unity class WWW derives
		// from.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.WWW", typeof(UnityEngine.WWW), regs, fields, typeof(UnityEngine.CustomYieldInstruction));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateWWW(IntPtr L)
	{
		// Expects one argument, the URL string at index 1. Constructing the WWW starts its
		// request, and the object is pushed as the single return value.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.WWW obj = new UnityEngine.WWW(arg0);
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
	static int get_url(IntPtr L)
	{
		// If index 1 holds a non-null value of another type, this cast throws InvalidCastException
		// before the null check is reached.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.WWW obj = (UnityEngine.WWW)o;

		// A null receiver is reported in two ways. A table at index 1 means Lua looked up a name
		// this class does not bind; anything else means the receiver itself was nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name url");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index url on a nil value");
			}
		}

		// In the Lua C API, luaL_error raises an error and does not return, so this push runs only
		// with a non-null obj.
		LuaScriptMgr.Push(L, obj.url);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isDone(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.WWW obj = (UnityEngine.WWW)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isDone");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isDone on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.isDone);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_progress(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.WWW obj = (UnityEngine.WWW)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name progress");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index progress on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.progress);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_error(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.WWW obj = (UnityEngine.WWW)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name error");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index error on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.error);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bytes(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.WWW obj = (UnityEngine.WWW)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bytes");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bytes on a nil value");
			}
		}

		// bytes is the only property pushed through PushArray instead of Push, because its value
		// is a byte array.
		LuaScriptMgr.PushArray(L, obj.bytes);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_text(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.WWW obj = (UnityEngine.WWW)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name text");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index text on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.text);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_keepWaiting(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.WWW obj = (UnityEngine.WWW)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name keepWaiting");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index keepWaiting on a nil value");
			}
		}

		// keepWaiting is the CustomYieldInstruction flag; a coroutine yielding this WWW resumes
		// once it turns false.
		LuaScriptMgr.Push(L, obj.keepWaiting);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Dispose(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.WWW obj = (UnityEngine.WWW)LuaScriptMgr.GetNetObjectSelf(L, 1, "WWW");
		obj.Dispose();
		// Returns 0 because Dispose pushes nothing back to Lua.
		return 0;
	}
}
