/*
 * Binds UnityEngine.UI.Mask to Lua under UIBehaviour, with raycast and material methods, read-only
 * rectTransform and graphic properties, and equality. Unlike the other bindings in this set, New
 * builds an instance with the C# constructor and returns it, and it takes no arguments. Each
 * method reads self from index 1 and its parameters from the following slots, then pushes one
 * result.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_MaskWrap
{
	static Type classType = typeof(UnityEngine.UI.Mask);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("IsRaycastLocationValid", IsRaycastLocationValid),
			new LuaMethod("GetModifiedMaterial", GetModifiedMaterial),
			new LuaMethod("New", _CreateMask),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Both properties pass null setters, so Lua can read them but not assign them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("rectTransform", get_rectTransform, null),
			new LuaField("graphic", get_graphic, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.Mask", typeof(UnityEngine.UI.Mask), regs, fields, typeof(UnityEngine.EventSystems.UIBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateMask(IntPtr L)
	{
		// Exactly zero arguments are allowed, so a Lua call such as New(x) fails the count check.
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.UI.Mask obj = new UnityEngine.UI.Mask();
		// The new instance is pushed as the single result.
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
	static int get_rectTransform(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Mask obj = (UnityEngine.UI.Mask)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rectTransform");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rectTransform on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.rectTransform);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_graphic(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.Mask obj = (UnityEngine.UI.Mask)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name graphic");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index graphic on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.graphic);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsRaycastLocationValid(IntPtr L)
	{
		// Three slots are required: self, the screen point read as a Vector2 from slot 2, and the
		// Camera from slot 3; the bool result is pushed as the single return value.
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.UI.Mask obj = (UnityEngine.UI.Mask)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Mask");
		UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
		UnityEngine.Camera arg1 = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Camera));
		bool o = obj.IsRaycastLocationValid(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetModifiedMaterial(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.Mask obj = (UnityEngine.UI.Mask)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Mask");
		// The material in slot 2 is fetched as a Unity object, and whatever GetModifiedMaterial
		// returns is pushed back as one result.
		UnityEngine.Material arg0 = (UnityEngine.Material)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Material));
		UnityEngine.Material o = obj.GetModifiedMaterial(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Compared with UnityEngine.Object's == operator after non-Unity operands have become
		// null.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
