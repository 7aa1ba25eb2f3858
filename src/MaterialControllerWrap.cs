/*
 * Exposes MaterialController to Lua. Register builds a table of method callbacks and a table of
 * field accessors, then hands both to LuaScriptMgr.RegisterLib under the Lua name
 * "MaterialController". Each callback reads its inputs from the Lua stack, calls the matching
 * member, and returns how many values it pushed back. For instance calls, slot 1 holds the
 * controller and the real arguments start at slot 2. Most callbacks check the argument count
 * first, and bad input is reported to Lua through luaL_error.
 */
using System;
using LuaInterface;

public class MaterialControllerWrap
{
	/// <summary>
	/// Cached once and returned as-is by GetClassType.
	/// </summary>
	static Type classType = typeof(MaterialController);

	/// <summary>
	/// The string in each LuaMethod is the name Lua code uses. "New" is served by
	/// _CreateMaterialController, and "__eq" installs Lua_Eq as the equality metamethod.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("CacheMaterials", CacheMaterials),
			new LuaMethod("DestroyCacheMaterials", DestroyCacheMaterials),
			new LuaMethod("ChangeColor", ChangeColor),
			new LuaMethod("ChangeStandardColor", ChangeStandardColor),
			new LuaMethod("ChangeMainAlpha", ChangeMainAlpha),
			new LuaMethod("ChangeAlpha", ChangeAlpha),
			new LuaMethod("ChangeMainTexture", ChangeMainTexture),
			new LuaMethod("Reset", Reset),
			new LuaMethod("ChangeMaterial", ChangeMaterial),
			new LuaMethod("ChangeStandardMaterial", ChangeStandardMaterial),
			new LuaMethod("EnableTransparent", EnableTransparent),
			new LuaMethod("DisableTransparent", DisableTransparent),
			new LuaMethod("SetMaterialPropertyFloat", SetMaterialPropertyFloat),
			new LuaMethod("TriggerPropertyLerpEvent", TriggerPropertyLerpEvent),
			new LuaMethod("TriggerAlphaLerpEvent", TriggerAlphaLerpEvent),
			new LuaMethod("TriggerAlphaLerpWithOriginNoeepTraversal", TriggerAlphaLerpWithOriginNoeepTraversal),
			new LuaMethod("New", _CreateMaterialController),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each LuaField pairs a getter and a setter for one bool member, so Lua can read and
		// assign these as plain properties.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("deepTraversal", get_deepTraversal, set_deepTraversal),
			new LuaField("includeSelf", get_includeSelf, set_includeSelf),
		};

		// The last argument names UnityEngine.MonoBehaviour as the base type of the registered
		// library.
		LuaScriptMgr.RegisterLib(L, "MaterialController", typeof(MaterialController), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateMaterialController(IntPtr L)
	{
		// New takes no arguments, so the stack must be empty: MaterialController.New(), with no
		// self.
		LuaScriptMgr.CheckArgsCount(L, 0);
		MaterialController obj = new MaterialController();
		LuaScriptMgr.Push(L, obj);
		// One value, the new instance, was pushed.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_deepTraversal(IntPtr L)
	{
		// Slot 1 holds the indexed object. When it does not resolve to a controller, obj is null
		// and the error branch below runs.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MaterialController obj = (MaterialController)o;

		// Chooses the error text. A table in slot 1 means the name is not a known member, and
		// anything else is treated as indexing a nil value.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name deepTraversal");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index deepTraversal on a nil value");
			}
		}

		// Pushes the bool as the single result of the property read.
		LuaScriptMgr.Push(L, obj.deepTraversal);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_deepTraversal(IntPtr L)
	{
		// Same lookup and error handling as get_deepTraversal, applied to an assignment.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MaterialController obj = (MaterialController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name deepTraversal");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index deepTraversal on a nil value");
			}
		}

		// Slot 2 holds the field name and slot 3 the assigned value, which is the object, key,
		// value order of a Lua assignment.
		obj.deepTraversal = LuaScriptMgr.GetBoolean(L, 3);
		// An assignment produces no values, so nothing is pushed.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_includeSelf(IntPtr L)
	{
		// Same pattern as get_deepTraversal, for includeSelf.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MaterialController obj = (MaterialController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name includeSelf");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index includeSelf on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.includeSelf);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_includeSelf(IntPtr L)
	{
		// Same pattern as set_deepTraversal, for includeSelf.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		MaterialController obj = (MaterialController)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name includeSelf");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index includeSelf on a nil value");
			}
		}

		// The new value is taken from slot 3, as in set_deepTraversal.
		obj.includeSelf = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CacheMaterials(IntPtr L)
	{
		// The count includes self. For example, obj:CacheMaterials(true) puts two values on the
		// stack: the controller and the flag.
		LuaScriptMgr.CheckArgsCount(L, 2);
		MaterialController obj = (MaterialController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaterialController");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.CacheMaterials(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestroyCacheMaterials(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MaterialController obj = (MaterialController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaterialController");
		obj.DestroyCacheMaterials();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeColor(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MaterialController obj = (MaterialController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaterialController");
		// Converts the Lua color value in slot 2 to a UnityEngine.Color.
		UnityEngine.Color arg0 = LuaScriptMgr.GetColor(L, 2);
		obj.ChangeColor(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeStandardColor(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MaterialController obj = (MaterialController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaterialController");
		// Lua numbers arrive as double and are narrowed to float here.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.ChangeStandardColor(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeMainAlpha(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MaterialController obj = (MaterialController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaterialController");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.ChangeMainAlpha(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeAlpha(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MaterialController obj = (MaterialController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaterialController");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.ChangeAlpha(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeMainTexture(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MaterialController obj = (MaterialController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaterialController");
		// The value in slot 2 is fetched with Texture2D as the expected type.
		UnityEngine.Texture2D arg0 = (UnityEngine.Texture2D)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Texture2D));
		obj.ChangeMainTexture(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MaterialController obj = (MaterialController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaterialController");
		obj.Reset();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeMaterial(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MaterialController obj = (MaterialController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaterialController");
		// The material is passed by name as a Lua string.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.ChangeMaterial(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeStandardMaterial(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MaterialController obj = (MaterialController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaterialController");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.ChangeStandardMaterial(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnableTransparent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MaterialController obj = (MaterialController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaterialController");
		obj.EnableTransparent();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DisableTransparent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		MaterialController obj = (MaterialController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaterialController");
		obj.DisableTransparent();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMaterialPropertyFloat(IntPtr L)
	{
		// The argument count is read directly, not enforced, because two overloads share this name
		// and are told apart by argument types.
		int count = LuaDLL.lua_gettop(L);

		// The int overload is tried first. obj:SetMaterialPropertyFloat(3, 0.5) matches here, and
		// obj:SetMaterialPropertyFloat("name", 0.5) falls through to the string check below.
		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(MaterialController), typeof(int), typeof(float)))
		{
			MaterialController obj = (MaterialController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaterialController");
			// The (int) cast truncates the Lua double toward zero, so 3.9 becomes 3.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
			obj.SetMaterialPropertyFloat(arg0, arg1);
			return 0;
		}

		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(MaterialController), typeof(string), typeof(float)))
		{
			MaterialController obj = (MaterialController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaterialController");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
			obj.SetMaterialPropertyFloat(arg0, arg1);
			return 0;
		}

		// Reached when the stack does not hold exactly three values or neither type pattern
		// matches.
		LuaDLL.luaL_error(L, "invalid arguments to method: MaterialController.SetMaterialPropertyFloat");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TriggerPropertyLerpEvent(IntPtr L)
	{
		// Six values: self, a property name, three floats and a final int.
		LuaScriptMgr.CheckArgsCount(L, 6);
		MaterialController obj = (MaterialController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaterialController");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
		// The last argument is truncated to int in the same way as the other integer reads.
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 6);
		obj.TriggerPropertyLerpEvent(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TriggerAlphaLerpEvent(IntPtr L)
	{
		// Five values: self, three floats and an int.
		LuaScriptMgr.CheckArgsCount(L, 5);
		MaterialController obj = (MaterialController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaterialController");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		obj.TriggerAlphaLerpEvent(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TriggerAlphaLerpWithOriginNoeepTraversal(IntPtr L)
	{
		// Four values: self, a bool, a float and an int.
		LuaScriptMgr.CheckArgsCount(L, 4);
		MaterialController obj = (MaterialController)LuaScriptMgr.GetUnityObjectSelf(L, 1, "MaterialController");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		obj.TriggerAlphaLerpWithOriginNoeepTraversal(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn any value that is not a UnityEngine.Object into null.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's overloaded ==. Two values that are both not Unity objects
		// both become null and compare equal.
		bool o = arg0 == arg1;
		// The comparison result is the single value returned to Lua.
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
