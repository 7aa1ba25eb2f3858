/*
 * Exposes the static members of LuaUIUtil to Lua scripts as a library table named "LuaUIUtil".
 * Register hands Lua-side names, C# callbacks and two property accessors to
 * LuaScriptMgr.RegisterLib. When Lua calls one of those names, the matching callback reads the
 * arguments from the Lua stack by position and converts them to Unity or .NET types. It then calls
 * the LuaUIUtil method of the same name, pushes any result back onto the stack, and returns the
 * number of values it pushed. The wrapper itself keeps no state besides the cached class type.
 */
using System;
using LuaInterface;

/// <summary>
/// Each callback receives only the Lua state pointer. Its int return value tells Lua how many
/// results are on the stack: 1 for value-returning calls and 0 for void ones.
/// </summary>
public class LuaUIUtilWrap
{
	/// <summary>
	/// Must run once per Lua state before any script uses LuaUIUtil; until it runs, none of the
	/// names below exist on the Lua side.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// The strings are the names Lua scripts call, and they are matched by text alone. Renaming
		// a string breaks scripts that use the old name even though the C# still compiles, and
		// renaming a C# method leaves the Lua name unchanged. "New" is routed to the constructor
		// wrapper rather than to a method called New.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GObjRectGetWidth", GObjRectGetWidth),
			new LuaMethod("GObjRectGetHeight", GObjRectGetHeight),
			new LuaMethod("TransformRectGetWidth", TransformRectGetWidth),
			new LuaMethod("TransformRectGetHeight", TransformRectGetHeight),
			new LuaMethod("AddDropdownItem", AddDropdownItem),
			new LuaMethod("IsPointInPanel", IsPointInPanel),
			new LuaMethod("RegToggleValueChangeCallBack", RegToggleValueChangeCallBack),
			new LuaMethod("IsSupportedResolution", IsSupportedResolution),
			new LuaMethod("SetSupportedResolutionToDropDownOption", SetSupportedResolutionToDropDownOption),
			new LuaMethod("AddSpecifyResolution", AddSpecifyResolution),
			new LuaMethod("SetSupportLanguageToDropOption", SetSupportLanguageToDropOption),
			new LuaMethod("CaptureBlurUIBegin", CaptureBlurUIBegin),
			new LuaMethod("CaptureBlurUIIsDone", CaptureBlurUIIsDone),
			new LuaMethod("HasChinese", HasChinese),
			new LuaMethod("GetKeyDown", GetKeyDown),
			new LuaMethod("GetKeyUp", GetKeyUp),
			new LuaMethod("GetKey", GetKey),
			new LuaMethod("GetDoubleClick", GetDoubleClick),
			new LuaMethod("SetUIPosFromWorldObj", SetUIPosFromWorldObj),
			new LuaMethod("GetUIScreenPosFromObj", GetUIScreenPosFromObj),
			new LuaMethod("SetTransScale",SetTransScale),
			new LuaMethod("GetLinearInterpVecForCurResolution",GetLinearInterpVecForCurResolution),
			new LuaMethod("GetLinearInterpWithPCMobile",GetLinearInterpWithPCMobile),
			new LuaMethod("GetClickPointRateBetweenUI",GetClickPointRateBetweenUI),
			new LuaMethod("AddPolygonImageComp",AddPolygonImageComp),
			new LuaMethod("PlayUIEffect",PlayUIEffect),
			new LuaMethod("ActvieUIEffect",ActvieUIEffect),
			new LuaMethod("IsActiveEffect",IsActiveEffect),
			new LuaMethod("ScaleUIEffect",ScaleUIEffect),
			new LuaMethod("ScaleUIEffectRoot",ScaleUIEffectRoot),
			new LuaMethod("SortUIEffect",SortUIEffect),
			new LuaMethod("HideAllUIEfx",HideAllUIEfx),
			new LuaMethod("RemovePlayingEfx",RemovePlayingEfx),
			new LuaMethod("ResetParticleSizeWhenScalingHierarchy",ResetParticleSizeWhenScalingHierarchy),
			new LuaMethod("SetTextAlgin",SetTextAlgin),
			new LuaMethod("SetShorterStrByWith",SetShorterStrByWith),
			new LuaMethod("CalculateLengthOfText",CalculateLengthOfText),
			new LuaMethod("EnableOverModelCamera",EnableOverModelCamera),
			new LuaMethod("OpenTouchScreenKeyboard", OpenTouchScreenKeyboard),
			new LuaMethod("New", _CreateLuaUIUtil),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each field pairs a getter and a setter, so Lua reads and assignments of these names
		// reach the static booleans on LuaUIUtil.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("mIsActiveUnitHarmTips", get_mIsActiveUnitHarmTips, set_mIsActiveUnitHarmTips),
			new LuaField("mIsActiveUnitHealthBar", get_mIsActiveUnitHealthBar, set_mIsActiveUnitHealthBar),
		};

		// Registers the methods and fields under the global name "LuaUIUtil", with typeof(object)
		// given as the base type.
		LuaScriptMgr.RegisterLib(L, "LuaUIUtil", typeof(LuaUIUtil), regs, fields, typeof(object));
	}

	/// <summary>
	/// Marks the static method as callable from native code, which ahead-of-time compiled platforms
	/// need before a managed method can be passed to the Lua C library as a callback.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLuaUIUtil(IntPtr L)
	{
		// Lua passes a variable number of arguments, so the stack top gives the count actually
		// supplied by the caller.
		int count = LuaDLL.lua_gettop_32(L);

		// Only the zero-argument form is accepted. For example, LuaUIUtil.New() pushes one new
		// instance as userdata, while New(1) falls through to the error.
		if (count == 0)
		{
			LuaUIUtil obj = new LuaUIUtil();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		// luaL_error raises a Lua error and does not return normally; the return 0 exists only
		// because C# requires every path to return a value.
		LuaDLL.luaL_error(L, "invalid arguments to method: LuaUIUtil.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type from classType rather than calling typeof on each call.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mIsActiveUnitHarmTips(IntPtr L)
	{
		// The field is static, so no instance is read from the stack; any object Lua passes along
		// is ignored.
		LuaScriptMgr.Push(L, LuaUIUtil.mIsActiveUnitHarmTips);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mIsActiveUnitHealthBar(IntPtr L)
	{
		LuaScriptMgr.Push(L, LuaUIUtil.mIsActiveUnitHealthBar);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mIsActiveUnitHarmTips(IntPtr L)
	{
		// The assigned value is read from index 3 because a field assignment places the target
		// object and the field name at indices 1 and 2.
		LuaUIUtil.mIsActiveUnitHarmTips = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mIsActiveUnitHealthBar(IntPtr L)
	{
		LuaUIUtil.mIsActiveUnitHealthBar = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjRectGetWidth(IntPtr L)
	{
		// The count is checked before any argument is read, because each argument is fetched by a
		// fixed stack position.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetUnityObject returns a general object that is cast to the expected component type; the
		// position passed (1 here) must match the parameter order Lua scripts use.
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		float o = LuaUIUtil.GObjRectGetWidth(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjRectGetHeight(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		float o = LuaUIUtil.GObjRectGetHeight(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TransformRectGetWidth(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		float o = LuaUIUtil.TransformRectGetWidth(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TransformRectGetHeight(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		float o = LuaUIUtil.TransformRectGetHeight(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddDropdownItem(IntPtr L)
	{
		// Takes the dropdown, a label string and a flag, in that stack order. It returns nothing
		// to Lua, hence the return value of 0.
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.UI.Dropdown arg0 = (UnityEngine.UI.Dropdown)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.UI.Dropdown));
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		bool arg2 = LuaScriptMgr.GetBoolean(L, 3);
		LuaUIUtil.AddDropdownItem(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsPointInPanel(IntPtr L)
	{
		int count = LuaDLL.lua_gettop_32(L);

		// Two overloads share one Lua name and are chosen by argument count. With 2 arguments the
		// call is (camera, rectTransform); with 4 it is (camera, Vector3, Vector2, Vector2). Any
		// other count raises an error.
		if (count == 2)
		{
			UnityEngine.Camera arg0 = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Camera));
			UnityEngine.RectTransform arg1 = (UnityEngine.RectTransform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.RectTransform));
			bool o = LuaUIUtil.IsPointInPanel(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 4)
		{
			// The Vector3 and Vector2 arguments are read as Lua-side vector values by the typed
			// getters, not as Unity objects.
			UnityEngine.Camera arg0 = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Camera));
			UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 2);
			UnityEngine.Vector2 arg2 = LuaScriptMgr.GetVector2(L, 3);
			UnityEngine.Vector2 arg3 = LuaScriptMgr.GetVector2(L, 4);
			bool o = LuaUIUtil.IsPointInPanel(arg0, arg1, arg2, arg3);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		// Reached for counts such as 0, 1 or 3, which neither overload accepts.
		LuaDLL.luaL_error(L, "invalid arguments to method: LuaUIUtil.IsPointInPanel");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegToggleValueChangeCallBack(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaUIUtil.RegToggleValueChangeCallBack();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsSupportedResolution(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Resolution is a struct rather than a UnityEngine.Object, so it is fetched as a general
		// .NET object and unboxed by the cast.
		UnityEngine.Resolution arg0 = (UnityEngine.Resolution)LuaScriptMgr.GetNetObject(L, 1, typeof(UnityEngine.Resolution));
		bool o = LuaUIUtil.IsSupportedResolution(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSupportedResolutionToDropDownOption(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.Dropdown arg0 = (UnityEngine.UI.Dropdown)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.UI.Dropdown));
		UnityEngine.Resolution[] o = LuaUIUtil.SetSupportedResolutionToDropDownOption(arg0);
		// The Resolution array is pushed whole, so Lua receives the same list that the dropdown
		// options were built from and can pass it back into AddSpecifyResolution.
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddSpecifyResolution(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		UnityEngine.UI.Dropdown arg0 = (UnityEngine.UI.Dropdown)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.UI.Dropdown));
		// The array read at position 2 is expected to be a Resolution array held by Lua, such as
		// the one returned by SetSupportedResolutionToDropDownOption.
		UnityEngine.Resolution[] arg1 = LuaScriptMgr.GetArrayObject<UnityEngine.Resolution>(L, 2);
		// Lua numbers arrive as doubles and the cast truncates toward zero, so 1280.9 becomes 1280
		// and -0.5 becomes 0.
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 5);
		UnityEngine.Resolution[] o = LuaUIUtil.AddSpecifyResolution(arg0, arg1, arg2, arg3, arg4);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSupportLanguageToDropOption(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.UI.Dropdown arg0 = (UnityEngine.UI.Dropdown)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.UI.Dropdown));
		LuaUIUtil.SetSupportLanguageToDropOption(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CaptureBlurUIBegin(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Takes no arguments and pushes nothing. Its completion is queried separately through
		// CaptureBlurUIIsDone, which returns a boolean.
		LuaUIUtil.CaptureBlurUIBegin();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CaptureBlurUIIsDone(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = LuaUIUtil.CaptureBlurUIIsDone();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasChinese(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		bool o = LuaUIUtil.HasChinese(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetKeyDown(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The key argument is a Lua number truncated to uint, so 32.0 and 32.7 both become 32. The
		// same conversion is used by GetKeyUp and GetKey.
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 1);
		bool o = LuaUIUtil.GetKeyDown(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetKeyUp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 1);
		bool o = LuaUIUtil.GetKeyUp(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetKey(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		uint arg0 = (uint)LuaScriptMgr.GetNumber(L, 1);
		bool o = LuaUIUtil.GetKey(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDoubleClick(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = LuaUIUtil.GetDoubleClick();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUIPosFromWorldObj(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		UnityEngine.Camera arg0 = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Camera));
		UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		UnityEngine.Transform arg2 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		// The double from Lua is narrowed to float, so it loses precision beyond about seven
		// significant digits.
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		LuaUIUtil.SetUIPosFromWorldObj(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUIScreenPosFromObj(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Camera arg0 = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Camera));
		UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		UnityEngine.Vector3 o = LuaUIUtil.GetUIScreenPosFromObj(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTransScale(IntPtr L)
	{
		// Takes a Transform and a single float and pushes nothing.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		LuaUIUtil.SetTransScale(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLinearInterpVecForCurResolution(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 2);
		// Both Vector3 arguments are passed in stack order, and the resulting Vector3 is pushed
		// back as one value.
		UnityEngine.Vector3 o = LuaUIUtil.GetLinearInterpVecForCurResolution(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLinearInterpWithPCMobile(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 1);
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 2);
		UnityEngine.Vector3 arg2 = LuaScriptMgr.GetVector3(L, 3);
		UnityEngine.Vector3 arg3 = LuaScriptMgr.GetVector3(L, 4);
		UnityEngine.Vector3 o = LuaUIUtil.GetLinearInterpWithPCMobile(arg0, arg1, arg2, arg3);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClickPointRateBetweenUI(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		UnityEngine.Camera arg0 = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Camera));
		UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		UnityEngine.Transform arg2 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		// The fourth argument is a boolean flag. The float result of GetClickPointRateBetweenUI is
		// returned to Lua as a number.
		bool arg3 = LuaScriptMgr.GetBoolean(L, 4);
		float o = LuaUIUtil.GetClickPointRateBetweenUI(arg0, arg1, arg2, arg3);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddPolygonImageComp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		LuaUIUtil.AddPolygonImageComp(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayUIEffect(IntPtr L)
	{
		// Takes exactly eight arguments. The eighth is the completion callback, and the other
		// seven are read by type in fixed positions.
		LuaScriptMgr.CheckArgsCount(L, 8);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		UnityEngine.Vector3 arg2 = LuaScriptMgr.GetVector3(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		bool arg4 = LuaScriptMgr.GetBoolean(L, 5);
		int arg5 = (int)LuaScriptMgr.GetNumber(L, 6);
		bool arg6 = LuaScriptMgr.GetBoolean(L, 7);
		// Starts as null and is assigned in exactly one of the two branches below.
		FuncCallBack arg7 = null;
		// The type of the eighth argument decides how the callback is built, because a plain Lua
		// function and a .NET delegate object need different handling.
		LuaTypes funcType8 = LuaDLL.lua_type_32(L, 8);

		if (funcType8 != LuaTypes.LUA_TFUNCTION)
		{
			// A value that is not a Lua function is read as a .NET object and cast to
			// FuncCallBack. This path fits a delegate that already exists on the C# side.
			arg7 = (FuncCallBack)LuaScriptMgr.GetNetObject(L, 8, typeof(FuncCallBack));
		}
		else
		{
			// The Lua function is wrapped into a FuncCallBack closure. The closure captures func,
			// which keeps the function referenced for as long as the delegate lives.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 8);
			arg7 = () =>
			{
				// When invoked, the delegate does not run the Lua function directly; it hands func
				// to LuaDelegateColletor.AddLuaFunc, which decides when it runs.
				LuaDelegateColletor.AddLuaFunc(func);
			};
		}

		// The callback is passed together with the other seven arguments in the same order in
		// which they were read from the stack.
		LuaUIUtil.PlayUIEffect(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ActvieUIEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
		string arg2 = LuaScriptMgr.GetLuaString(L, 3);
		LuaUIUtil.ActvieUIEffect(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsActiveEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		// Takes a Transform and a name string, in that order, and returns the boolean result of
		// IsActiveEffect.
		bool o = LuaUIUtil.IsActiveEffect(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ScaleUIEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		bool arg3 = LuaScriptMgr.GetBoolean(L, 4);
		LuaUIUtil.ScaleUIEffect(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ScaleUIEffectRoot(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaUIUtil.ScaleUIEffectRoot(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SortUIEffect(IntPtr L)
	{
		// The three trailing integers are truncated from Lua numbers the same way as in the other
		// wrappers, for example 3.9 becomes 3.
		LuaScriptMgr.CheckArgsCount(L, 5);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 5);
		LuaUIUtil.SortUIEffect(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HideAllUIEfx(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		LuaUIUtil.HideAllUIEfx(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemovePlayingEfx(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		LuaUIUtil.RemovePlayingEfx(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetParticleSizeWhenScalingHierarchy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaUIUtil.ResetParticleSizeWhenScalingHierarchy(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTextAlgin(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.UI.Text arg0 = (UnityEngine.UI.Text)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.UI.Text));
		// The alignment is passed as a plain int truncated from a Lua number, not as a TextAnchor
		// value.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaUIUtil.SetTextAlgin(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetShorterStrByWith(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		// The argument order here is Text, string, int, while CalculateLengthOfText below takes
		// the string first and the Text second.
		UnityEngine.UI.Text arg0 = (UnityEngine.UI.Text)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.UI.Text));
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaUIUtil.SetShorterStrByWith(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CalculateLengthOfText(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The string comes first and the Text component second, the reverse of
		// SetShorterStrByWith; swapping them in Lua makes the Text lookup at position 2 read the
		// wrong value.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.UI.Text arg1 = (UnityEngine.UI.Text)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.UI.Text));
		// The computed length is returned to Lua as a number.
		int o = LuaUIUtil.CalculateLengthOfText(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnableOverModelCamera(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Takes a boolean at position 1 and a string at position 2.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		LuaUIUtil.EnableOverModelCamera(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenTouchScreenKeyboard(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		// Both string arguments are passed straight to OpenTouchScreenKeyboard in stack order.
		UnityEngine.TouchScreenKeyboard o = LuaUIUtil.OpenTouchScreenKeyboard(arg0, arg1);
		// The keyboard is a reference object rather than a value type, so it is pushed as userdata
		// that Lua can keep and query later.
		LuaScriptMgr.PushObject(L, o);
		return 1;
    }

    /// <summary>
    /// Cached once when the wrapper class is first used and pushed by GetClassType.
    /// </summary>
    static System.Type classType = typeof(LuaUIUtil);
}
