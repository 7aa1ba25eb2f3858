/*
 * Exposes the RedirectParticleDirection component to Lua scripts through LuaInterface. Register
 * gives LuaScriptMgr.RegisterLib a table of method callbacks and a table of field getter/setter
 * pairs, declaring UnityEngine.MonoBehaviour as the base type. Each callback takes its arguments
 * from the Lua stack of state L, with the component at index 1. It then calls or reads the
 * matching member and returns how many values it pushed back to Lua. Register must run on a state
 * before scripts there can reach the class.
 */
using System;
using LuaInterface;

public class RedirectParticleDirectionWrap {
	public RedirectParticleDirectionWrap() {
	}

	public static void Register(IntPtr L) {
		// Lua-visible names map to callbacks. "New" points at a stub that raises an error, so
		// scripts cannot construct instances. "__eq" installs the equality metamethod.
		LuaMethod[] methods = new LuaMethod[] {
			new LuaMethod("Clear", Clear),
			new LuaMethod("UpdateState", UpdateState),
			new LuaMethod("UpdateTraget", UpdateTraget),
			new LuaMethod("New", _CreateRedirectParticleDirection),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a Lua field name with its getter and setter. The names match the
		// component members those callbacks touch.
		LuaField[] fields = new LuaField[] {
			new LuaField("main", get_main, set_main),
			new LuaField("subOffsetScale", get_subOffsetScale, set_subOffsetScale),
			new LuaField("tragetTrans", get_tragetTrans, set_tragetTrans),
			new LuaField("targetNodeName", get_targetNodeName, set_targetNodeName),
			new LuaField("state", get_state, set_state),
		};

		// Passing MonoBehaviour as the base type lets members not listed here resolve through the
		// base class registration.
		LuaScriptMgr.RegisterLib(L, "RedirectParticleDirection", typeof(RedirectParticleDirection), methods, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateRedirectParticleDirection(IntPtr L) {
		// luaL_error raises a Lua error, so a script calling New gets that message instead of an
		// object.
		LuaDLL.luaL_error(L, "RedirectParticleDirection class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {
		// Pushes the cached classType field declared at the end of the class.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_main(IntPtr L) {
		// Every field accessor starts the same way: it fetches the object at stack index 1 and
		// casts it to the component type.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RedirectParticleDirection self = (RedirectParticleDirection)o;

		// A null self means index 1 held no component. A table there is reported as an unknown
		// member, and anything else as indexing a nil value.
		if (self == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name main");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index main on a nil value");
			}
		}

		// Pushed as a Lua boolean.
		LuaScriptMgr.Push(L, self.main);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_subOffsetScale(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RedirectParticleDirection self = (RedirectParticleDirection)o;

		if (self == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name subOffsetScale");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index subOffsetScale on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.subOffsetScale);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_tragetTrans(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RedirectParticleDirection self = (RedirectParticleDirection)o;

		if (self == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name tragetTrans");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index tragetTrans on a nil value");
			}
		}

		// The cast to UnityEngine.Object selects the Push overload for Unity objects.
		LuaScriptMgr.Push(L, (UnityEngine.Object)self.tragetTrans);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targetNodeName(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RedirectParticleDirection self = (RedirectParticleDirection)o;

		if (self == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name targetNodeName");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index targetNodeName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.targetNodeName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_state(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RedirectParticleDirection self = (RedirectParticleDirection)o;

		if (self == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name state");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index state on a nil value");
			}
		}

		// The cast to Enum selects the Push overload for enum values.
		LuaScriptMgr.Push(L, (Enum)self.state);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_main(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RedirectParticleDirection self = (RedirectParticleDirection)o;

		if (self == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name main");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index main on a nil value");
			}
		}

		// Setters read the new value from index 3, after the object at 1 and the field key at 2.
		self.main = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_subOffsetScale(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RedirectParticleDirection self = (RedirectParticleDirection)o;

		if (self == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name subOffsetScale");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index subOffsetScale on a nil value");
			}
		}

		// Lua numbers arrive as double and are narrowed to float here.
		self.subOffsetScale = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_tragetTrans(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RedirectParticleDirection self = (RedirectParticleDirection)o;

		if (self == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name tragetTrans");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index tragetTrans on a nil value");
			}
		}

		// The value at index 3 is fetched as a Transform and cast before assignment.
		self.tragetTrans = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targetNodeName(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RedirectParticleDirection self = (RedirectParticleDirection)o;

		if (self == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name targetNodeName");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index targetNodeName on a nil value");
			}
		}

		self.targetNodeName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_state(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RedirectParticleDirection self = (RedirectParticleDirection)o;

		if (self == null) {
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name state");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index state on a nil value");
			}
		}

		// The value is fetched as an RPDState object and unboxed by the cast.
		self.state = (RPDState)LuaScriptMgr.GetNetObject(L, 3, typeof(RPDState));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L) {
		// Takes exactly one argument, the component itself.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Resolves index 1 to the component, passing the class name to the lookup.
		RedirectParticleDirection obj = (RedirectParticleDirection)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RedirectParticleDirection");
		obj.Clear();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateState(IntPtr L) {
		// Takes two arguments, the component and the new state.
		LuaScriptMgr.CheckArgsCount(L, 2);
		RedirectParticleDirection obj = (RedirectParticleDirection)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RedirectParticleDirection");
		RPDState arg0 = (RPDState)LuaScriptMgr.GetNetObject(L, 2, typeof(RPDState));
		obj.UpdateState(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateTraget(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		RedirectParticleDirection obj = (RedirectParticleDirection)LuaScriptMgr.GetUnityObjectSelf(L, 1, "RedirectParticleDirection");
		// The cast truncates the Lua number toward zero, so 2.7 becomes 2 and -1.5 becomes -1.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The third argument becomes the string parameter of UpdateTraget.
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.UpdateTraget(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		// A value that is not a UnityEngine.Object becomes null through the as cast.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's overloaded equality, so two handles to the same component
		// give true.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Cached type returned by GetClassType, so that call does not repeat the typeof lookup.
	/// </summary>
	static Type classType = typeof(RedirectParticleDirection);
}
