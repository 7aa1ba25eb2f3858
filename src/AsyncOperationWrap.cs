/*
 * Exposes AsyncOperation to Lua as a YieldInstruction subtype. isDone and progress are read-only,
 * while priority and allowSceneActivation have both a getter and a setter. Every accessor reads
 * the operation from slot 1 and raises a Lua error if it gets none; setters take the new value
 * from slot 3. Unlike the request bindings, New here builds an operation and pushes it with
 * PushObject.
 */
using System;
using LuaInterface;

public class AsyncOperationWrap
{
	static Type classType = typeof(UnityEngine.AsyncOperation);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateAsyncOperation),
			new LuaMethod("GetClassType", GetClassType),
		};

		// isDone and progress pass a null setter, so they get no Lua setter.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("isDone", get_isDone, null),
			new LuaField("progress", get_progress, null),
			new LuaField("priority", get_priority, set_priority),
			new LuaField("allowSceneActivation", get_allowSceneActivation, set_allowSceneActivation),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.AsyncOperation", typeof(UnityEngine.AsyncOperation), regs, fields, typeof(UnityEngine.YieldInstruction));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAsyncOperation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.AsyncOperation obj = new UnityEngine.AsyncOperation();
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
	static int get_isDone(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.AsyncOperation obj = (UnityEngine.AsyncOperation)o;

		// luaL_error does not return, so only a non-null operation reaches the push. A table in
		// slot 1 means an unknown member; any other value means indexing nil.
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
		UnityEngine.AsyncOperation obj = (UnityEngine.AsyncOperation)o;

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
	static int get_priority(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.AsyncOperation obj = (UnityEngine.AsyncOperation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name priority");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index priority on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.priority);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_priority(IntPtr L)
	{
		// Slot 1 holds the operation being assigned to and slot 3 the new value, following Lua's
		// (object, key, value) order for assignments.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.AsyncOperation obj = (UnityEngine.AsyncOperation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name priority");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index priority on a nil value");
			}
		}

		// The int cast truncates the Lua number toward zero: 2.9 gives 2 and -1.5 gives -1.
		obj.priority = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_allowSceneActivation(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.AsyncOperation obj = (UnityEngine.AsyncOperation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name allowSceneActivation");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index allowSceneActivation on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.allowSceneActivation);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_allowSceneActivation(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.AsyncOperation obj = (UnityEngine.AsyncOperation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name allowSceneActivation");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index allowSceneActivation on a nil value");
			}
		}

		obj.allowSceneActivation = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}
}
