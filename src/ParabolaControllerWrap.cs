/*
 * Binds the ParabolaController component into Lua. Register hands a table of method callbacks and
 * a table of getter/setter pairs to LuaScriptMgr.RegisterLib under the global name
 * "ParabolaController". Every callback reads its arguments off the Lua stack at L, where slot 1
 * holds the instance, and returns how many values it pushed. The getters and setters share one
 * guard: when slot 1 yields no instance, they raise a Lua error instead of touching the component.
 */
using System;
using LuaInterface;

public class ParabolaControllerWrap
{
	public static void Register(IntPtr L)
	{
		// The "__eq" entry routes Lua's == operator to Lua_Eq. "New" is registered only so that
		// construction from script fails with a readable message.
		LuaMethod[] reg = new LuaMethod[]
		{
			new LuaMethod("OnEnable", new LuaCSFunction(ParabolaControllerWrap.OnEnable)),
			new LuaMethod("New", new LuaCSFunction(ParabolaControllerWrap._CreateParabolaController)),
			new LuaMethod("GetClassType", new LuaCSFunction(ParabolaControllerWrap.GetClassType)),
			new LuaMethod("__eq", new LuaCSFunction(ParabolaControllerWrap.Lua_Eq))
		};
		// Each entry pairs a getter with a setter, so scripts read and assign these like plain
		// properties.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("force", new LuaCSFunction(ParabolaControllerWrap.get_force), new LuaCSFunction(ParabolaControllerWrap.set_force)),
			new LuaField("gravity", new LuaCSFunction(ParabolaControllerWrap.get_gravity), new LuaCSFunction(ParabolaControllerWrap.set_gravity)),
			new LuaField("parabolaFinish", new LuaCSFunction(ParabolaControllerWrap.get_parabolaFinish), new LuaCSFunction(ParabolaControllerWrap.set_parabolaFinish))
		};
		// The last argument names the base type that this type is registered under.
		LuaScriptMgr.RegisterLib(L, "ParabolaController", typeof(ParabolaController), reg, fields, typeof(GSEMonoBehaviour));
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateParabolaController(IntPtr L)
	{
		// Every script call to New ends here, so instances reach Lua only when C# pushes them.
		LuaDLL.luaL_error(L, "ParabolaController class does not have a constructor function");
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the cached classType as the single result.
		LuaScriptMgr.Push(L, ParabolaControllerWrap.classType);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_force(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ParabolaController parabolaController = (ParabolaController)luaObject;
		if (parabolaController == null)
		{
			// The Lua type of slot 1 is used only to pick the error text: a table gets "unknown
			// member name", and anything else, such as nil, gets the nil-index message.
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name force");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index force on a nil value");
			}
		}
		// One result: the current force vector.
		LuaScriptMgr.Push(L, parabolaController.force);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_gravity(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ParabolaController parabolaController = (ParabolaController)luaObject;
		if (parabolaController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name gravity");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index gravity on a nil value");
			}
		}
		LuaScriptMgr.Push(L, parabolaController.gravity);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_parabolaFinish(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ParabolaController parabolaController = (ParabolaController)luaObject;
		if (parabolaController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name parabolaFinish");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index parabolaFinish on a nil value");
			}
		}
		LuaScriptMgr.Push(L, parabolaController.parabolaFinish);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_force(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ParabolaController parabolaController = (ParabolaController)luaObject;
		if (parabolaController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name force");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index force on a nil value");
			}
		}
		// Setters receive the instance in slot 1, the key in slot 2 and the value in slot 3, which
		// is why the new value is read from index 3.
		parabolaController.force = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_gravity(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ParabolaController parabolaController = (ParabolaController)luaObject;
		if (parabolaController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name gravity");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index gravity on a nil value");
			}
		}
		// Lua numbers arrive as double and are narrowed to float, so 9.81 is stored as the nearest
		// float.
		parabolaController.gravity = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_parabolaFinish(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		ParabolaController parabolaController = (ParabolaController)luaObject;
		if (parabolaController == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type_32(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name parabolaFinish");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index parabolaFinish on a nil value");
			}
		}
		// A setter pushes nothing, so it returns 0.
		parabolaController.parabolaFinish = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnEnable(IntPtr L)
	{
		// Exactly one argument, the instance, is expected, so scripts call it with colon syntax,
		// as in pc:OnEnable().
		LuaScriptMgr.CheckArgsCount(L, 1);
		ParabolaController parabolaController = (ParabolaController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ParabolaController");
		parabolaController.OnEnable();
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as-cast turns any non-UnityEngine.Object value into null, so two such values compare
		// equal. Unity's overloaded == also treats a destroyed object as equal to null.
		UnityEngine.Object lhs = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool b = lhs == obj;
		LuaScriptMgr.Push(L, b);
		return 1;
	}
	/// <summary>
	/// Set once when the type is initialized and returned by GetClassType.
	/// </summary>
	private static Type classType = typeof(ParabolaController);
}
