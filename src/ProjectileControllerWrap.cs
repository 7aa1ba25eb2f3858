/*
 * Exposes ProjectileController to Lua scripts through LuaInterface. Register builds a table of
 * four methods and a table of five fields, each backed by a static callback, and hands them to
 * LuaScriptMgr.RegisterLib under the Lua name "ProjectileController", with GSEMonoBehaviour passed
 * as the last argument. Every callback reads its arguments from the Lua stack of state L and
 * returns how many results it pushed. Field getters and setters find the target object at stack
 * index 1, and setters take the new value from index 3. Apart from the cached type, the callbacks
 * share no state.
 */
using System;
using LuaInterface;

public class ProjectileControllerWrap
{
	/// <summary>
	/// Cached once and pushed by GetClassType, so the lookup is not repeated on each call.
	/// </summary>
	private static Type classType = typeof(ProjectileController);

	public ProjectileControllerWrap()
	{
	}

	public static void Register(IntPtr L)
	{
		// "New" is bound to a callback that only raises an error, so Lua code cannot construct a
		// ProjectileController and must receive one from C#.
		LuaMethod[] methods = new LuaMethod[4]
		{
			new LuaMethod("Launch", (LuaCSFunction)Launch),
			new LuaMethod("New", (LuaCSFunction)_CreateProjectileController),
			new LuaMethod("GetClassType", (LuaCSFunction)GetClassType),
			new LuaMethod("__eq", (LuaCSFunction)Lua_Eq)
		};
		// Each entry pairs a getter with a setter, so reading or assigning the named member on a
		// ProjectileController in Lua runs these callbacks.
		LuaField[] fields = new LuaField[5]
		{
			new LuaField("efxFixFrame", (LuaCSFunction)get_efxFixFrame, (LuaCSFunction)set_efxFixFrame),
			new LuaField("efxFixHeight", (LuaCSFunction)get_efxFixHeight, (LuaCSFunction)set_efxFixHeight),
			new LuaField("efxDestroyDelay", (LuaCSFunction)get_efxDestroyDelay, (LuaCSFunction)set_efxDestroyDelay),
			new LuaField("velocity", (LuaCSFunction)get_velocity, (LuaCSFunction)set_velocity),
			new LuaField("angularVelocity", (LuaCSFunction)get_angularVelocity, (LuaCSFunction)set_angularVelocity)
		};
		LuaScriptMgr.RegisterLib(L, "ProjectileController", typeof(ProjectileController), methods, fields, typeof(GSEMonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateProjectileController(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return normally, so the return below only
		// satisfies the C# signature.
		LuaDLL.luaL_error(L, "ProjectileController class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		// Returning 1 tells Lua that one value, the Type, was pushed.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_efxFixFrame(IntPtr L)
	{
		// A Lua value that maps to some other C# type makes the cast below throw, while a nil
		// value casts to null.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ProjectileController projectileController = (ProjectileController)luaObject;
		// The cast to UnityEngine.Object selects Unity's overloaded equality, so a destroyed
		// component also counts as null and takes the error path.
		if ((UnityEngine.Object)projectileController == (UnityEngine.Object)null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			// A plain Lua table at index 1 means the member was looked up on the wrong kind of
			// object. Any other null case is reported as indexing a nil value.
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name efxFixFrame");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index efxFixFrame on a nil value");
			}
		}
		// Reached only when the object is live, because luaL_error does not return.
		LuaScriptMgr.Push(L, projectileController.efxFixFrame);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_efxFixHeight(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ProjectileController projectileController = (ProjectileController)luaObject;
		if ((UnityEngine.Object)projectileController == (UnityEngine.Object)null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name efxFixHeight");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index efxFixHeight on a nil value");
			}
		}
		// Same null and destroyed checks as efxFixFrame, then pushes the float.
		LuaScriptMgr.Push(L, projectileController.efxFixHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_efxDestroyDelay(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ProjectileController projectileController = (ProjectileController)luaObject;
		if ((UnityEngine.Object)projectileController == (UnityEngine.Object)null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name efxDestroyDelay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index efxDestroyDelay on a nil value");
			}
		}
		// Pushes the float after the same checks.
		LuaScriptMgr.Push(L, projectileController.efxDestroyDelay);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_velocity(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ProjectileController projectileController = (ProjectileController)luaObject;
		if ((UnityEngine.Object)projectileController == (UnityEngine.Object)null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name velocity");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index velocity on a nil value");
			}
		}
		// Pushes the Vector3 held by the component.
		LuaScriptMgr.Push(L, projectileController.velocity);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_angularVelocity(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ProjectileController projectileController = (ProjectileController)luaObject;
		if ((UnityEngine.Object)projectileController == (UnityEngine.Object)null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name angularVelocity");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index angularVelocity on a nil value");
			}
		}
		// Pushes the angular velocity vector after the same checks.
		LuaScriptMgr.Push(L, projectileController.angularVelocity);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_efxFixFrame(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ProjectileController projectileController = (ProjectileController)luaObject;
		if ((UnityEngine.Object)projectileController == (UnityEngine.Object)null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name efxFixFrame");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index efxFixFrame on a nil value");
			}
		}
		// Assignment callbacks receive object, key and value, so the value sits at index 3. The
		// cast truncates toward zero, so 2.9 becomes 2 and -2.9 becomes -2.
		projectileController.efxFixFrame = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_efxFixHeight(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ProjectileController projectileController = (ProjectileController)luaObject;
		if ((UnityEngine.Object)projectileController == (UnityEngine.Object)null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name efxFixHeight");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index efxFixHeight on a nil value");
			}
		}
		// The Lua number arrives as a double and is narrowed to float.
		projectileController.efxFixHeight = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_efxDestroyDelay(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ProjectileController projectileController = (ProjectileController)luaObject;
		if ((UnityEngine.Object)projectileController == (UnityEngine.Object)null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name efxDestroyDelay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index efxDestroyDelay on a nil value");
			}
		}
		// Same narrowing as efxFixHeight, with the same null and destroyed checks before the
		// write.
		projectileController.efxDestroyDelay = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_velocity(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ProjectileController projectileController = (ProjectileController)luaObject;
		if ((UnityEngine.Object)projectileController == (UnityEngine.Object)null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name velocity");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index velocity on a nil value");
			}
		}
		// The value at index 3 is read as a Vector3 and replaces the whole vector.
		projectileController.velocity = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_angularVelocity(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ProjectileController projectileController = (ProjectileController)luaObject;
		if ((UnityEngine.Object)projectileController == (UnityEngine.Object)null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name angularVelocity");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index angularVelocity on a nil value");
			}
		}
		// Replaces the whole angular velocity vector with the Vector3 at index 3.
		projectileController.angularVelocity = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Launch(IntPtr L)
	{
		// Exactly two arguments are expected: the controller, usually passed by a colon call, and
		// the launch info.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The class name is passed so that a wrong or missing self argument yields an error naming
		// this type.
		ProjectileController projectileController = (ProjectileController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ProjectileController");
		// Argument 2 is fetched as a .NET object and cast to ProjectileInfo before being
		// forwarded.
		ProjectileInfo info = (ProjectileInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(ProjectileInfo));
		// Nothing is pushed, so the Lua call returns no values.
		projectileController.Launch(info);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// "as" turns any value that is not a Unity object into null. Such values then compare as
		// null under Unity's equality, and so does a destroyed object.
		UnityEngine.Object obj = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object x = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool value = obj == x;
		// Pushes the boolean result as the single return value of __eq.
		LuaScriptMgr.Push(L, value);
		return 1;
	}
}
