/*
 * Binds UnityEngine.Camera for Lua scripts. Register lists the callable methods and the property
 * accessors and hands both to RegisterLib with Behaviour as the base type. Instance methods fetch
 * the camera through GetUnityObjectSelf and count the receiver in their argument check. Property
 * accessors fetch it through GetLuaObject and raise a Lua error for a missing instance before
 * touching it. The static properties main, current and allCameras read no stack slot.
 */
using System;
using LuaInterface;

public class CameraWrap
{
	static Type classType = typeof(UnityEngine.Camera);

	public static void Register(IntPtr L)
	{
		// Each name becomes a key that Lua calls. __eq is the Lua equality metamethod, so ==
		// between two cameras in Lua runs Lua_Eq instead of comparing raw references.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("ResetProjectionMatrix", ResetProjectionMatrix),
			new LuaMethod("ResetWorldToCameraMatrix", ResetWorldToCameraMatrix),
			new LuaMethod("WorldToViewportPoint", WorldToViewportPoint),
			new LuaMethod("WorldToScreenPoint", WorldToScreenPoint),
			new LuaMethod("ViewportToWorldPoint", ViewportToWorldPoint),
			new LuaMethod("ScreenToWorldPoint", ScreenToWorldPoint),
			new LuaMethod("ScreenToViewportPoint", ScreenToViewportPoint),
			new LuaMethod("ViewportToScreenPoint", ViewportToScreenPoint),
			new LuaMethod("ViewportPointToRay", ViewportPointToRay),
			new LuaMethod("ScreenPointToRay", ScreenPointToRay),
			new LuaMethod("Render", Render),
			new LuaMethod("RenderWithShader", RenderWithShader),
			new LuaMethod("AddCommandBuffer", AddCommandBuffer),
			new LuaMethod("RemoveAllCommandBuffers", RemoveAllCommandBuffers),
			new LuaMethod("GetCommandBuffers", GetCommandBuffers),
			new LuaMethod("New", _CreateCamera),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Six entries have a null setter and get only a getter: main, current, allCameras,
		// pixelWidth, pixelHeight and cameraToWorldMatrix. Every other entry pairs a get_ and a
		// set_ callback.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("main", get_main, null),
			new LuaField("current", get_current, null),
			new LuaField("allCameras", get_allCameras, null),
			new LuaField("fieldOfView", get_fieldOfView, set_fieldOfView),
			new LuaField("orthographic", get_orthographic, set_orthographic),
			new LuaField("orthographicSize", get_orthographicSize, set_orthographicSize),
			new LuaField("nearClipPlane", get_nearClipPlane, set_nearClipPlane),
			new LuaField("farClipPlane", get_farClipPlane, set_farClipPlane),
			new LuaField("depth", get_depth, set_depth),
			new LuaField("cullingMask", get_cullingMask, set_cullingMask),
			new LuaField("clearFlags", get_clearFlags, set_clearFlags),
			new LuaField("backgroundColor", get_backgroundColor, set_backgroundColor),
			new LuaField("depthTextureMode", get_depthTextureMode, set_depthTextureMode),
			new LuaField("targetTexture", get_targetTexture, set_targetTexture),
			new LuaField("allowHDR", get_allowHDR, set_allowHDR),
			new LuaField("allowMSAA", get_allowMSAA, set_allowMSAA),
			new LuaField("useOcclusionCulling", get_useOcclusionCulling, set_useOcclusionCulling),
			new LuaField("rect", get_rect, set_rect),
			new LuaField("pixelRect", get_pixelRect, set_pixelRect),
			new LuaField("pixelWidth", get_pixelWidth, null),
			new LuaField("pixelHeight", get_pixelHeight, null),
			new LuaField("aspect", get_aspect, set_aspect),
			new LuaField("projectionMatrix", get_projectionMatrix, set_projectionMatrix),
			new LuaField("worldToCameraMatrix", get_worldToCameraMatrix, set_worldToCameraMatrix),
			new LuaField("cameraToWorldMatrix", get_cameraToWorldMatrix, null),
		};

