/*
 * Binds UnityEngine.SkinnedMeshRenderer to Lua with a constructor, GetClassType, an __eq that
 * compares as UnityEngine.Object, and three fields. sharedMesh and bones can be read and written
 * from Lua, while bounds is read-only. Each accessor fetches the renderer from stack slot 1 and,
 * when none is found, raises a Lua error with a message chosen by that slot's Lua type. Renderer
 * is passed to RegisterLib as the base type.
 */
using System;
using LuaInterface;

public class SkinnedMeshRendererWrap
{
	static Type classType = typeof(UnityEngine.SkinnedMeshRenderer);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateSkinnedMeshRenderer),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("sharedMesh", get_sharedMesh, set_sharedMesh),
			new LuaField("bones", get_bones, set_bones),
			new LuaField("bounds", get_bounds, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.SkinnedMeshRenderer", typeof(UnityEngine.SkinnedMeshRenderer), regs, fields, typeof(UnityEngine.Renderer));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSkinnedMeshRenderer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.SkinnedMeshRenderer obj = new UnityEngine.SkinnedMeshRenderer();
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
	static int get_sharedMesh(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.SkinnedMeshRenderer obj = (UnityEngine.SkinnedMeshRenderer)o;

		// The message depends on slot 1's Lua type: a table gets the unknown-member text, and any
		// other type gets the nil-index text.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sharedMesh");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sharedMesh on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.sharedMesh);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sharedMesh(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.SkinnedMeshRenderer obj = (UnityEngine.SkinnedMeshRenderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sharedMesh");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sharedMesh on a nil value");
			}
		}

		// Slot 3 holds the assigned value; the Mesh is fetched via GetUnityObject, as Mesh derives
		// from UnityEngine.Object.
		obj.sharedMesh = (UnityEngine.Mesh)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Mesh));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bones(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.SkinnedMeshRenderer obj = (UnityEngine.SkinnedMeshRenderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bones");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bones on a nil value");
			}
		}

		// Arrays go through PushArray, and set_bones reads them back with
		// GetArrayObject<Transform>.
		LuaScriptMgr.PushArray(L, obj.bones);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bones(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.SkinnedMeshRenderer obj = (UnityEngine.SkinnedMeshRenderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bones");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bones on a nil value");
			}
		}

		// The array read from slot 3 replaces the renderer's whole bones array; individual
		// elements are not updated in place.
		obj.bones = LuaScriptMgr.GetArrayObject<UnityEngine.Transform>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bounds(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.SkinnedMeshRenderer obj = (UnityEngine.SkinnedMeshRenderer)o;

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

		// Bounds is a struct and is pushed through PushValue, as Rect and Bounds are in the Sprite
		// wrapper.
		LuaScriptMgr.PushValue(L, obj.bounds);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// As in the other wrappers, values that are not UnityEngine.Object become null before
		// comparison.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
