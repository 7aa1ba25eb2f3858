/*
 * Makes DevourController usable from Lua. Register hands a method table and a field table to
 * LuaScriptMgr.RegisterLib, and Lua calls then reach the static callbacks below with the Lua state
 * L. Each callback reads its arguments from the Lua stack by index, converts them to C# types,
 * then calls or updates the wrapped object. It returns the number of values it pushed back.
 * Scripts create instances through New, which takes a BGCUCompCache; fields go through the
 * get_/set_ pairs, and the method wrappers expect the object itself as the first argument, as a
 * Lua colon call supplies it.
 */
using System;

public class DevourControllerWrap
{
	/// <summary>
	/// Holds the Type that GetClassType pushes, so Lua code can compare it when checking types.
	/// </summary>
	static System.Type classType = typeof(DevourController);

	public DevourControllerWrap()
	{
	}

	public static void Register(System.IntPtr L)
	{
		// These names are the ones Lua scripts must use; each maps to a static callback, and "New"
		// is the constructor entry.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("OnUpdate", OnUpdate),
			new LuaMethod("OnReset", OnReset),
			new LuaMethod("SetInfos", SetInfos),
			new LuaMethod("Begin", Begin),
			new LuaMethod("OnDestroy", OnDestroy),
			new LuaMethod("New", _CreateDevourController),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each field pairs a getter with a setter, so all three are readable and writable from
		// Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("killerID", get_killerID, set_killerID),
			new LuaField("targetID", get_targetID, set_targetID),
			new LuaField("duration", get_duration, set_duration),
		};

		// BGCUCompElement is passed as the base type for the registered DevourController class.
		LuaScriptMgr.RegisterLib(L, "DevourController", typeof(DevourController), regs, fields, typeof(BGCUCompElement));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateDevourController(System.IntPtr L)
	{
		// lua_gettop gives the number of arguments on the stack; New accepts exactly one.
		int count = LuaInterface.LuaDLL.lua_gettop_32(L);

		if (count == 1)
		{
			// Argument 1 is fetched as a Unity object of type BGCUCompCache and passed to the
			// DevourController constructor.
			BGCUCompCache arg0 = (BGCUCompCache)LuaScriptMgr.GetUnityObject(L, 1, typeof(BGCUCompCache));
			DevourController obj = new DevourController(arg0);
			LuaScriptMgr.PushObject(L, obj);
			// Returning 1 tells Lua that one value, the new object, was pushed.
			return 1;
		}
		else
		{
			// Any other argument count, including zero, raises a Lua error and constructs nothing.
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: DevourController.New");
			return 0;
		}
	}

	/// <summary>
	/// Get run-time type wrapped by this table, it can used for check type when call static function
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_killerID(System.IntPtr L)
	{
		// Slot 1 holds the indexed value; obj is null when that slot did not resolve to a
		// DevourController.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DevourController obj = (DevourController)o;

		if (obj == null)
		{
			// The Lua type of slot 1 selects the message: a table gets "unknown member name", and
			// any other value gets the nil-index message.
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name killerID");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index killerID on a nil value");
			}
		}

		// The field value is the one result returned to Lua.
		LuaScriptMgr.Push(L, obj.killerID);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_targetID(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DevourController obj = (DevourController)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name targetID");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index targetID on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.targetID);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_duration(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DevourController obj = (DevourController)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name duration");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index duration on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.duration);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_killerID(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DevourController obj = (DevourController)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name killerID");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index killerID on a nil value");
			}
		}

		// For a field write the stack holds object, key and value, so the new value sits at index
		// 3; the int cast truncates toward zero, so 7.9 stores 7.
		obj.killerID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_targetID(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DevourController obj = (DevourController)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name targetID");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index targetID on a nil value");
			}
		}

		obj.targetID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_duration(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DevourController obj = (DevourController)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type_32(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name duration");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index duration on a nil value");
			}
		}

		// The Lua number, a double, is narrowed to float before it is stored in duration.
		obj.duration = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnUpdate(System.IntPtr L)
	{
		// Only the object itself may be passed; any other argument count raises an error.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Resolves slot 1 to the DevourController, and the type name is used in the error message
		// when it does not match.
		DevourController obj = (DevourController)LuaScriptMgr.GetNetObjectSelf(L, 1, "DevourController");
		obj.OnUpdate();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnReset(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		DevourController obj = (DevourController)LuaScriptMgr.GetNetObjectSelf(L, 1, "DevourController");
		obj.OnReset();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetInfos(System.IntPtr L)
	{
		// Four slots are required: the object and then the three SetInfos arguments.
		LuaScriptMgr.CheckArgsCount(L, 4);
		DevourController obj = (DevourController)LuaScriptMgr.GetNetObjectSelf(L, 1, "DevourController");
		// The first two arguments are truncated to int and the third narrowed to float, so
		// obj:SetInfos(3, 12.8, 1.5) calls SetInfos(3, 12, 1.5f).
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		obj.SetInfos(arg0,arg1,arg2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Begin(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		DevourController obj = (DevourController)LuaScriptMgr.GetNetObjectSelf(L, 1, "DevourController");
		obj.Begin();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnDestroy(System.IntPtr L)
	{
		// Begin, OnUpdate, OnReset and OnDestroy forward the call in the same way and push nothing
		// back, so each returns 0.
		LuaScriptMgr.CheckArgsCount(L, 1);
		DevourController obj = (DevourController)LuaScriptMgr.GetNetObjectSelf(L, 1, "DevourController");
		obj.OnDestroy();
		return 0;
	}
}
