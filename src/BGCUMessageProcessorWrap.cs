/// <summary>
/// Exposes BGCUMessageProcessor's camera-control methods to Lua under that name, with
/// GSEMonoBehaviour as the parent type and no fields. Each camera binding first checks that the
/// stack holds exactly self plus that method's parameters. It then fetches self from slot 1 as a
/// Unity object, converts the slots in order to C# types and forwards them. Numbers arrive as
/// doubles through GetNumber and are cast to int or float. New always raises an error, and __eq
/// compares by Unity object equality.
/// </summary>
public class BGCUMessageProcessorWrap{
    /// <summary>
    /// Register this type
    /// </summary>
	public static void Register(System.IntPtr L)
	{
		// Eight camera methods, plus New, GetClassType and the __eq metamethod for Lua's ==
		// operator.
		LuaMethod[] methods = new LuaMethod[]{
		new LuaMethod("OnCameraConfig", OnCameraConfig),
		new LuaMethod("OnCameraRefresh", OnCameraRefresh),
		new LuaMethod("OnEnableCameraZoom", OnEnableCameraZoom),
		new LuaMethod("OnCameraShake", OnCameraShake),
		new LuaMethod("OnCameraMove", OnCameraMove),
		new LuaMethod("OnCameraProperty", OnCameraProperty),
		new LuaMethod("OnFreeCamera", OnFreeCamera),
		new LuaMethod("OnAccelerateCamera", OnAccelerateCamera),
		new LuaMethod("New", _CreateBGCUMessageProcessor),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

		// The field table is empty, so this class has no Lua-visible properties.
		LuaField[] fields = new LuaField[]{
	};

		LuaScriptMgr.RegisterLib(L, "BGCUMessageProcessor", typeof(BGCUMessageProcessor), methods, fields, typeof(GSEMonoBehaviour));
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateBGCUMessageProcessor(System.IntPtr L)
	{
		// Always raises, so Lua cannot construct a BGCUMessageProcessor.
		LuaInterface.LuaDLL.luaL_error(L, "BGCUMessageProcessor class does not have a constructor function");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L,classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnCameraConfig(System.IntPtr L)
	{
		// 8 means self plus seven parameters; a wrong count fails here, before any slot is
		// converted.
		LuaScriptMgr.CheckArgsCount(L, 8);
		BGCUMessageProcessor processor = (BGCUMessageProcessor)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUMessageProcessor");
		// The int cast truncates toward zero: a Lua value of 2.9 becomes 2, and -2.9 becomes -2.
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.Vector3 arg3 = LuaScriptMgr.GetVector3(L, 3);
		UnityEngine.Vector3 arg4 = LuaScriptMgr.GetVector3(L, 4);
		// The float casts narrow doubles, so digits beyond float precision are lost.
		float arg5 = (float)LuaScriptMgr.GetNumber(L, 5);
		float arg6 = (float)LuaScriptMgr.GetNumber(L, 6);
		float arg7 = (float)LuaScriptMgr.GetNumber(L, 7);
		int arg8 = (int)LuaScriptMgr.GetNumber(L, 8);
		processor.OnCameraConfig(arg2, arg3, arg4, arg5, arg6, arg7, arg8);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnCameraRefresh(System.IntPtr L)
	{
		// 3 means self, an int and a Vector3.
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGCUMessageProcessor processor = (BGCUMessageProcessor)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUMessageProcessor");
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.Vector3 arg3 = LuaScriptMgr.GetVector3(L, 3);
		processor.OnCameraRefresh(arg2, arg3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnEnableCameraZoom(System.IntPtr L)
	{
		// 3 means self, a float and a bool.
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGCUMessageProcessor processor = (BGCUMessageProcessor)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUMessageProcessor");
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 2);
		bool arg3 = LuaScriptMgr.GetBoolean(L, 3);
		processor.OnEnableCameraZoom(arg2, arg3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnCameraShake(System.IntPtr L)
	{
		// 3 means self and two floats.
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGCUMessageProcessor processor = (BGCUMessageProcessor)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUMessageProcessor");
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 3);
		processor.OnCameraShake(arg2, arg3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnCameraMove(System.IntPtr L)
	{
		// 5 means self, then a Vector3, a float, a Quaternion and a bool, in that slot order.
		LuaScriptMgr.CheckArgsCount(L, 5);
		BGCUMessageProcessor processor = (BGCUMessageProcessor)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUMessageProcessor");
		UnityEngine.Vector3 arg2 = LuaScriptMgr.GetVector3(L, 2);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 3);
		UnityEngine.Quaternion arg4 = LuaScriptMgr.GetQuaternion(L, 4);
		bool arg5 = LuaScriptMgr.GetBoolean(L, 5);
		processor.OnCameraMove(arg2, arg3, arg4, arg5);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnCameraProperty(System.IntPtr L)
	{
		// 5 means self and four floats, passed in slot order.
		LuaScriptMgr.CheckArgsCount(L, 5);
		BGCUMessageProcessor processor = (BGCUMessageProcessor)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUMessageProcessor");
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 4);
		float arg5 = (float)LuaScriptMgr.GetNumber(L, 5);
		processor.OnCameraProperty(arg2, arg3, arg4, arg5);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnFreeCamera(System.IntPtr L)
	{
		// Both int arguments are truncated as in OnCameraConfig, so 1.5 and 2.5 arrive as 1 and 2.
		LuaScriptMgr.CheckArgsCount(L, 3);
		BGCUMessageProcessor processor = (BGCUMessageProcessor)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUMessageProcessor");
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 3);
		processor.OnFreeCamera(arg2, arg3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnAccelerateCamera(System.IntPtr L)
	{
		// The longest signature: self, one int and eight floats make 10. Slot n becomes argn, so
		// Lua callers must keep this exact order.
		LuaScriptMgr.CheckArgsCount(L, 10);
		BGCUMessageProcessor processor = (BGCUMessageProcessor)LuaScriptMgr.GetUnityObjectSelf(L, 1, "BGCUMessageProcessor");
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 2);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 4);
		float arg5 = (float)LuaScriptMgr.GetNumber(L, 5);
		float arg6 = (float)LuaScriptMgr.GetNumber(L, 6);
		float arg7 = (float)LuaScriptMgr.GetNumber(L, 7);
		float arg8 = (float)LuaScriptMgr.GetNumber(L, 8);
		float arg9 = (float)LuaScriptMgr.GetNumber(L, 9);
		float arg10 = (float)LuaScriptMgr.GetNumber(L, 10);
		processor.OnAccelerateCamera(arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Same comparison as BGCUInputNavigatorWrap.Lua_Eq: non-Unity values become null, and
		// Unity's == treats destroyed objects as null.
		UnityEngine.Object left = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object right = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool equal = (left == right);
		LuaScriptMgr.Push(L, equal);
		return 1;
	}

	/// <summary>
	/// Shared by GetClassType.
	/// </summary>
	static System.Type classType = typeof(BGCUMessageProcessor);
}
