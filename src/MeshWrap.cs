/*
 * Lets Lua scripts use UnityEngine.Mesh. Register lists thirteen named functions and nine
 * properties and passes them to LuaScriptMgr.RegisterLib, with UnityEngine.Object as the base
 * type. Every property accessor follows one pattern: it reads the instance from stack slot 1 and
 * raises a Lua error if that is null; it then either pushes the member or, for a setter, assigns
 * the value found at slot 3. Method wrappers get self through GetUnityObjectSelf, convert each
 * argument in stack order and forward the call to the Mesh method. Each callback returns the
 * number of values it left on the Lua stack.
 */
using System;
using LuaInterface;

public class MeshWrap
{
	/// <summary>
	/// Cached once and pushed unchanged by GetClassType, so every call hands Lua the same Type
	/// object.
	/// </summary>
	static Type classType = typeof(UnityEngine.Mesh);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetTriangles", SetTriangles),
			new LuaMethod("GetIndexCount", GetIndexCount),
			new LuaMethod("GetIndexStart", GetIndexStart),
			new LuaMethod("GetBaseVertex", GetBaseVertex),
			new LuaMethod("SetVertices", SetVertices),
			new LuaMethod("SetUVs", SetUVs),
			new LuaMethod("SetTangents", SetTangents),
			new LuaMethod("Clear", Clear),
			new LuaMethod("RecalculateBounds", RecalculateBounds),
			new LuaMethod("MarkDynamic", MarkDynamic),
			new LuaMethod("New", _CreateMesh),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// vertexCount and isReadable have null setters, so Lua can only read them. The other seven
		// properties can be both read and written.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("vertices", get_vertices, set_vertices),
			new LuaField("vertexCount", get_vertexCount, null),
			new LuaField("triangles", get_triangles, set_triangles),
			new LuaField("uv", get_uv, set_uv),
			new LuaField("colors", get_colors, set_colors),
			new LuaField("normals", get_normals, set_normals),
			new LuaField("tangents", get_tangents, set_tangents),
			new LuaField("bounds", get_bounds, set_bounds),
			new LuaField("isReadable", get_isReadable, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Mesh", typeof(UnityEngine.Mesh), regs, fields, typeof(UnityEngine.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateMesh(IntPtr L)
	{
		// New takes no arguments. Calling it with any argument fails the count check before a Mesh
		// is created.
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.Mesh obj = new UnityEngine.Mesh();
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
	static int get_vertices(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Mesh obj = (UnityEngine.Mesh)o;

		// luaL_error does not return, so the dereference below runs only for a non-null mesh. The
		// two messages tell apart a plain Lua table at slot 1 from any other value that resolved
		// to null. The same guard repeats in every accessor below.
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

		// Unity returns a copy of the vertex array. Edits made to it in Lua do not reach the mesh
		// until the array is assigned back through set_vertices.
		LuaScriptMgr.PushArray(L, obj.vertices);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_vertices(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Mesh obj = (UnityEngine.Mesh)o;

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

		// The value comes from slot 3, and the whole vertex array is replaced. For example, a Lua
		// array of 4 points leaves vertexCount at 4.
		obj.vertices = LuaScriptMgr.GetArrayObject<UnityEngine.Vector3>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_vertexCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Mesh obj = (UnityEngine.Mesh)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name vertexCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index vertexCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.vertexCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_triangles(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Mesh obj = (UnityEngine.Mesh)o;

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
	static int set_triangles(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Mesh obj = (UnityEngine.Mesh)o;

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

		// Indices are plain numbers, so they are read with GetArrayNumber instead of
		// GetArrayObject. Unity expects the length to be a multiple of 3; six entries describe two
		// triangles.
		obj.triangles = LuaScriptMgr.GetArrayNumber<int>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_uv(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Mesh obj = (UnityEngine.Mesh)o;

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
	static int set_uv(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Mesh obj = (UnityEngine.Mesh)o;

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

		// Only the first UV channel is reached through this property. For other channels, use
		// SetUVs with a channel index.
		obj.uv = LuaScriptMgr.GetArrayObject<UnityEngine.Vector2>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_colors(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Mesh obj = (UnityEngine.Mesh)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name colors");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index colors on a nil value");
			}
		}

		LuaScriptMgr.PushArray(L, obj.colors);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_colors(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Mesh obj = (UnityEngine.Mesh)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name colors");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index colors on a nil value");
			}
		}

		// Each element is converted as a Color object, the same way vertices and normals are
		// converted as Vector3.
		obj.colors = LuaScriptMgr.GetArrayObject<UnityEngine.Color>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_normals(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Mesh obj = (UnityEngine.Mesh)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name normals");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index normals on a nil value");
			}
		}

		LuaScriptMgr.PushArray(L, obj.normals);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_normals(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Mesh obj = (UnityEngine.Mesh)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name normals");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index normals on a nil value");
			}
		}

