/*
 * Binds UnityEngine.Renderer to Lua. Register publishes two property-block methods, a constructor,
 * a type query, an equality callback and fourteen properties. Two of those properties, isVisible
 * and bounds, have no setter registered. Every property callback resolves the Renderer from stack
 * index 1 and raises a Lua error naming the property if it is null. A getter then pushes the value
 * and returns 1, while a setter reads the value at index 3, assigns it and returns 0. Values are
 * read through GetNumber, GetBoolean, GetLuaString or GetVector4, Unity objects through
 * GetUnityObject, enums through GetNetObject and material arrays through GetArrayObject.
 */
using System;
using LuaInterface;

public class RendererWrap
{
	/// <summary>
	/// This is the type object returned by GetClassType.
	/// </summary>
	static Type classType = typeof(UnityEngine.Renderer);

	public static void Register(IntPtr L)
	{
		// "__eq" carries the Lua equality metamethod name, and the other entries are callable by
		// name.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetPropertyBlock", SetPropertyBlock),
			new LuaMethod("GetPropertyBlock", GetPropertyBlock),
			new LuaMethod("New", _CreateRenderer),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a Lua name with a getter and a setter, and a null setter leaves that
		// property with no write callback.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("enabled", get_enabled, set_enabled),
			new LuaField("isVisible", get_isVisible, null),
			new LuaField("sortingLayerID", get_sortingLayerID, set_sortingLayerID),
			new LuaField("sortingLayerName", get_sortingLayerName, set_sortingLayerName),
			new LuaField("sortingOrder", get_sortingOrder, set_sortingOrder),
			new LuaField("shadowCastingMode", get_shadowCastingMode, set_shadowCastingMode),
			new LuaField("receiveShadows", get_receiveShadows, set_receiveShadows),
			new LuaField("lightmapIndex", get_lightmapIndex, set_lightmapIndex),
			new LuaField("lightmapScaleOffset", get_lightmapScaleOffset, set_lightmapScaleOffset),
			new LuaField("bounds", get_bounds, null),
			new LuaField("sharedMaterial", get_sharedMaterial, set_sharedMaterial),
			new LuaField("sharedMaterials", get_sharedMaterials, set_sharedMaterials),
			new LuaField("material", get_material, set_material),
			new LuaField("materials", get_materials, set_materials),
		};

		// Component is passed as the base type, matching the C# parent of Renderer.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Renderer", typeof(UnityEngine.Renderer), regs, fields, typeof(UnityEngine.Component));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateRenderer(IntPtr L)
	{
		// Only a zero-argument call is accepted.
		LuaScriptMgr.CheckArgsCount(L, 0);
		// The Renderer is created with new and pushed as the single result.
		UnityEngine.Renderer obj = new UnityEngine.Renderer();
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
	static int get_enabled(IntPtr L)
	{
		// The cast throws InvalidCastException if index 1 maps to a non-Renderer object. A missing
		// object yields null and takes the error branch below.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Renderer obj = (UnityEngine.Renderer)o;

		if (obj == null)
		{
			// The error text depends on the Lua type at index 1: a table gets the unknown-member
			// message, and any other type gets the nil-index message.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name enabled");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index enabled on a nil value");
			}
		}

		// The current enabled flag is pushed, and the method returns 1, the count of values left
		// for Lua.
		LuaScriptMgr.Push(L, obj.enabled);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enabled(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Renderer obj = (UnityEngine.Renderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name enabled");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index enabled on a nil value");
			}
		}

