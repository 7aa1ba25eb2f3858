/*
 * Exposes part of Unity's Physics to Lua as the UnityEngine.Physics table, which Register builds
 * from a method list and a field list and hands to LuaScriptMgr.RegisterLib. Each callback reads
 * its arguments from the Lua stack by position, calls the matching Physics member, pushes any
 * result, and returns how many values it pushed. The raycast entries push their hit arrays through
 * PushArray, and RaycastAll picks an overload by argument count. Physics has no Lua constructor,
 * so New only raises a Lua error.
 */
using System;
using LuaInterface;

public class PhysicsWrap
{
	/// <summary>
	/// GetClassType pushes this Type so Lua code can name the Physics class.
	/// </summary>
	static Type classType = typeof(UnityEngine.Physics);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("RaycastAll", RaycastAll),
			new LuaMethod("SphereCastAll", SphereCastAll),
			new LuaMethod("New", _CreatePhysics),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("gravity", get_gravity, set_gravity),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Physics", typeof(UnityEngine.Physics), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreatePhysics(IntPtr L)
	{
		LuaDLL.luaL_error(L, "Physics class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_gravity(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.Physics.gravity);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_gravity(IntPtr L)
	{
		// The assigned vector comes from stack slot 3 and replaces the global gravity at once.
		UnityEngine.Physics.gravity = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RaycastAll(IntPtr L)
	{
		// The overload is chosen by argument count alone, not by argument types: 2 means Ray and
		// distance, 3 adds a layer mask, and 4 means origin, direction, distance and mask.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			UnityEngine.Ray arg0 = (UnityEngine.Ray)LuaScriptMgr.GetNetObject(L, 1, typeof(UnityEngine.Ray));
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
			UnityEngine.RaycastHit[] o = UnityEngine.Physics.RaycastAll(arg0, arg1);
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}

		if (count == 3)
		{
			UnityEngine.Ray arg0 = (UnityEngine.Ray)LuaScriptMgr.GetNetObject(L, 1, typeof(UnityEngine.Ray));
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
			// The mask number is truncated to int, so 5.9 becomes layer mask 5.
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
			UnityEngine.RaycastHit[] o = UnityEngine.Physics.RaycastAll(arg0, arg1, arg2);
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}

		if (count == 4)
		{
			UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
			UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 2);
			float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
			int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
			UnityEngine.RaycastHit[] o = UnityEngine.Physics.RaycastAll(arg0, arg1, arg2, arg3);
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}

		// Any other count, including a lone Ray with no distance, raises a Lua error naming the
		// method.
		LuaDLL.luaL_error(L, "invalid arguments to method: Physics.RaycastAll");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SphereCastAll(IntPtr L)
	{
		// Exactly five arguments are required, in this stack order: origin, radius, direction, max
		// distance and layer mask.
		LuaScriptMgr.CheckArgsCount(L, 5);
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.Vector3 arg2 = LuaScriptMgr.GetVector3(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 5);
		UnityEngine.RaycastHit[] o = UnityEngine.Physics.SphereCastAll(arg0, arg1, arg2, arg3, arg4);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}
}