		// Normals are Vector3 values, like vertices. Unity pairs them with vertices by index.
		obj.normals = LuaScriptMgr.GetArrayObject<UnityEngine.Vector3>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_tangents(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Mesh obj = (UnityEngine.Mesh)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name tangents");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index tangents on a nil value");
			}
		}

		LuaScriptMgr.PushArray(L, obj.tangents);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_tangents(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Mesh obj = (UnityEngine.Mesh)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name tangents");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index tangents on a nil value");
			}
		}

		// Tangents are Vector4, unlike normals, so a Lua table of Vector3 values does not fit this
		// conversion.
		obj.tangents = LuaScriptMgr.GetArrayObject<UnityEngine.Vector4>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bounds(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Mesh obj = (UnityEngine.Mesh)o;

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

		// Bounds is a struct, so it goes through PushValue rather than Push or PushArray.
		LuaScriptMgr.PushValue(L, obj.bounds);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bounds(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Mesh obj = (UnityEngine.Mesh)o;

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

		// The result is unboxed to the Bounds struct. If GetNetObject yields null or another type,
		// the cast throws instead of assigning.
		obj.bounds = (UnityEngine.Bounds)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Bounds));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isReadable(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Mesh obj = (UnityEngine.Mesh)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isReadable");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isReadable on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.isReadable);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTriangles(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		// Three slots are read: self, a List<int> of indices and the submesh index. The list is
		// fetched as a .NET object, not converted from a Lua array as the triangles property does.
		UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Mesh");
		System.Collections.Generic.List<int> arg0 = (System.Collections.Generic.List<int>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.List<int>));
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.SetTriangles(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetIndexCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Mesh");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Unity returns the count as uint, and it is pushed to Lua as that unsigned value.
		// GetIndexStart and GetBaseVertex below work the same way.
		uint o = obj.GetIndexCount(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetIndexStart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Mesh");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		uint o = obj.GetIndexStart(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBaseVertex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Mesh");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		uint o = obj.GetBaseVertex(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetVertices(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Mesh");
		// The vertex list at slot 2 must already be a List<Vector3> object. Nothing here converts
		// a Lua table into one.
		System.Collections.Generic.List<UnityEngine.Vector3> arg0 = (System.Collections.Generic.List<UnityEngine.Vector3>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Vector3>));
		obj.SetVertices(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUVs(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Mesh");
		// The channel index comes before the list here. This is the reverse of SetTriangles, where
		// the list is at slot 2 and the index is last.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Collections.Generic.List<UnityEngine.Vector2> arg1 = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.Vector2>));
		obj.SetUVs(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTangents(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Mesh");
		System.Collections.Generic.List<UnityEngine.Vector4> arg0 = (System.Collections.Generic.List<UnityEngine.Vector4>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Vector4>));
		// Like SetVertices, this expects a ready-made List<Vector4> and replaces all tangents at
		// once.
		obj.SetTangents(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		// Clear picks its overload from the argument count, not from CheckArgsCount. For example,
		// mesh:Clear() leaves 1 value on the stack and runs Clear(), while mesh:Clear(false)
		// leaves 2 and runs Clear(bool).
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Mesh");
			obj.Clear();
			return 0;
		}

		if (count == 2)
		{
			UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Mesh");
			bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
			obj.Clear(arg0);
			return 0;
		}

		// Any other count, such as 0 or 3, raises a Lua error. Because luaL_error does not return,
		// the return below is never reached in that case.
		LuaDLL.luaL_error(L, "invalid arguments to method: Mesh.Clear");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RecalculateBounds(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Mesh");
		// Bounds are not updated when vertices change through set_vertices, so scripts call this
		// afterwards to refit them.
		obj.RecalculateBounds();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MarkDynamic(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Mesh");
		// Only the mesh's flag changes here. Its data is left as it is.
		obj.MarkDynamic();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// The == uses Unity's object comparison. A destroyed mesh therefore compares equal to
		// null, and two values that are not UnityEngine.Object both become null and compare equal.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
