/*
 * Exposes UnityEngine.UI.RawImage to Lua scripts. Register builds a table of callable methods and
 * a table of property accessors, then hands both to LuaScriptMgr.RegisterLib under the name
 * UnityEngine.UI.RawImage, with MaskableGraphic as the parent type. Each callback reads its
 * arguments from the Lua stack, calls into the RawImage, pushes any result and returns how many
 * values it pushed. The getters and setters for texture and uvRect share one guard: when slot 1
 * resolves to null, they raise a Lua error whose text depends on whether slot 1 was a table.
 */
using System;
using LuaInterface;

public class UnityEngine_UI_RawImageWrap
{
	/// <summary>
	/// Type object returned to Lua by GetClassType, computed once when the class initializes.
	/// </summary>
	static Type classType = typeof(UnityEngine.UI.RawImage);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateRawImage),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("texture", get_texture, set_texture),
			new LuaField("uvRect", get_uvRect, set_uvRect),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.RawImage", typeof(UnityEngine.UI.RawImage), regs, fields, typeof(UnityEngine.UI.MaskableGraphic));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateRawImage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.UI.RawImage obj = new UnityEngine.UI.RawImage();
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
	static int get_texture(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.RawImage obj = (UnityEngine.UI.RawImage)o;

		// A table in slot 1 is reported as an unknown member name; any other value, such as nil,
		// is reported as indexing a nil value.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name texture");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index texture on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.texture);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_texture(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.RawImage obj = (UnityEngine.UI.RawImage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name texture");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index texture on a nil value");
			}
		}

		// The new value is read from slot 3, not slot 2, and GetUnityObject is given Texture as
		// the expected type before the cast.
		obj.texture = (UnityEngine.Texture)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Texture));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_uvRect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.RawImage obj = (UnityEngine.UI.RawImage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name uvRect");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index uvRect on a nil value");
			}
		}

		LuaScriptMgr.PushValue(L, obj.uvRect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_uvRect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.RawImage obj = (UnityEngine.UI.RawImage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name uvRect");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index uvRect on a nil value");
			}
		}

		// uvRect is a Rect value, so it is fetched as a plain .NET object and unboxed by the cast.
		obj.uvRect = (UnityEngine.Rect)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Rect));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Both sides are cast with as, so a value that is not a UnityEngine.Object becomes null,
		// and two such values compare equal. The comparison uses UnityEngine.Object's overloaded
		// ==, under which a destroyed object equals null.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
