/*
 * Exposes LuaUtil's static fields and helpers to Lua as native callbacks. Each callback reads its
 * arguments from the Lua stack by position, starting at slot 1, and converts them to engine or
 * .NET types. It then calls the matching LuaUtil member, pushes any result, and returns how many
 * values it pushed, which is how many results the script receives. The s_ getters and setters read
 * and write LuaUtil's static fields directly, so scripts and C# code share one copy of that state.
 * Most methods run an argument-count check before reading any slot.
 */
using System;
using LuaInterface;

public partial class LuaUtilWrap
{
	/// <summary>
	/// Every callback is static and carries this attribute because the Lua runtime calls it through
	/// a native function pointer, and ahead-of-time compiled Mono needs such methods marked with
	/// the delegate type they are called as.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLuaUtil(IntPtr L)
	{
		// The number of values on this call's stack is the argument count. The constructor accepts
		// only zero arguments, so LuaUtil.New() creates an object, while LuaUtil.New(1) takes the
		// error branch.
		int count = LuaDLL.lua_gettop_32(L);

		if (count == 0)
		{
			LuaUtil obj = new LuaUtil();
			// The new instance is pushed as the single result, which is why the branch returns 1.
			LuaScriptMgr.PushObject(L, obj);

			return 1;
		}
		else
		{
			// Wrong arity is reported to the script as a Lua error with this message; nothing is
			// created or pushed.
			LuaDLL.luaL_error(L, "invalid arguments to method: LuaUtil.New");
		}

		// Only the error path reaches here, and it reports zero results.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Takes no arguments and reads none; the one value pushed is classType.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_s_isRecordingGuide(IntPtr L)
	{
		// Field getters do no argument check and read the static at the moment of access, so two
		// reads can differ if C# code changes the field between them.
		LuaScriptMgr.Push(L, LuaUtil.s_isRecordingGuide);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_s_guideList(IntPtr L)
	{
		// PushObject hands the script the list object stored in LuaUtil.s_guideList, because the
		// list is a general .NET object rather than a value type that Push converts.
		LuaScriptMgr.PushObject(L, LuaUtil.s_guideList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_s_bUseTouchAnxis(IntPtr L)
	{
		LuaScriptMgr.Push(L, LuaUtil.s_bUseTouchAnxis);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_s_anxis(IntPtr L)
	{
		// s_anxis is a Vector2, and its setter reads a Vector2, so scripts read and write it as a
		// two-component vector.
		LuaScriptMgr.Push(L, LuaUtil.s_anxis);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_s_raceID(IntPtr L)
	{
		LuaScriptMgr.Push(L, LuaUtil.s_raceID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_s_isRecordingGuide(IntPtr L)
	{
		// Setters read slot 3 because a field assignment arrives with the target and the key in
		// slots 1 and 2, and the assigned value after them.
		LuaUtil.s_isRecordingGuide = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_s_guideList(IntPtr L)
	{
		// Replaces the whole list reference with the value in slot 3. GetNetObject is given the
		// expected list type, and the result is cast to List<LuaUtil.GuideInfoOne>.
		LuaUtil.s_guideList = (System.Collections.Generic.List<LuaUtil.GuideInfoOne>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<LuaUtil.GuideInfoOne>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_s_bUseTouchAnxis(IntPtr L)
	{
		LuaUtil.s_bUseTouchAnxis = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_s_anxis(IntPtr L)
	{
		// Same slot-3 rule as the other setters, but the value is read as a Vector2.
		LuaUtil.s_anxis = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjGetPosition(IntPtr L)
	{
		// Exactly one argument is expected; slot 1 is read as a GameObject. The position comes
		// back as one Vector3 value, unlike GObjSetPosition, which takes three numbers.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		UnityEngine.Vector3 o = LuaUtil.GObjGetPosition(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGseConf(IntPtr L)
	{
		// Takes zero arguments; the GSE.GameInitConfig.GseConf result is pushed as an object
		// reference.
		LuaScriptMgr.CheckArgsCount(L, 0);
		WELLANO.GameInitConfig.GseConf o = LuaUtil.GetGseConf();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetOrderForMeshUIEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		// The order number arrives as a Lua number and is cast to int, which truncates toward
		// zero: 2.9 becomes 2 and -1.5 becomes -1.
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaUtil.SetOrderForMeshUIEffect(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGameChannel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// The channel string is returned as a single Lua string result.
		string o = LuaUtil.GetGameChannel();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRectTransformWorldCenter(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.RectTransform));
		// Returns one Vector3, computed by LuaUtil from the RectTransform in slot 1.
		UnityEngine.Vector3 o = LuaUtil.GetRectTransformWorldCenter(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NeedUseCSharpUpgradeLogic(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Returns a single boolean, so scripts can branch on it directly.
		bool o = LuaUtil.NeedUseCSharpUpgradeLogic();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartRecordGuide(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Returns 0 because StartRecordGuide yields nothing. EndRecordGuide below pushes one bool
		// instead.
		LuaUtil.StartRecordGuide();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EndRecordGuide(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = LuaUtil.EndRecordGuide();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAndroidSDKVersion(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// The SDK version is pushed as one integer result.
		int o = LuaUtil.GetAndroidSDKVersion();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetActiveObjInLoopScrollRectBySpriteName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		string arg2 = LuaScriptMgr.GetLuaString(L, 3);
		// The three strings come from slots 2, 3 and 4 in that order and are passed positionally.
		// A script that swaps them swaps them in the search, and the Transform found is pushed as
		// one value.
		string arg3 = LuaScriptMgr.GetLuaString(L, 4);
		UnityEngine.Transform o = LuaUtil.GetActiveObjInLoopScrollRectBySpriteName(arg0, arg1, arg2, arg3);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddGuide(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		// Slot 2 is read as a Vector3 and passed with the object to LuaUtil.AddGuide; nothing is
		// returned to the script.
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 2);
		LuaUtil.AddGuide(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGameObjectPathInUIRoot(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		// The path string produced by LuaUtil is the single result.
		string o = LuaUtil.GetGameObjectPathInUIRoot(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBehaviacExportFilePathInClient(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		string o = LuaUtil.GetBehaviacExportFilePathInClient();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBehaviacIdMask(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The mask is cast from double to int, so fractions are dropped (3.7 becomes 3). Values
		// outside the int range give an unspecified result under C#'s unchecked conversion.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUtil.SetBehaviacIdMask(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GMSetCameraConfig(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		// Five numbers from slots 1 to 5 are narrowed from double to float and passed positionally
		// to GMSetCameraConfig, so their order in the script fixes which setting each one feeds.
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 5);
		LuaUtil.GMSetCameraConfig(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjGetX(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		// Unlike GObjGetPosition, only the X component is returned, as a plain number.
		float o = LuaUtil.GObjGetX(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNetWorkReachAbility(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// The reachability value is pushed as an int, not as an enum or string.
		int o = LuaUtil.GetNetWorkReachAbility();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GSMarkLayoutForRebuild(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.RectTransform));
		// Takes one RectTransform and returns nothing to the script.
		LuaUtil.GSMarkLayoutForRebuild(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBonePath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		// The bone path is returned as one string.
		string o = LuaUtil.GetBonePath(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SwitchShowModelWeapon(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		// The weapon selector is truncated to int the same way as other numeric arguments: 1.9
		// becomes 1.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaUtil.SwitchShowModelWeapon(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjSetAnchoredPosition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.RectTransform));
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		// Two numbers from slots 2 and 3 are narrowed to float and passed as separate components,
		// not as a vector.
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaUtil.GObjSetAnchoredPosition(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjSetPosition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		// Position is passed as three separate floats from slots 2 to 4.
		LuaUtil.GObjSetPosition(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjOffsetGlobalPosition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		// Same argument shape as GObjSetPosition: an object followed by three floats in slots 2 to
		// 4.
		LuaUtil.GObjOffsetGlobalPosition(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjGetRotation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		// The rotation is pushed as a Quaternion, which GObjSetRotation below can take back
		// unchanged.
		UnityEngine.Quaternion o = LuaUtil.GObjGetRotation(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjGetEulerAngles(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		// Returns the angles as one Vector3; GObjSetEulerAngles takes them as three numbers
		// instead.
		UnityEngine.Vector3 o = LuaUtil.GObjGetEulerAngles(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjGetEulerWorldAngles(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		// Same shape as GObjGetEulerAngles: one GameObject in, one Vector3 out.
		UnityEngine.Vector3 o = LuaUtil.GObjGetEulerWorldAngles(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjGetRotationControllerSpeed(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		// The speed comes back as a Vector3, but its setter below takes three separate numbers.
		UnityEngine.Vector3 o = LuaUtil.GObjGetRotationControllerSpeed(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}


	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjSetRotationControllerSpeed(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		// The three speed components from slots 2 to 4 are narrowed to float before the call.
		LuaUtil.GObjSetRotationControllerSpeed(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjSmokePlumeSetEmit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		// Slot 2 is read as a boolean and passed as the emit flag.
		bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
		LuaUtil.GObjSmokePlumeSetEmit(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjSmokePlumeSetLifeTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		// The lifetime is narrowed from double to float; GObjSmokePlumeGetLifeTime reads it back
		// as a number.
		LuaUtil.GObjSmokePlumeSetLifeTime(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjSmokePlumeGetLifeTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		// Returns the lifetime as a single number.
		float o = LuaUtil.GObjSmokePlumeGetLifeTime(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjSetRotation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		// Slot 2 must hold a quaternion, for example one returned by GObjGetRotation.
		UnityEngine.Quaternion arg1 = LuaScriptMgr.GetQuaternion(L, 2);
		LuaUtil.GObjSetRotation(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjSetEulerAngles(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		// Angles are passed as three floats from slots 2 to 4.
		LuaUtil.GObjSetEulerAngles(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjGetParent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		// The parent is pushed as a GameObject.
		UnityEngine.GameObject o = LuaUtil.GObjGetParent(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjSetParent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		// Both slots are read as GameObjects: slot 1 is the child and slot 2 the parent, in that
		// order.
		LuaUtil.GObjSetParent(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjSetScale(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		// Scale is passed as three separate floats, mirroring the three values GObjGetScale
		// returns.
		LuaUtil.GObjSetScale(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjGetScale(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		float arg1;
		float arg2;
		float arg3;
		// LuaUtil fills the three out parameters, which are pushed in x, y, z order. Returning 3
		// lets a script write local x, y, z = GObjGetScale(obj).
		LuaUtil.GObjGetScale(arg0, out arg1, out arg2, out arg3);
		LuaScriptMgr.Push(L, arg1);
		LuaScriptMgr.Push(L, arg2);
		LuaScriptMgr.Push(L, arg3);
		return 3;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjGetSubObjByName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		// The name in slot 2 is passed to LuaUtil's search, and the GameObject found is pushed as
		// one value.
		UnityEngine.GameObject o = LuaUtil.GObjGetSubObjByName(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjSendMessage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		// Only a method name is passed, so no message argument reaches LuaUtil.GObjSendMessage.
		LuaUtil.GObjSendMessage(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjBoardcastMessage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		// Takes the same object and name arguments as GObjSendMessage.
		LuaUtil.GObjBoardcastMessage(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjClearEfx(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		// Takes one GameObject and returns nothing.
		LuaUtil.GObjClearEfx(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjSetEmission(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		// Slot 2 is read as a Color and passed as the emission value.
		UnityEngine.Color arg1 = LuaScriptMgr.GetColor(L, 2);
		LuaUtil.GObjSetEmission(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PrefabReset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		// Takes a single GameObject and returns nothing.
		LuaUtil.PrefabReset(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ScaleParticleByParent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		// Takes no scale factor; only the object is passed.
		LuaUtil.ScaleParticleByParent(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ParticleSetSimulationSpeed(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Slot 1 must hold a ParticleSystem component, not a GameObject as ParticleScale below
		// expects.
		UnityEngine.ParticleSystem arg0 = (UnityEngine.ParticleSystem)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.ParticleSystem));
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		LuaUtil.ParticleSetSimulationSpeed(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ParticleScale(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		// The scale factor is narrowed to float before the call.
		LuaUtil.ParticleScale(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetComponentsInChildren(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		UnityEngine.Component[] o = LuaUtil.GetComponentsInChildren();
		// Takes zero arguments; the Component array is pushed with PushArray as one value.
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeGObjMeshColor(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		// Slot 2 is read as a Color and passed with the object.
		UnityEngine.Color arg1 = LuaScriptMgr.GetColor(L, 2);
		LuaUtil.ChangeGObjMeshColor(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRectLeftBottom(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.RectTransform));
		// The four corner getters share one shape: one RectTransform in, one Vector3 out.
		UnityEngine.Vector3 o = LuaUtil.GetRectLeftBottom(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRectLeftTop(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.RectTransform));
		UnityEngine.Vector3 o = LuaUtil.GetRectLeftTop(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRectRightTop(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.RectTransform));
		UnityEngine.Vector3 o = LuaUtil.GetRectRightTop(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRectRightBottom(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.RectTransform));
		UnityEngine.Vector3 o = LuaUtil.GetRectRightBottom(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetScenePointRaycastPointInTerrian(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Slot 1 holds a Vector2 screen point; the terrain hit comes back as one Vector3.
		UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2(L, 1);
		UnityEngine.Vector3 o = LuaUtil.GetScenePointRaycastPointInTerrian(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