		LuaScriptMgr.RegisterLib(L, "UnityEngine.Camera", typeof(UnityEngine.Camera), regs, fields, typeof(UnityEngine.Behaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCamera(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.Camera obj = new UnityEngine.Camera();
		LuaScriptMgr.Push(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached classType, which gives Lua the System.Type of Camera.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_main(IntPtr L)
	{
		// Static, so no receiver is read. Camera.main is looked up on each call as the enabled
		// camera tagged MainCamera, and it may be null when there is none.
		LuaScriptMgr.Push(L, UnityEngine.Camera.main);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_current(IntPtr L)
	{
		// Camera.current is only set while a camera is rendering, so outside render callbacks this
		// usually pushes null.
		LuaScriptMgr.Push(L, UnityEngine.Camera.current);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_allCameras(IntPtr L)
	{
		// allCameras builds a fresh array of the enabled cameras on each call, and PushArray hands
		// the whole array to Lua.
		LuaScriptMgr.PushArray(L, UnityEngine.Camera.allCameras);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fieldOfView(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		// GetLuaObject yields null when slot 1 carries no camera, and lua_type then picks the
		// wording. A table means the name was looked up on a plain Lua table, so it is reported as
		// an unknown member. Anything else, such as nil, is reported as indexing nil.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fieldOfView");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fieldOfView on a nil value");
			}
		}

		// fieldOfView is the vertical view angle in degrees. It shapes the image only while the
		// camera is in perspective mode.
		LuaScriptMgr.Push(L, obj.fieldOfView);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fieldOfView(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fieldOfView");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fieldOfView on a nil value");
			}
		}

		// The value arrives in slot 3 as a Lua double and is narrowed to float before assignment.
		obj.fieldOfView = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_orthographic(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name orthographic");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index orthographic on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.orthographic);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_orthographic(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name orthographic");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index orthographic on a nil value");
			}
		}

		// GetBoolean reads slot 3 as a Lua boolean. While true, orthographicSize instead of
		// fieldOfView drives the projection.
		obj.orthographic = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_orthographicSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name orthographicSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index orthographicSize on a nil value");
			}
		}

