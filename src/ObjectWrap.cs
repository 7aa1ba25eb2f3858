/*
 * Exposes UnityEngine.Object to Lua as the root of the Unity type bindings, since RegisterLib
 * receives object as its parent type. Callbacks follow the same stack pattern as the other
 * wrappers: read slots of L, call Unity, push results and return their count. Most entries wrap
 * static Object methods, so their first slot is a plain argument read with GetUnityObject.
 * GetInstanceID instead reads slot 1 as self with GetUnityObjectSelf.
 */
using System;
using LuaInterface;

public class ObjectWrap
{
	static Type classType = typeof(UnityEngine.Object);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetInstanceID", GetInstanceID),
			new LuaMethod("Destroy", Destroy),
			new LuaMethod("DestroyImmediate", DestroyImmediate),
			new LuaMethod("DestroyObject", DestroyObject),
			new LuaMethod("DontDestroyOnLoad", DontDestroyOnLoad),
			new LuaMethod("FindObjectOfType", FindObjectOfType),
			new LuaMethod("FindObjectsOfType", FindObjectsOfType),
			new LuaMethod("Instantiate", Instantiate),
			new LuaMethod("New", _CreateObject),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// These are the properties reachable from Lua with both a getter and a setter, and name
		// and hideFlags are the only two.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("name", get_name, set_name),
			new LuaField("hideFlags", get_hideFlags, set_hideFlags),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Object", typeof(UnityEngine.Object), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateObject(IntPtr L)
	{
		// Requires zero arguments and pushes a bare UnityEngine.Object built with its constructor.
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.Object obj = new UnityEngine.Object();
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
	static int get_name(IntPtr L)
	{
		// Uses the same null guard as the other getters: Unity's overloaded == sends both
		// destroyed objects and null ones to the error branch.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Object obj = (UnityEngine.Object)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name name");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index name on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.name);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_name(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Object obj = (UnityEngine.Object)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name name");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index name on a nil value");
			}
		}

		// Slot 3 carries the assigned string, and slot 1 is the object checked above.
		obj.name = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_hideFlags(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Object obj = (UnityEngine.Object)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hideFlags");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hideFlags on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.hideFlags);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_hideFlags(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Object obj = (UnityEngine.Object)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hideFlags");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hideFlags on a nil value");
			}
		}

		// hideFlags is an enum, so the value is fetched from slot 3 as a boxed HideFlags object
		// through GetNetObject and unboxed by the cast, rather than read with GetNumber.
		obj.hideFlags = (UnityEngine.HideFlags)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.HideFlags));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstanceID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// This is an instance method, so slot 1 is self, fetched with GetUnityObjectSelf under the
		// label Object. Exactly one slot is allowed.
		UnityEngine.Object obj = (UnityEngine.Object)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Object");
		int o = obj.GetInstanceID();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		// One slot calls Destroy(obj). Two slots pass slot 2 as a delay in seconds cast to float,
		// so Destroy(obj, 2.5) waits 2.5 seconds. Any other count is an error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Object));
			UnityEngine.Object.Destroy(arg0);
			return 0;
		}

		if (count == 2)
		{
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Object));
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
			UnityEngine.Object.Destroy(arg0, arg1);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Object.Destroy");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestroyImmediate(IntPtr L)
	{
		// The optional second slot is read as a Lua boolean and forwarded as Unity's
		// allowDestroyingAssets flag.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Object));
			UnityEngine.Object.DestroyImmediate(arg0);
			return 0;
		}

		if (count == 2)
		{
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Object));
			bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
			UnityEngine.Object.DestroyImmediate(arg0, arg1);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Object.DestroyImmediate");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestroyObject(IntPtr L)
	{
		// Uses the same dispatch as Destroy: either one slot, or two with a float delay.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Object));
			UnityEngine.Object.DestroyObject(arg0);
			return 0;
		}

		if (count == 2)
		{
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Object));
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
			UnityEngine.Object.DestroyObject(arg0, arg1);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Object.DestroyObject");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DontDestroyOnLoad(IntPtr L)
	{
		// Takes exactly one slot, the object to keep across scene loads.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Object arg0 = (UnityEngine.Object)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Object));
		UnityEngine.Object.DontDestroyOnLoad(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindObjectOfType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Slot 1 must hold a System.Type object, such as the value a wrapper's GetClassType
		// pushes. The one match found, or null, is pushed back.
		System.Type arg0 = (System.Type)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Type));
		UnityEngine.Object o = UnityEngine.Object.FindObjectOfType(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindObjectsOfType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Type arg0 = (System.Type)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Type));
		// The matches come back as an array and are pushed by PushArray as one Lua value, which is
		// why the function still returns 1.
		UnityEngine.Object[] o = UnityEngine.Object.FindObjectsOfType(arg0);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Instantiate(IntPtr L)
	{
		// Overloads are chosen by slot count. One slot clones the original and two add a parent
		// Transform. Three slots are either position and rotation, or parent and a boolean. Four
		// slots are position, rotation and parent.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Object));
			UnityEngine.Object o = UnityEngine.Object.Instantiate(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 2)
		{
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Object));
			UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
			UnityEngine.Object o = UnityEngine.Object.Instantiate(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		// With three slots, CheckTypes tries Vector3 and Quaternion before Transform and bool. A
		// triple that matches neither reaches the error.
		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Object), typeof(UnityEngine.Vector3), typeof(UnityEngine.Quaternion)))
		{
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Object));
			UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 2);
			UnityEngine.Quaternion arg2 = LuaScriptMgr.GetQuaternion(L, 3);
			UnityEngine.Object o = UnityEngine.Object.Instantiate(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Object), typeof(UnityEngine.Transform), typeof(bool)))
		{
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Object));
			UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
			bool arg2 = LuaScriptMgr.GetBoolean(L, 3);
			UnityEngine.Object o = UnityEngine.Object.Instantiate(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		// Four slots skip the type check and read slots 2 to 4 directly as position, rotation and
		// parent.
		if (count == 4)
		{
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Object));
			UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 2);
			UnityEngine.Quaternion arg2 = LuaScriptMgr.GetQuaternion(L, 3);
			UnityEngine.Transform arg3 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 4, typeof(UnityEngine.Transform));
			UnityEngine.Object o = UnityEngine.Object.Instantiate(arg0, arg1, arg2, arg3);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Object.Instantiate");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Follows the same equality rule as MonoBehaviourWrap: operands that are not Unity objects
		// become null, and Unity's == treats null and destroyed objects alike.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