		// The assigned value is read as a boolean from index 3, since index 2 holds the key.
		obj.enabled = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isVisible(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Renderer obj = (UnityEngine.Renderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isVisible");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isVisible on a nil value");
			}
		}

		// isVisible has only this getter, so Lua code has no registered way to assign it.
		LuaScriptMgr.Push(L, obj.isVisible);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sortingLayerID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Renderer obj = (UnityEngine.Renderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sortingLayerID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sortingLayerID on a nil value");
			}
		}

		// The ID is pushed as a number. This property and sortingLayerName both address the
		// renderer's sorting layer.
		LuaScriptMgr.Push(L, obj.sortingLayerID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sortingLayerID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Renderer obj = (UnityEngine.Renderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sortingLayerID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sortingLayerID on a nil value");
			}
		}

		// The Lua number is truncated toward zero, so 3.8 becomes 3.
		obj.sortingLayerID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sortingLayerName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Renderer obj = (UnityEngine.Renderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sortingLayerName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sortingLayerName on a nil value");
			}
		}

		// This reads the layer name, the string form of the layer that sortingLayerID gives as a
		// number.
		LuaScriptMgr.Push(L, obj.sortingLayerName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sortingLayerName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Renderer obj = (UnityEngine.Renderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sortingLayerName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sortingLayerName on a nil value");
			}
		}

		// The string at index 3 is assigned directly to sortingLayerName.
		obj.sortingLayerName = LuaScriptMgr.GetLuaString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sortingOrder(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Renderer obj = (UnityEngine.Renderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sortingOrder");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sortingOrder on a nil value");
			}
		}

		// sortingOrder orders renderers within one sorting layer.
		LuaScriptMgr.Push(L, obj.sortingOrder);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sortingOrder(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Renderer obj = (UnityEngine.Renderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sortingOrder");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sortingOrder on a nil value");
			}
		}

		// This truncates like sortingLayerID: -1.5 becomes -1, because the cast drops the fraction
		// toward zero.
		obj.sortingOrder = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_shadowCastingMode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Renderer obj = (UnityEngine.Renderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name shadowCastingMode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index shadowCastingMode on a nil value");
			}
		}

		// The enum value goes out through Push, and the setter must get it back in a form
		// GetNetObject can unbox.
		LuaScriptMgr.Push(L, obj.shadowCastingMode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_shadowCastingMode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Renderer obj = (UnityEngine.Renderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name shadowCastingMode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index shadowCastingMode on a nil value");
			}
		}

		// ShadowCastingMode is an enum, so GetNetObject reads it as an object and the cast unboxes
		// it.
		obj.shadowCastingMode = (UnityEngine.Rendering.ShadowCastingMode)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Rendering.ShadowCastingMode));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_receiveShadows(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Renderer obj = (UnityEngine.Renderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name receiveShadows");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index receiveShadows on a nil value");
			}
		}

		// receiveShadows goes out as a Lua boolean, and the setter reads it back with GetBoolean.
		LuaScriptMgr.Push(L, obj.receiveShadows);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_receiveShadows(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Renderer obj = (UnityEngine.Renderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name receiveShadows");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index receiveShadows on a nil value");
			}
		}

		// The value is read as a boolean from index 3, as for enabled.
		obj.receiveShadows = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lightmapIndex(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Renderer obj = (UnityEngine.Renderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name lightmapIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lightmapIndex on a nil value");
			}
		}

		// lightmapIndex is a plain int, pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.lightmapIndex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lightmapIndex(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Renderer obj = (UnityEngine.Renderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name lightmapIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lightmapIndex on a nil value");
			}
		}

		// The value is narrowed to int by truncation before Unity receives it.
		obj.lightmapIndex = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lightmapScaleOffset(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Renderer obj = (UnityEngine.Renderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name lightmapScaleOffset");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lightmapScaleOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.lightmapScaleOffset);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lightmapScaleOffset(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Renderer obj = (UnityEngine.Renderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name lightmapScaleOffset");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lightmapScaleOffset on a nil value");
			}
		}

		// The Vector4 is read from index 3 with the dedicated GetVector4 helper.
		obj.lightmapScaleOffset = LuaScriptMgr.GetVector4(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bounds(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Renderer obj = (UnityEngine.Renderer)o;

		// A nil receiver fails here, before bounds is read, as in the other accessors.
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

		// bounds is the only property pushed through PushValue instead of Push, and it has no
		// setter.
		LuaScriptMgr.PushValue(L, obj.bounds);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sharedMaterial(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Renderer obj = (UnityEngine.Renderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sharedMaterial");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sharedMaterial on a nil value");
			}
		}

		// sharedMaterial is Unity's shared asset reference, so reading it does not copy the
		// material.
		LuaScriptMgr.Push(L, obj.sharedMaterial);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sharedMaterial(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Renderer obj = (UnityEngine.Renderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sharedMaterial");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sharedMaterial on a nil value");
			}
		}

		// The value at index 3 is looked up as a Unity object of type Material.
		obj.sharedMaterial = (UnityEngine.Material)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Material));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sharedMaterials(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Renderer obj = (UnityEngine.Renderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sharedMaterials");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sharedMaterials on a nil value");
			}
		}

		// The Material array is sent to Lua through PushArray.
		LuaScriptMgr.PushArray(L, obj.sharedMaterials);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sharedMaterials(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Renderer obj = (UnityEngine.Renderer)o;

		if (obj == null)
		{
			// The message names sharedMaterials, so the Lua error shows which field failed.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sharedMaterials");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sharedMaterials on a nil value");
			}
		}

		// GetArrayObject converts the Lua value at index 3 into a Material array before it is
		// assigned.
		obj.sharedMaterials = LuaScriptMgr.GetArrayObject<UnityEngine.Material>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_material(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Renderer obj = (UnityEngine.Renderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name material");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index material on a nil value");
			}
		}

		// The first read of Unity's material getter on a renderer creates a per-renderer copy of
		// the shared material.
		LuaScriptMgr.Push(L, obj.material);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_material(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Renderer obj = (UnityEngine.Renderer)o;

		if (obj == null)
		{
			// The wording matches the getter, so a failed assignment to material is reported the
			// same way as a failed read.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name material");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index material on a nil value");
			}
		}

		// The Material is read from index 3 as for sharedMaterial, but assigned through the
		// material property.
		obj.material = (UnityEngine.Material)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Material));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_materials(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Renderer obj = (UnityEngine.Renderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name materials");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index materials on a nil value");
			}
		}

		// Like material, Unity's materials getter works on per-renderer copies rather than the
		// shared assets.
		LuaScriptMgr.PushArray(L, obj.materials);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_materials(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Renderer obj = (UnityEngine.Renderer)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name materials");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index materials on a nil value");
			}
		}

		// The whole array is replaced with the one converted from index 3.
		obj.materials = LuaScriptMgr.GetArrayObject<UnityEngine.Material>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPropertyBlock(IntPtr L)
	{
		// The call needs the receiver plus one MaterialPropertyBlock.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The receiver comes from index 1 through GetUnityObjectSelf, which is given the class
		// name "Renderer".
		UnityEngine.Renderer obj = (UnityEngine.Renderer)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Renderer");
		// The block is read through GetNetObject because MaterialPropertyBlock is a plain C#
		// class, not a UnityEngine.Object.
		UnityEngine.MaterialPropertyBlock arg0 = (UnityEngine.MaterialPropertyBlock)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.MaterialPropertyBlock));
		// The block's values are applied to the renderer, and nothing is pushed, hence the 0
		// return.
		obj.SetPropertyBlock(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPropertyBlock(IntPtr L)
	{
		// This takes the same arguments as SetPropertyBlock: the receiver and a block.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Renderer obj = (UnityEngine.Renderer)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Renderer");
		UnityEngine.MaterialPropertyBlock arg0 = (UnityEngine.MaterialPropertyBlock)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.MaterialPropertyBlock));
		// Unity fills the passed block in place, so Lua reads the results from the object it
		// supplied, and nothing is pushed.
		obj.GetPropertyBlock(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Two operands are required, because Lua passes both sides of == to __eq.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// UnityEngine.Object's == treats a destroyed object as equal to null. A destroyed Renderer
		// therefore matches any operand that the as cast turned into null.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
