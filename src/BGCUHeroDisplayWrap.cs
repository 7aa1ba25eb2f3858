/// <summary>
/// Exposes BGCUHeroDisplay to Lua. Register builds one table of method bindings and one of field
/// bindings, then hands both to LuaScriptMgr.RegisterLib under the Lua name BGCUHeroDisplay, along
/// with typeof(BGCUCompElement). Every binding is a static callback that reads its inputs from the
/// Lua stack by slot index, with the instance in slot 1. It calls into the object, pushes any
/// result and returns how many values it pushed. Field accessors share one guard that raises a Lua
/// error when slot 1 holds no instance, while instance methods fetch self through GetNetObjectSelf.
/// </summary>
public class BGCUHeroDisplayWrap{
    /// <summary>
    /// Register this type
    /// </summary>
	public static void Register(System.IntPtr L)
	{
		// Maps Lua-visible names to the static callbacks below; "New" is bound to
		// _CreateBGCUHeroDisplay, so Lua scripts build instances with BGCUHeroDisplay.New(cache).
		LuaMethod[] methods = new LuaMethod[]{
		new LuaMethod("SetCompCache", SetCompCache),
		new LuaMethod("OnDestroy", OnDestroy),
		new LuaMethod("OnEnable", OnEnable),
		new LuaMethod("OnDisable", OnDisable),
		new LuaMethod("OnUpdate", OnUpdate),
		new LuaMethod("New", _CreateBGCUHeroDisplay),
		new LuaMethod("GetClassType", GetClassType),
	};

		// Each entry pairs a getter with a setter; SkinMeshs is given a null setter, so Lua can
		// read it but has no binding to assign it.
		LuaField[] fields = new LuaField[]{
		new LuaField("mSkinMeshs", get_mSkinMeshs, set_mSkinMeshs),
		new LuaField("canCastHeroSkill", get_canCastHeroSkill, set_canCastHeroSkill),
		new LuaField("specColor", get_specColor, set_specColor),
		new LuaField("SkinMeshs", get_SkinMeshs, null),
	};

		// Must run before any Lua script refers to BGCUHeroDisplay, since the name is only bound
		// by this call.
		LuaScriptMgr.RegisterLib(L, "BGCUHeroDisplay", typeof(BGCUHeroDisplay), methods, fields, typeof(BGCUCompElement));
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateBGCUHeroDisplay(System.IntPtr L)
	{
		// lua_gettop gives the number of arguments on the stack, and only exactly one is accepted:
		// New(cache) gives 1 and builds an object, while New() or New(a, b) falls to the error
		// branch.
		int count = LuaInterface.LuaDLL.lua_gettop_32(L);

		if (count == 1)
		{
			// The single argument is read as a Unity object of type BGCUCompCache and passed
			// straight to the constructor.
			BGCUCompCache cache = (BGCUCompCache)LuaScriptMgr.GetUnityObject(L, 1, typeof(BGCUCompCache));
			BGCUHeroDisplay display = new BGCUHeroDisplay(cache);
			// Returning 1 tells Lua that the pushed object is the call's single result.
			LuaScriptMgr.PushObject(L, display);
			return 1;
		}
		else
		{
			// Raises a Lua error naming the method; the trailing return 0 reports no results.
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: BGCUHeroDisplay.New");
		}

		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		// Pushes the shared classType field, so every call hands back the same System.Type.
		LuaScriptMgr.Push(L,classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_mSkinMeshs(System.IntPtr L)
	{
		// Slot 1 holds the object the field is read from.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUHeroDisplay display=(BGCUHeroDisplay)obj;

		if(display==null)
		{
			// The Lua type of slot 1 picks the message: a table gets "unknown member name", and
			// anything else, such as nil, gets "attempt to index ... on a nil value".
			LuaInterface.LuaTypes luaType=LuaInterface.LuaDLL.lua_type_32(L, 1);

			if(luaType==LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name mSkinMeshs");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index mSkinMeshs on a nil value");
			}
		}

		// Pushes the field's current value; returning 1 makes it the single result of the field
		// read.
		LuaScriptMgr.Push(L, display.mSkinMeshs);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_canCastHeroSkill(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUHeroDisplay display=(BGCUHeroDisplay)obj;

		if(display==null)
		{
			LuaInterface.LuaTypes luaType=LuaInterface.LuaDLL.lua_type_32(L, 1);

			if(luaType==LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name canCastHeroSkill");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index canCastHeroSkill on a nil value");
			}
		}

		// Same guard as the other accessors, then pushes the bool.
		LuaScriptMgr.Push(L, display.canCastHeroSkill);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_specColor(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUHeroDisplay display=(BGCUHeroDisplay)obj;

		if(display==null)
		{
			LuaInterface.LuaTypes luaType=LuaInterface.LuaDLL.lua_type_32(L, 1);

			if(luaType==LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name specColor");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index specColor on a nil value");
			}
		}

		// Same guard, then pushes the color value.
		LuaScriptMgr.Push(L, display.specColor);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_SkinMeshs(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUHeroDisplay display=(BGCUHeroDisplay)obj;

		if(display==null)
		{
			LuaInterface.LuaTypes luaType=LuaInterface.LuaDLL.lua_type_32(L, 1);

			if(luaType==LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name SkinMeshs");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index SkinMeshs on a nil value");
			}
		}

		// Reads the SkinMeshs member.
		LuaScriptMgr.Push(L, display.SkinMeshs);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_mSkinMeshs(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUHeroDisplay display=(BGCUHeroDisplay)obj;

		if(display==null)
		{
			LuaInterface.LuaTypes luaType=LuaInterface.LuaDLL.lua_type_32(L, 1);

			if(luaType==LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name mSkinMeshs");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index mSkinMeshs on a nil value");
			}
		}

		// Setters read the new value from slot 3 and never read slot 2; here the value must
		// convert to a UnityEngine.Renderer.
		display.mSkinMeshs = (UnityEngine.Renderer)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Renderer));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_canCastHeroSkill(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUHeroDisplay display=(BGCUHeroDisplay)obj;

		if(display==null)
		{
			LuaInterface.LuaTypes luaType=LuaInterface.LuaDLL.lua_type_32(L, 1);

			if(luaType==LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name canCastHeroSkill");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index canCastHeroSkill on a nil value");
			}
		}

		// Slot 3 is converted with GetBoolean before assignment.
		display.canCastHeroSkill = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_specColor(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		BGCUHeroDisplay display=(BGCUHeroDisplay)obj;

		if(display==null)
		{
			LuaInterface.LuaTypes luaType=LuaInterface.LuaDLL.lua_type_32(L, 1);

			if(luaType==LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name specColor");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index specColor on a nil value");
			}
		}

		// Slot 3 is converted with GetColor before assignment.
		display.specColor = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetCompCache(System.IntPtr L)
	{
		// Exactly two stack values are required, self and the cache, and the count is checked
		// before either is read.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetNetObjectSelf fetches the instance from slot 1, and the type name is passed for its
		// checks and messages.
		BGCUHeroDisplay display = (BGCUHeroDisplay)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUHeroDisplay");
		BGCUCompCache cache = (BGCUCompCache)LuaScriptMgr.GetUnityObject(L, 2, typeof(BGCUCompCache));
		display.SetCompCache(cache);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnDestroy(System.IntPtr L)
	{
		// Lifecycle bindings take only self, forward the call and return 0 because nothing is
		// pushed back.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUHeroDisplay display = (BGCUHeroDisplay)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUHeroDisplay");
		display.OnDestroy();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnEnable(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUHeroDisplay display = (BGCUHeroDisplay)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUHeroDisplay");
		display.OnEnable();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnDisable(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUHeroDisplay display = (BGCUHeroDisplay)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUHeroDisplay");
		display.OnDisable();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnUpdate(System.IntPtr L)
	{
		// Like the other lifecycle bindings, a call with any extra argument fails the count check.
		LuaScriptMgr.CheckArgsCount(L, 1);
		BGCUHeroDisplay display = (BGCUHeroDisplay)LuaScriptMgr.GetNetObjectSelf(L, 1, "BGCUHeroDisplay");
		display.OnUpdate();
		return 0;
	}

	/// <summary>
	/// Shared by GetClassType.
	/// </summary>
	static System.Type classType = typeof(BGCUHeroDisplay);
}
