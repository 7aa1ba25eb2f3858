/*
 * Exposes the PositionVisualHelper component, a MonoBehaviour subclass, to Lua scripts through
 * uLua wrapper callbacks. Register builds one table of method bindings and one of field bindings,
 * then hands both to LuaScriptMgr.RegisterLib under the Lua name PositionVisualHelper. Every
 * callback receives the Lua state and reads the target instance from stack slot 1. It returns how
 * many values it pushed back onto the stack. The two callback setters turn Lua functions into C#
 * delegates that, when invoked, pass the call to LuaDelegateColletor.AddFuncDelegate.
 */
using System;
using LuaInterface;

public class PositionVisualHelperWrap
{
	public static void Register(IntPtr L)
	{
		// "New" maps to a callback that always raises an error, so scripts cannot construct
		// instances. "__eq" becomes the equality metamethod used by == between wrapped objects.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("OnApplyClick", OnApplyClick),
			new LuaMethod("OnExportFile", OnExportFile),
			new LuaMethod("OnDrawGizmos", OnDrawGizmos),
			new LuaMethod("New", _CreatePositionVisualHelper),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a getter with a setter, so reading helper.radius in Lua runs get_radius
		// and assigning it runs set_radius.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("color", get_color, set_color),
			new LuaField("radius", get_radius, set_radius),
			new LuaField("oriPos", get_oriPos, set_oriPos),
			new LuaField("onApply", get_onApply, set_onApply),
			new LuaField("onExportFile", get_onExportFile, set_onExportFile),
		};

		LuaScriptMgr.RegisterLib(L, "PositionVisualHelper", typeof(PositionVisualHelper), methods, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreatePositionVisualHelper(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return normally, so this return is never
		// reached.
		LuaDLL.luaL_error(L, "PositionVisualHelper class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the cached classType value and returns 1 because exactly one value was pushed.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_color(IntPtr L)
	{
		// Slot 1 holds self. The cast throws if the object is of another type, while nil yields
		// null and is handled below.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PositionVisualHelper obj = (PositionVisualHelper)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			// A table in slot 1 means a plain Lua table was indexed with this name, not a nil
			// receiver. Either branch raises an error that does not return, so obj is never
			// dereferenced while null.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name color");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index color on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.color);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_radius(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PositionVisualHelper obj = (PositionVisualHelper)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name radius");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index radius on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.radius);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_oriPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PositionVisualHelper obj = (PositionVisualHelper)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name oriPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index oriPos on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.oriPos);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onApply(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PositionVisualHelper obj = (PositionVisualHelper)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onApply");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onApply on a nil value");
			}
		}

		// The cast to Delegate selects the delegate overload of Push.
		LuaScriptMgr.Push(L, (Delegate)obj.onApply);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onExportFile(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PositionVisualHelper obj = (PositionVisualHelper)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onExportFile");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onExportFile on a nil value");
			}
		}

		LuaScriptMgr.Push(L, (Delegate)obj.onExportFile);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_color(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PositionVisualHelper obj = (PositionVisualHelper)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name color");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index color on a nil value");
			}
		}

		// Setters read slot 3 because field assignment calls arrive as (object, key, value), with
		// the field name in slot 2.
		obj.color = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_radius(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PositionVisualHelper obj = (PositionVisualHelper)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name radius");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index radius on a nil value");
			}
		}

		// Lua numbers are doubles and are narrowed to float here, so 0.1 is stored as 0.100000001.
		obj.radius = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_oriPos(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PositionVisualHelper obj = (PositionVisualHelper)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name oriPos");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index oriPos on a nil value");
			}
		}

		obj.oriPos = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onApply(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PositionVisualHelper obj = (PositionVisualHelper)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onApply");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onApply on a nil value");
			}
		}

		// Anything other than a Lua function is fetched as an existing .NET object of type
		// ApplyDelegate.
		LuaTypes funcType = LuaDLL.lua_type_32(L, 3);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 obj.onApply = (PositionVisualHelper.ApplyDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(PositionVisualHelper.ApplyDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// The wrapper captures both the Lua function and the state L from the moment of
			// assignment. Each invocation later uses that same state.
			obj.onApply = (param0) =>
			{
				// BeginPCall records the stack top and EndPCall restores it, so repeated
				// invocations leave the stack balanced. PCall(top, 1) calls the function with the
				// single pushed argument.
				LuaDelegateColletor.AddFuncDelegate(() => {
				int top = func.BeginPCall();
				// The delegate argument is pushed as a UnityEngine.Object, so Lua receives it as a
				// wrapped Unity object.
				LuaScriptMgr.Push(L, (UnityEngine.Object)param0);
				func.PCall(top, 1);
				func.EndPCall(top);
				});
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onExportFile(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		PositionVisualHelper obj = (PositionVisualHelper)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type_32(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onExportFile");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onExportFile on a nil value");
			}
		}

		LuaTypes funcType = LuaDLL.lua_type_32(L, 3);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 // onExportFile uses the same ApplyDelegate type as onApply, so both callbacks take
			 // the same one argument.
			 obj.onExportFile = (PositionVisualHelper.ApplyDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(PositionVisualHelper.ApplyDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			obj.onExportFile = (param0) =>
			{
				LuaDelegateColletor.AddFuncDelegate(() => {
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, (UnityEngine.Object)param0);
				func.PCall(top, 1);
				func.EndPCall(top);
				});
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnApplyClick(IntPtr L)
	{
		// Only self is accepted. GetUnityObjectSelf checks that slot 1 is a PositionVisualHelper
		// and uses the given name in its error message.
		LuaScriptMgr.CheckArgsCount(L, 1);
		PositionVisualHelper obj = (PositionVisualHelper)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PositionVisualHelper");
		obj.OnApplyClick();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnExportFile(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PositionVisualHelper obj = (PositionVisualHelper)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PositionVisualHelper");
		obj.OnExportFile();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnDrawGizmos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PositionVisualHelper obj = (PositionVisualHelper)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PositionVisualHelper");
		// Lets scripts run the component's gizmo drawing directly, outside the engine's own calls.
		obj.OnDrawGizmos();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The "as" cast yields null for anything that is not a Unity object, so two such values
		// compare equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's overloaded ==, which treats a destroyed object as equal
		// to null.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Cached once per type and returned by GetClassType.
	/// </summary>
	static Type classType = typeof(PositionVisualHelper);
}