		// orthographicSize is half the vertical view height in world units, so 5 shows 10 units
		// from top to bottom.
		LuaScriptMgr.Push(L, obj.orthographicSize);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_orthographicSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name orthographicSize");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index orthographicSize on a nil value");
			}
		}

		obj.orthographicSize = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_nearClipPlane(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name nearClipPlane");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index nearClipPlane on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.nearClipPlane);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_nearClipPlane(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name nearClipPlane");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index nearClipPlane on a nil value");
			}
		}

		// Depth is recorded only between nearClipPlane and farClipPlane, so the near value must
		// stay below the far one.
		obj.nearClipPlane = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_farClipPlane(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name farClipPlane");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index farClipPlane on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.farClipPlane);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_farClipPlane(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name farClipPlane");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index farClipPlane on a nil value");
			}
		}

		// With near 0.3 and far 1000, the depth range covers 999.7 units. A larger far/near ratio
		// spreads depth precision thinner.
		obj.farClipPlane = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_depth(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name depth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index depth on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.depth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_depth(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name depth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index depth on a nil value");
			}
		}

		// Cameras draw in ascending depth order, so one at depth 1 renders over one at depth 0.
		obj.depth = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cullingMask(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cullingMask");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cullingMask on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.cullingMask);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cullingMask(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cullingMask");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cullingMask on a nil value");
			}
		}

		// The mask is a layer bit set, and the double is truncated to int. For example, 1 << 5 =
		// 32 shows only layer 5, and -1 keeps every bit set, showing all layers.
		obj.cullingMask = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_clearFlags(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name clearFlags");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index clearFlags on a nil value");
			}
		}

		// Pushes the enum value itself, the same kind that CameraClearFlagsWrap's getters produce.
		LuaScriptMgr.Push(L, obj.clearFlags);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_clearFlags(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name clearFlags");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index clearFlags on a nil value");
			}
		}

		// GetNetObject is given the CameraClearFlags type for slot 3. It expects a value such as
		// one taken from the CameraClearFlags table or made with its IntToEnum.
		obj.clearFlags = (UnityEngine.CameraClearFlags)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.CameraClearFlags));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_backgroundColor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name backgroundColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index backgroundColor on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.backgroundColor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_backgroundColor(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name backgroundColor");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index backgroundColor on a nil value");
			}
		}

		// GetColor reads slot 3 as a Color. The background color shows only where the clear flags
		// clear to a solid color.
		obj.backgroundColor = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_depthTextureMode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name depthTextureMode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index depthTextureMode on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.depthTextureMode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_depthTextureMode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name depthTextureMode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index depthTextureMode on a nil value");
			}
		}

		// DepthTextureMode is a flags enum, so several modes combined arrive as one enum value.
		obj.depthTextureMode = (UnityEngine.DepthTextureMode)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.DepthTextureMode));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targetTexture(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetTexture");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetTexture on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.targetTexture);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targetTexture(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name targetTexture");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index targetTexture on a nil value");
			}
		}

		// GetUnityObject is given the RenderTexture type for slot 3. While a texture is assigned,
		// the camera renders into it instead of the screen.
		obj.targetTexture = (UnityEngine.RenderTexture)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.RenderTexture));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_allowHDR(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name allowHDR");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index allowHDR on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.allowHDR);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_allowHDR(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name allowHDR");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index allowHDR on a nil value");
			}
		}

		// Lets the camera render to a high-dynamic-range target when the platform and render path
		// support it; the flag alone does not guarantee HDR.
		obj.allowHDR = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_allowMSAA(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name allowMSAA");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index allowMSAA on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.allowMSAA);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_allowMSAA(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name allowMSAA");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index allowMSAA on a nil value");
			}
		}

		// Permits multisample anti-aliasing for this camera when the quality settings enable it;
		// false turns it off for this camera only.
		obj.allowMSAA = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_useOcclusionCulling(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name useOcclusionCulling");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index useOcclusionCulling on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.useOcclusionCulling);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_useOcclusionCulling(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name useOcclusionCulling");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index useOcclusionCulling on a nil value");
			}
		}

		// When true, the camera uses the scene's baked occlusion data, if any, to skip renderers
		// hidden behind others.
		obj.useOcclusionCulling = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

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

		// rect is the viewport in normalized 0..1 coordinates, for example (0, 0, 0.5, 1) for the
		// left half. It is pushed with PushValue, as the other struct results here are.
		LuaScriptMgr.PushValue(L, obj.rect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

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

		// Slot 3 is fetched through GetNetObject as a Rect. rect and pixelRect describe the same
		// area, so assigning one changes what the other reads.
		obj.rect = (UnityEngine.Rect)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Rect));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pixelRect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pixelRect");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pixelRect on a nil value");
			}
		}

		// On a 1920x1080 screen, a rect of (0, 0, 0.5, 1) reads here as (0, 0, 960, 1080).
		LuaScriptMgr.PushValue(L, obj.pixelRect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_pixelRect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pixelRect");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pixelRect on a nil value");
			}
		}

		obj.pixelRect = (UnityEngine.Rect)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Rect));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pixelWidth(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pixelWidth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pixelWidth on a nil value");
			}
		}

		// Read-only and derived from pixelRect, so it changes only through rect, pixelRect or the
		// render target size.
		LuaScriptMgr.Push(L, obj.pixelWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_pixelHeight(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name pixelHeight");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index pixelHeight on a nil value");
			}
		}

		// For the left-half example this gives 960 by 1080, which puts the automatic aspect at
		// about 0.89.
		LuaScriptMgr.Push(L, obj.pixelHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_aspect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name aspect");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index aspect on a nil value");
			}
		}

		// aspect is width divided by height, so a full 1920x1080 view gives about 1.78.
		LuaScriptMgr.Push(L, obj.aspect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_aspect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name aspect");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index aspect on a nil value");
			}
		}

		// Once aspect is assigned, Unity keeps the value instead of recomputing it from the
		// viewport when the screen size changes.
		obj.aspect = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_projectionMatrix(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name projectionMatrix");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index projectionMatrix on a nil value");
			}
		}

		// The matrix reaches Lua through PushValue, as Rect and Ray values do in this file.
		LuaScriptMgr.PushValue(L, obj.projectionMatrix);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_projectionMatrix(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name projectionMatrix");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index projectionMatrix on a nil value");
			}
		}

		// A matrix assigned here replaces the one built from fieldOfView or orthographicSize,
		// aspect and the clip planes. Later changes to those properties then have no effect on the
		// projection.
		obj.projectionMatrix = (UnityEngine.Matrix4x4)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Matrix4x4));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_worldToCameraMatrix(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name worldToCameraMatrix");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index worldToCameraMatrix on a nil value");
			}
		}

		// This matrix uses the OpenGL convention, in which camera space looks down negative z,
		// unlike a Transform's forward axis.
		LuaScriptMgr.PushValue(L, obj.worldToCameraMatrix);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_worldToCameraMatrix(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name worldToCameraMatrix");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index worldToCameraMatrix on a nil value");
			}
		}

		// A matrix assigned here detaches the view from the camera's Transform, so moving the
		// camera object no longer changes what it sees.
		obj.worldToCameraMatrix = (UnityEngine.Matrix4x4)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Matrix4x4));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cameraToWorldMatrix(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cameraToWorldMatrix");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cameraToWorldMatrix on a nil value");
			}
		}

		// Read-only: it is the inverse of worldToCameraMatrix and has no setter entry.
		LuaScriptMgr.PushValue(L, obj.cameraToWorldMatrix);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetProjectionMatrix(IntPtr L)
	{
		// The count includes the camera itself, so Lua calls this as cam:ResetProjectionMatrix()
		// with nothing else.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The camera comes from slot 1 through GetUnityObjectSelf, which is given the name Camera.
		// The property accessors instead use GetLuaObject with their own nil checks.
		UnityEngine.Camera obj = (UnityEngine.Camera)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Camera");
		// Undoes set_projectionMatrix, so the projection is rebuilt again from fieldOfView or
		// orthographicSize, aspect and the clip planes.
		obj.ResetProjectionMatrix();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetWorldToCameraMatrix(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Camera");
		// Undoes set_worldToCameraMatrix, so the view again follows the camera's Transform.
		obj.ResetWorldToCameraMatrix();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WorldToViewportPoint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Camera obj = (UnityEngine.Camera)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Camera");
		// The point is read as a Vector3. In the result, x and y run from 0 to 1 across the view
		// with (0, 0) at bottom-left, and z is the distance from the camera in world units.
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		UnityEngine.Vector3 o = obj.WorldToViewportPoint(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WorldToScreenPoint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Camera obj = (UnityEngine.Camera)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Camera");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		// The same mapping in pixels: a point at the view center on a 1920x1080 screen gives about
		// (960, 540, z).
		UnityEngine.Vector3 o = obj.WorldToScreenPoint(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ViewportToWorldPoint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Camera obj = (UnityEngine.Camera)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Camera");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		// z sets the distance in front of the camera, so (0.5, 0.5, 10) returns the point 10 units
		// ahead along the center of the view.
		UnityEngine.Vector3 o = obj.ViewportToWorldPoint(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ScreenToWorldPoint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Camera obj = (UnityEngine.Camera)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Camera");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		// z must carry a distance here too; with z = 0, a perspective camera returns its own
		// position for every pixel.
		UnityEngine.Vector3 o = obj.ScreenToWorldPoint(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ScreenToViewportPoint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Camera obj = (UnityEngine.Camera)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Camera");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		// A pure 2D rescale that passes z through: on a 1920x1080 screen, (960, 540, z) maps to
		// (0.5, 0.5, z).
		UnityEngine.Vector3 o = obj.ScreenToViewportPoint(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ViewportToScreenPoint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Camera obj = (UnityEngine.Camera)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Camera");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		// The inverse of ScreenToViewportPoint: on 1920x1080, (0.5, 0.5, z) becomes (960, 540, z).
		UnityEngine.Vector3 o = obj.ViewportToScreenPoint(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ViewportPointToRay(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Camera obj = (UnityEngine.Camera)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Camera");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		// Only x and y of the argument matter. The ray starts on the near plane and points through
		// that viewport spot, and the Ray struct is pushed with PushValue.
		UnityEngine.Ray o = obj.ViewportPointToRay(arg0);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ScreenPointToRay(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Camera obj = (UnityEngine.Camera)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Camera");
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		// Pass the pointer's pixel position to get a ray for picking; z is ignored.
		UnityEngine.Ray o = obj.ScreenPointToRay(arg0);
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Render(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Camera");
		// Renders one frame immediately, into targetTexture when one is set.
		obj.Render();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RenderWithShader(IntPtr L)
	{
		// The count of 3 covers the camera, the replacement Shader in slot 2 and the tag string in
		// slot 3. A call that leaves out the tag fails this check before anything renders.
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.Camera obj = (UnityEngine.Camera)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Camera");
		UnityEngine.Shader arg0 = (UnityEngine.Shader)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Shader));
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		// The tag string selects which replacement subshaders stand in for each material's own
		// shader during this one render.
		obj.RenderWithShader(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddCommandBuffer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.Camera obj = (UnityEngine.Camera)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Camera");
		// Both the CameraEvent and the CommandBuffer are fetched through GetNetObject. The buffer
		// then runs at that event on every render of this camera until it is removed.
		UnityEngine.Rendering.CameraEvent arg0 = (UnityEngine.Rendering.CameraEvent)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Rendering.CameraEvent));
		UnityEngine.Rendering.CommandBuffer arg1 = (UnityEngine.Rendering.CommandBuffer)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Rendering.CommandBuffer));
		obj.AddCommandBuffer(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAllCommandBuffers(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Camera obj = (UnityEngine.Camera)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Camera");
		// Clears the buffers at every CameraEvent, not only at one.
		obj.RemoveAllCommandBuffers();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCommandBuffers(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Camera obj = (UnityEngine.Camera)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Camera");
		UnityEngine.Rendering.CameraEvent arg0 = (UnityEngine.Rendering.CameraEvent)LuaScriptMgr.GetNetObject(L, 2, typeof(UnityEngine.Rendering.CameraEvent));
		// Returns only the buffers attached at the given event, pushed to Lua as one array through
		// PushArray.
		UnityEngine.Rendering.CommandBuffer[] o = obj.GetCommandBuffers(arg0);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Operands that are not a UnityEngine.Object become null through as. The overloaded
		// UnityEngine.Object == also treats a destroyed camera as equal to null.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
