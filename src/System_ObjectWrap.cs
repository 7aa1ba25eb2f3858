/*
 * Exposes System.Object to Lua so scripts can create plain objects and call the core Object
 * members on any wrapped value. Register pairs each Lua name with a callback and registers them
 * under System.Object with an empty field table and a null base type, which matches Object having
 * no base class.
 */
using System;
using LuaInterface;

public class System_ObjectWrap
{
	static Type classType = typeof(object);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetType", GetType),
			new LuaMethod("ToString", ToString),
			new LuaMethod("Equals", Equals),
			new LuaMethod("ReferenceEquals", ReferenceEquals),
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("New", _CreateObject),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "System.Object", typeof(object), regs, fields, null);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateObject(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// CheckArgsCount rejects any arguments before an instance is created, so only the
		// zero-argument form of New succeeds.
		object obj = new object();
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
	static int GetType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Slot 1 is the receiver. GetType returns the runtime type of the wrapped value rather
		// than System.Object.
		object obj = (object)LuaScriptMgr.GetNetObjectSelf(L, 1, "Object");
		System.Type o = obj.GetType();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToString(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		object obj = (object)LuaScriptMgr.GetNetObjectSelf(L, 1, "Object");
		string o = obj.ToString();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Instance form: slot 1 is the receiver and slot 2 is the value compared against it. The
		// receiver's virtual Equals is called, so an override in the wrapped type decides the
		// result.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(object), typeof(object)))
		{
			object obj = (object)LuaScriptMgr.GetNetObjectSelf(L, 1, "Object");
			object arg0 = LuaScriptMgr.GetVarObject(L, 2);
			bool o = obj.Equals(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(object), typeof(object)))
		{
			object arg0 = LuaScriptMgr.GetVarObject(L, 1);
			object arg1 = LuaScriptMgr.GetVarObject(L, 2);
			bool o = object.Equals(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		// Reached when the argument count is not 2 or the type check fails.
		LuaDLL.luaL_error(L, "invalid arguments to method: Object.Equals");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReferenceEquals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		object arg0 = LuaScriptMgr.GetVarObject(L, 1);
		object arg1 = LuaScriptMgr.GetVarObject(L, 2);
		// Compares the identity of the two converted values and bypasses any Equals override.
		bool o = object.ReferenceEquals(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		object obj = (object)LuaScriptMgr.GetNetObjectSelf(L, 1, "Object");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
