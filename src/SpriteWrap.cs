/*
 * Binds UnityEngine.Sprite to Lua with the seven-argument Sprite.Create, a zero-argument New,
 * GetClassType, an __eq and ten read-only fields. Every field getter looks up the Sprite in stack
 * slot 1 and raises a Lua error chosen by that slot's Lua type when no Sprite is found. It then
 * pushes the property with one of three helpers: Push for the texture, Vector2, Vector4 and float,
 * PushValue for the Rect and Bounds structs, and PushArray for the vertices, triangles and uv
 * arrays.
 */
using System;
using LuaInterface;

public class SpriteWrap
{
	static Type classType = typeof(UnityEngine.Sprite);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Create", Create),
			new LuaMethod("New", _CreateSprite),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Every setter is null, so none of these fields is registered as writable from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("texture", get_texture, null),
			new LuaField("rect", get_rect, null),
			new LuaField("textureRect", get_textureRect, null),
			new LuaField("pivot", get_pivot, null),
			new LuaField("pixelsPerUnit", get_pixelsPerUnit, null),
			new LuaField("border", get_border, null),
			new LuaField("bounds", get_bounds, null),
			new LuaField("vertices", get_vertices, null),
			new LuaField("triangles", get_triangles, null),
			new LuaField("uv", get_uv, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Sprite", typeof(UnityEngine.Sprite), regs, fields, typeof(UnityEngine.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSprite(IntPtr L)
	{
		// Zero arguments are required; any other count is rejected before the Sprite is
		// constructed.
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.Sprite obj = new UnityEngine.Sprite();
		LuaScriptMgr.Push(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached typeof(UnityEngine.Sprite), independent of any instance.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_texture(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Sprite obj = (UnityEngine.Sprite)o;

		// If slot 1 holds a table, the error is the unknown-member message; nil or any other Lua
		// type gives the nil-index message.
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
	static int get_rect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Sprite obj = (UnityEngine.Sprite)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rect");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rect on a nil value");
			}
		}

		// Rect is passed to PushValue, as are textureRect and bounds, the other struct-valued
		// fields read with that helper.
		LuaScriptMgr.PushValue(L, obj.rect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_textureRect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Sprite obj = (UnityEngine.Sprite)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name textureRect");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index textureRect on a nil value");
			}
		}

		LuaScriptMgr.PushValue(L, obj.textureRect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pivot(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Sprite obj = (UnityEngine.Sprite)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pivot");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pivot on a nil value");
			}
		}

		// pivot is a Vector2 and goes through Push, unlike the Rect and Bounds fields.
		LuaScriptMgr.Push(L, obj.pivot);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pixelsPerUnit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Sprite obj = (UnityEngine.Sprite)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pixelsPerUnit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pixelsPerUnit on a nil value");
			}
		}

		// pixelsPerUnit is a float pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.pixelsPerUnit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_border(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Sprite obj = (UnityEngine.Sprite)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name border");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index border on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.border);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bounds(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Sprite obj = (UnityEngine.Sprite)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bounds");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bounds on a nil value");
			}
		}

		LuaScriptMgr.PushValue(L, obj.bounds);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_vertices(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Sprite obj = (UnityEngine.Sprite)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name vertices");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index vertices on a nil value");
			}
		}

		// vertices, triangles and uv are returned as whole arrays via PushArray, so each access
		// reads the full array from the Sprite again.
		LuaScriptMgr.PushArray(L, obj.vertices);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_triangles(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Sprite obj = (UnityEngine.Sprite)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name triangles");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index triangles on a nil value");
			}
		}

		LuaScriptMgr.PushArray(L, obj.triangles);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_uv(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Sprite obj = (UnityEngine.Sprite)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name uv");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index uv on a nil value");
			}
		}

		LuaScriptMgr.PushArray(L, obj.uv);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Create(IntPtr L)
	{
		// Exactly seven arguments are required, in Sprite.Create's order: texture, rect, pivot,
		// pixelsPerUnit, extrude, mesh type and border. No shorter overload is offered.
		LuaScriptMgr.CheckArgsCount(L, 7);
		UnityEngine.Texture2D arg0 = (UnityEngine.Texture2D)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Texture2D));
		// Rect comes back from GetNetObject as an object and is unboxed by the cast.
		UnityEngine.Rect arg1 = (UnityEngine.Rect)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Rect));
		// pivot uses the dedicated GetVector2 reader, and the border in slot 7 uses GetVector4.
		UnityEngine.Vector2 arg2 = LuaScriptMgr.GetVector2(L, 3);
		// pixelsPerUnit is narrowed from the Lua number to float.
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		// The uint cast drops any fraction, so 2.7 becomes 2.
		uint arg4 = (uint)LuaScriptMgr.GetNumber(L, 5);
		// The mesh type is fetched through GetNetObject with typeof(SpriteMeshType) and unboxed as
		// that enum.
		UnityEngine.SpriteMeshType arg5 = (UnityEngine.SpriteMeshType)LuaScriptMgr.GetNetObject(L, 6, typeof(UnityEngine.SpriteMeshType));
		UnityEngine.Vector4 arg6 = LuaScriptMgr.GetVector4(L, 7);
		UnityEngine.Sprite o = UnityEngine.Sprite.Create(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// The comparison uses UnityEngine.Object's == because both locals are typed as
		// UnityEngine.Object; values that are not Unity objects are null after the as cast.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
