/*
 * Exposes the static methods of LuaObjectUtil to Lua as a library table named "LuaObjectUtil".
 * Register pairs each Lua-visible name with a callback of this class and hands the list to
 * LuaScriptMgr.RegisterLib, so a later Lua call lands in the matching callback. Each callback
 * checks that exactly the expected number of arguments was passed, reads them by 1-based stack
 * position and converts Lua numbers by casting to int, float or double. It then forwards them to
 * LuaObjectUtil and pushes any result back. No state is shared between calls apart from the cached
 * class type.
 */
using System;
using LuaInterface;

public class LuaObjectUtilWrap
{
	/// <summary>
	/// Set once when the class is initialised and pushed unchanged by GetClassType, so Lua receives
	/// the Type of LuaObjectUtil, not the Type of this wrapper.
	/// </summary>
	static Type classType = typeof(LuaObjectUtil);

	/// <summary>
	/// Must run against a live Lua state before any script calls these functions, because the
	/// library table does not exist until then. A new binding needs two things: a callback below
	/// and an entry in this array. A callback with no entry can never be reached from Lua.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each string is the name Lua scripts call. It matches the C# method name except "New",
		// which is routed to _CreateLuaObjectUtil. The order of entries has no effect on
		// behaviour.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("RegisterFFI", RegisterFFI),
			new LuaMethod("GetEnableAllUnitSelect", GetEnableAllUnitSelect),
			new LuaMethod("GObjSwitchWeapon", GObjSwitchWeapon),
			new LuaMethod("EnableAllUnitSelect", EnableAllUnitSelect),
			new LuaMethod("GObjInitAsUnit", GObjInitAsUnit),
			new LuaMethod("GObjInitAsBullet", GObjInitAsBullet),
			new LuaMethod("GObjInitAsEfx", GObjInitAsEfx),
			new LuaMethod("GObjSetPosition", GObjSetPosition),
			new LuaMethod("GObjSetPositionAddTerrainHeight", GObjSetPositionAddTerrainHeight),
			new LuaMethod("GObjOffsetGlobalPosition", GObjOffsetGlobalPosition),
			new LuaMethod("GObjGetRotation", GObjGetRotation),
			new LuaMethod("GObjSetRotation", GObjSetRotation),
			new LuaMethod("GObjSetRotationRaw", GObjSetRotationRaw),
			new LuaMethod("GObjSetEulerAngles", GObjSetEulerAngles),
			new LuaMethod("GObjSetScale", GObjSetScale),
			new LuaMethod("GObjSetParent", GObjSetParent),
			new LuaMethod("PrefabReset", PrefabReset),
			new LuaMethod("GObjEfxPlay", GObjEfxPlay),
			new LuaMethod("GobjEfxSetSnipeBulletController", GobjEfxSetSnipeBulletController),
			new LuaMethod("GObjEfxPosFixSetTarget", GObjEfxPosFixSetTarget),
			new LuaMethod("GObjSetSimpleLineCtrl", GObjSetSimpleLineCtrl),
			new LuaMethod("GObjSetSimpleLineCtrlEnable", GObjSetSimpleLineCtrlEnable),
			new LuaMethod("AnimationPlay", AnimationPlay),
			new LuaMethod("AnimationStop", AnimationStop),
			new LuaMethod("AnimationPause", AnimationPause),
			new LuaMethod("AnimationResume", AnimationResume),
			new LuaMethod("AnimationGetLength", AnimationGetLength),
			new LuaMethod("AnimationIsLoop", AnimationIsLoop),
			new LuaMethod("AnimationSetLoop", AnimationSetLoop),
			new LuaMethod("AnimationHasAnim", AnimationHasAnim),
			new LuaMethod("AnimStateCtrlTrigger", AnimStateCtrlTrigger),
			new LuaMethod("AnimStateCommTrigger", AnimStateCommTrigger),
			new LuaMethod("AnimStateSetParamInt", AnimStateSetParamInt),
			new LuaMethod("AnimStateSetParamFloat", AnimStateSetParamFloat),
			new LuaMethod("AnimStateSetParamBool", AnimStateSetParamBool),
			new LuaMethod("AnimStateCtrlOnSimpleState", AnimStateCtrlOnSimpleState),
			new LuaMethod("AnimStateCtrlTriggerASTAttack", AnimStateCtrlTriggerASTAttack),
			new LuaMethod("SetAnimationSpeed", SetAnimationSpeed),
			new LuaMethod("RandomOffsetPlayAnimation", RandomOffsetPlayAnimation),
			new LuaMethod("SetColorForGameObject", SetColorForGameObject),
			new LuaMethod("InvisiblityRendererInit", InvisiblityRendererInit),
			new LuaMethod("SetRotate2DSmooth", SetRotate2DSmooth),
			new LuaMethod("SetHeroSkillCastable", SetHeroSkillCastable),
			new LuaMethod("SetEffectStart", SetEffectStart),
			new LuaMethod("SetUnitStandbyEffect", SetUnitStandbyEffect),
			new LuaMethod("ReleaseSimpSkillMgr", ReleaseSimpSkillMgr),
			new LuaMethod("StartSimpSkill", StartSimpSkill),
			new LuaMethod("BreakSimpSkill", BreakSimpSkill),
			new LuaMethod("ClearEfx", ClearEfx),
			new LuaMethod("StartDeathDisplay", StartDeathDisplay),
			new LuaMethod("SetAsFowRederer", SetAsFowRederer),
			new LuaMethod("SetCameraPoition", SetCameraPoition),
			new LuaMethod("SetAsFowRevealer", SetAsFowRevealer),
			new LuaMethod("SetScaleInfo", SetScaleInfo),
			new LuaMethod("SetScaleOfID", SetScaleOfID),
			new LuaMethod("SetColorOfID", SetColorOfID),
			new LuaMethod("SetSpeColorOfID", SetSpeColorOfID),
			new LuaMethod("GetHeroCompnentCache", GetHeroCompnentCache),
			new LuaMethod("SetUnitVisible", SetUnitVisible),
			new LuaMethod("SimpleSetAnimatorTrigger", SimpleSetAnimatorTrigger),
			new LuaMethod("SetObjTransparent", SetObjTransparent),
			new LuaMethod("TransformReset", TransformReset),
			new LuaMethod("IsMouseClickAtColliderObj", IsMouseClickAtColliderObj),
			new LuaMethod("GObjMovementRotate", GObjMovementRotate),
			new LuaMethod("New", _CreateLuaObjectUtil),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Empty, so the library exposes functions only; no properties or fields of LuaObjectUtil
		// can be read or written from Lua.
		LuaField[] fields = new LuaField[]
		{
		};

		// typeof(object) is passed as the base type of the registered library, after the function
		// and field lists built above.
		LuaScriptMgr.RegisterLib(L, "LuaObjectUtil", typeof(LuaObjectUtil), regs, fields, typeof(object));
	}

	/// <summary>
	/// The attribute lets a static method be handed to native Lua as a LuaCSFunction under
	/// ahead-of-time compilation, where a managed delegate cannot otherwise be marshalled; every
	/// callback in this class carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLuaObjectUtil(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return normally. A call to LuaObjectUtil.New
		// from Lua therefore always fails with this message, and the return below is not reached.
		LuaDLL.luaL_error(L, "LuaObjectUtil class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// One value, the Type object, is pushed; returning 1 tells Lua to take exactly that value
		// as the call's result.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterFFI(IntPtr L)
	{
		// The count check comes before any other work, so a zero-argument function still rejects a
		// call that passes extra values.
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaObjectUtil.RegisterFFI();
		return 0;
	}

	/// <summary>
	/// A callback's return value is the number of values it pushed: 1 here for the bool, and 0 for
	/// the wrappers that push nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEnableAllUnitSelect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = LuaObjectUtil.GetEnableAllUnitSelect();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjSwitchWeapon(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The (int) cast truncates toward zero, so a Lua value of 2.9 arrives as 2 and -2.9 as -2.
		// Every int argument in this class goes through the same cast.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaObjectUtil.GObjSwitchWeapon(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnableAllUnitSelect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaObjectUtil.EnableAllUnitSelect();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjInitAsUnit(IntPtr L)
	{
		// Four integers are read from positions 1 to 4 and forwarded in the same order. All four
		// are plain numbers, so swapping two of them on the Lua side is not detected here.
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
		LuaObjectUtil.GObjInitAsUnit(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjInitAsBullet(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaObjectUtil.GObjInitAsBullet(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjInitAsEfx(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaObjectUtil.GObjInitAsEfx(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjSetPosition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		// The three coordinates are narrowed to float, which keeps about seven significant digits.
		// Very large or finely divided values lose precision before they reach LuaObjectUtil.
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		LuaObjectUtil.GObjSetPosition(arg0, arg1, arg2, arg3);
		return 0;
	}

	/// <summary>
	/// Same layout as GObjSetPosition, an int at position 1 and three floats after it. The callback
	/// itself does no terrain work and only forwards the values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjSetPositionAddTerrainHeight(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		LuaObjectUtil.GObjSetPositionAddTerrainHeight(arg0, arg1, arg2, arg3);
		return 0;
	}

	/// <summary>
	/// Again one int followed by three floats, each narrowed from the Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjOffsetGlobalPosition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		LuaObjectUtil.GObjOffsetGlobalPosition(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjGetRotation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		// The Quaternion from LuaObjectUtil is pushed as a single Lua value, so the caller
		// receives one result, not four separate numbers.
		UnityEngine.Quaternion o = LuaObjectUtil.GObjGetRotation(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjSetRotation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		// GetQuaternion converts the Lua-side rotation at position 2 into a
		// UnityEngine.Quaternion. GObjSetRotationRaw below takes the components as separate
		// numbers instead.
		UnityEngine.Quaternion arg1 = LuaScriptMgr.GetQuaternion(L, 2);
		LuaObjectUtil.GObjSetRotation(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjSetRotationRaw(IntPtr L)
	{
		// Five arguments: the int at position 1, then four floats at positions 2 to 5, forwarded
		// in that order.
		LuaScriptMgr.CheckArgsCount(L, 5);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 5);
		LuaObjectUtil.GObjSetRotationRaw(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

	/// <summary>
	/// Three floats follow the int, one per angle, each narrowed from the Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjSetEulerAngles(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		LuaObjectUtil.GObjSetEulerAngles(arg0, arg1, arg2, arg3);
		return 0;
	}

	/// <summary>
	/// Same int-plus-three-floats layout as the position setters above.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjSetScale(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		LuaObjectUtil.GObjSetScale(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjSetParent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		// Position 2 is fetched as a GameObject and cast. Casting a null reference yields null, so
		// if GetUnityObject returns null, LuaObjectUtil receives null.
		UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		LuaObjectUtil.GObjSetParent(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// One int argument and no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PrefabReset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaObjectUtil.PrefabReset(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjEfxPlay(IntPtr L)
	{
		// The widest call in this class: all eleven arguments, of four types, must be present in
		// the order read below.
		LuaScriptMgr.CheckArgsCount(L, 11);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		// Position 2 is read as a string with GetLuaString.
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
		// Positions 5 to 8 are read as double, not narrowed to float, to match the double
		// parameters of LuaObjectUtil.GObjEfxPlay.
		double arg4 = (double)LuaScriptMgr.GetNumber(L, 5);
		double arg5 = (double)LuaScriptMgr.GetNumber(L, 6);
		double arg6 = (double)LuaScriptMgr.GetNumber(L, 7);
		double arg7 = (double)LuaScriptMgr.GetNumber(L, 8);
		int arg8 = (int)LuaScriptMgr.GetNumber(L, 9);
		int arg9 = (int)LuaScriptMgr.GetNumber(L, 10);
		// Position 11 is read as a Lua boolean, not a number.
		bool arg10 = LuaScriptMgr.GetBoolean(L, 11);
		// The int from GObjEfxPlay is pushed back, so this callback both takes many inputs and
		// returns one value.
		int o = LuaObjectUtil.GObjEfxPlay(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GobjEfxSetSnipeBulletController(IntPtr L)
	{
		// Two ints followed by four doubles. GObjSetSimpleLineCtrl uses the same pattern of double
		// reads.
		LuaScriptMgr.CheckArgsCount(L, 6);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		double arg2 = (double)LuaScriptMgr.GetNumber(L, 3);
		double arg3 = (double)LuaScriptMgr.GetNumber(L, 4);
		double arg4 = (double)LuaScriptMgr.GetNumber(L, 5);
		double arg5 = (double)LuaScriptMgr.GetNumber(L, 6);
		LuaObjectUtil.GobjEfxSetSnipeBulletController(arg0, arg1, arg2, arg3, arg4, arg5);
		return 0;
	}

	/// <summary>
	/// Two int arguments and no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjEfxPosFixSetTarget(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaObjectUtil.GObjEfxPosFixSetTarget(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjSetSimpleLineCtrl(IntPtr L)
	{
		// Nine arguments: two ints, then seven doubles at positions 3 to 9.
		LuaScriptMgr.CheckArgsCount(L, 9);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		double arg2 = (double)LuaScriptMgr.GetNumber(L, 3);
		double arg3 = (double)LuaScriptMgr.GetNumber(L, 4);
		double arg4 = (double)LuaScriptMgr.GetNumber(L, 5);
		double arg5 = (double)LuaScriptMgr.GetNumber(L, 6);
		double arg6 = (double)LuaScriptMgr.GetNumber(L, 7);
		double arg7 = (double)LuaScriptMgr.GetNumber(L, 8);
		double arg8 = (double)LuaScriptMgr.GetNumber(L, 9);
		LuaObjectUtil.GObjSetSimpleLineCtrl(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjSetSimpleLineCtrlEnable(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		// Position 2 is read as a Lua boolean and passed straight through.
		bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
		LuaObjectUtil.GObjSetSimpleLineCtrlEnable(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AnimationPlay(IntPtr L)
	{
		// Int, string and three floats, read in that order from positions 1 to 5.
		LuaScriptMgr.CheckArgsCount(L, 5);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 5);
		LuaObjectUtil.AnimationPlay(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

	/// <summary>
	/// An int plus a string at position 2; AnimationPause and AnimationResume below take only the
	/// int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AnimationStop(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		LuaObjectUtil.AnimationStop(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AnimationPause(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaObjectUtil.AnimationPause(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AnimationResume(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaObjectUtil.AnimationResume(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AnimationGetLength(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		// The float from LuaObjectUtil is pushed as a Lua number and counted as one result.
		float o = LuaObjectUtil.AnimationGetLength(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Same inputs as AnimationGetLength, but a bool comes back instead of a float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AnimationIsLoop(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		bool o = LuaObjectUtil.AnimationIsLoop(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AnimationSetLoop(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		// Position 3 must be a boolean, not a number.
		bool arg2 = LuaScriptMgr.GetBoolean(L, 3);
		LuaObjectUtil.AnimationSetLoop(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AnimationHasAnim(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		bool o = LuaObjectUtil.AnimationHasAnim(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Unlike AnimStateCommTrigger, which takes a string at position 2, this callback reads an int
	/// there and a float at position 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AnimStateCtrlTrigger(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaObjectUtil.AnimStateCtrlTrigger(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AnimStateCommTrigger(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		LuaObjectUtil.AnimStateCommTrigger(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AnimStateSetParamInt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		// The third argument differs across these three setters: int here, float in
		// AnimStateSetParamFloat and bool in AnimStateSetParamBool. The string at position 2 is
		// read the same way in each.
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaObjectUtil.AnimStateSetParamInt(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AnimStateSetParamFloat(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaObjectUtil.AnimStateSetParamFloat(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AnimStateSetParamBool(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		bool arg2 = LuaScriptMgr.GetBoolean(L, 3);
		LuaObjectUtil.AnimStateSetParamBool(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AnimStateCtrlOnSimpleState(IntPtr L)
	{
		// Three integers, each truncated like the other int arguments, so any fractional part sent
		// from Lua is dropped before the call.
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaObjectUtil.AnimStateCtrlOnSimpleState(arg0, arg1, arg2);
		return 0;
	}

	/// <summary>
	/// An int and a string, with no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AnimStateCtrlTriggerASTAttack(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		LuaObjectUtil.AnimStateCtrlTriggerASTAttack(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAnimationSpeed(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		// The speed is narrowed to float first, and the bool returned by LuaObjectUtil is pushed
		// back so Lua can see the outcome.
		bool o = LuaObjectUtil.SetAnimationSpeed(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// An int and a string, with no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RandomOffsetPlayAnimation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		LuaObjectUtil.RandomOffsetPlayAnimation(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetColorForGameObject(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		// GetColor reads the Lua-side color at position 2 into a UnityEngine.Color; the int at
		// position 3 is read after it.
		UnityEngine.Color arg1 = LuaScriptMgr.GetColor(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaObjectUtil.SetColorForGameObject(arg0, arg1, arg2);
		return 0;
	}

	/// <summary>
	/// One int argument and no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InvisiblityRendererInit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaObjectUtil.InvisiblityRendererInit(arg0);
		return 0;
	}

	/// <summary>
	/// An int and one float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRotate2DSmooth(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		LuaObjectUtil.SetRotate2DSmooth(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Two ints, with no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetHeroSkillCastable(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaObjectUtil.SetHeroSkillCastable(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEffectStart(IntPtr L)
	{
		// Ten arguments of five types, read strictly by position.
		LuaScriptMgr.CheckArgsCount(L, 10);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		// GetVector3 reads position 4 as a Lua-side vector into a UnityEngine.Vector3; positions 2
		// and 6 are strings.
		UnityEngine.Vector3 arg3 = LuaScriptMgr.GetVector3(L, 4);
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 5);
		string arg5 = LuaScriptMgr.GetLuaString(L, 6);
		float arg6 = (float)LuaScriptMgr.GetNumber(L, 7);
		float arg7 = (float)LuaScriptMgr.GetNumber(L, 8);
		int arg8 = (int)LuaScriptMgr.GetNumber(L, 9);
		int arg9 = (int)LuaScriptMgr.GetNumber(L, 10);
		LuaObjectUtil.SetEffectStart(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9);
		return 0;
	}

	/// <summary>
	/// Int, two strings and an int, in that order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUnitStandbyEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		string arg2 = LuaScriptMgr.GetLuaString(L, 3);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
		LuaObjectUtil.SetUnitStandbyEffect(arg0, arg1, arg2, arg3);
		return 0;
	}

	/// <summary>
	/// No arguments and no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReleaseSimpSkillMgr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaObjectUtil.ReleaseSimpSkillMgr();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartSimpSkill(IntPtr L)
	{
		// Seven arguments: five ints, then two floats at positions 6 and 7.
		LuaScriptMgr.CheckArgsCount(L, 7);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 5);
		float arg5 = (float)LuaScriptMgr.GetNumber(L, 6);
		float arg6 = (float)LuaScriptMgr.GetNumber(L, 7);
		LuaObjectUtil.StartSimpSkill(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
		return 0;
	}

	/// <summary>
	/// Two ints, with no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BreakSimpSkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaObjectUtil.BreakSimpSkill(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// One int argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearEfx(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaObjectUtil.ClearEfx(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartDeathDisplay(IntPtr L)
	{
		// Nine arguments: six ints, a float at position 7, then two more ints.
		LuaScriptMgr.CheckArgsCount(L, 9);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 5);
		int arg5 = (int)LuaScriptMgr.GetNumber(L, 6);
		float arg6 = (float)LuaScriptMgr.GetNumber(L, 7);
		int arg7 = (int)LuaScriptMgr.GetNumber(L, 8);
		int arg8 = (int)LuaScriptMgr.GetNumber(L, 9);
		LuaObjectUtil.StartDeathDisplay(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
		return 0;
	}

	/// <summary>
	/// One int argument and no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAsFowRederer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaObjectUtil.SetAsFowRederer(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCameraPoition(IntPtr L)
	{
		// All three values are read as double. Unlike most callbacks here, there is no int at
		// position 1.
		LuaScriptMgr.CheckArgsCount(L, 3);
		double arg0 = (double)LuaScriptMgr.GetNumber(L, 1);
		double arg1 = (double)LuaScriptMgr.GetNumber(L, 2);
		double arg2 = (double)LuaScriptMgr.GetNumber(L, 3);
		LuaObjectUtil.SetCameraPoition(arg0, arg1, arg2);
		return 0;
	}

	/// <summary>
	/// An int, then two doubles.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAsFowRevealer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		double arg1 = (double)LuaScriptMgr.GetNumber(L, 2);
		double arg2 = (double)LuaScriptMgr.GetNumber(L, 3);
		LuaObjectUtil.SetAsFowRevealer(arg0, arg1, arg2);
		return 0;
	}

	/// <summary>
	/// Two ints and two floats.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetScaleInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		LuaObjectUtil.SetScaleInfo(arg0, arg1, arg2, arg3);
		return 0;
	}

	/// <summary>
	/// Two ints and a float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetScaleOfID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaObjectUtil.SetScaleOfID(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetColorOfID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The Color sits at position 3, between the two ints and a trailing float.
		UnityEngine.Color arg2 = LuaScriptMgr.GetColor(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		LuaObjectUtil.SetColorOfID(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSpeColorOfID(IntPtr L)
	{
		// Five arguments: two ints, a float, a Color at position 4 and a boolean.
		LuaScriptMgr.CheckArgsCount(L, 5);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		UnityEngine.Color arg3 = LuaScriptMgr.GetColor(L, 4);
		bool arg4 = LuaScriptMgr.GetBoolean(L, 5);
		LuaObjectUtil.SetSpeColorOfID(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHeroCompnentCache(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Takes no inputs; the BGCUCompCache returned by LuaObjectUtil is pushed as the one
		// result.
		BGCUCompCache o = LuaObjectUtil.GetHeroCompnentCache();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// An int and a boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUnitVisible(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
		LuaObjectUtil.SetUnitVisible(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SimpleSetAnimatorTrigger(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The GameObject-first callbacks read position 1 with GetUnityObject instead of as a
		// number, so Lua passes the object itself.
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		LuaObjectUtil.SimpleSetAnimatorTrigger(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// A GameObject and a float narrowed from the Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetObjTransparent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		LuaObjectUtil.SetObjTransparent(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TransformReset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Position 1 is requested as a Transform rather than a GameObject.
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		LuaObjectUtil.TransformReset(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsMouseClickAtColliderObj(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		// Takes a single GameObject and pushes back the bool from LuaObjectUtil as one result.
		bool o = LuaObjectUtil.IsMouseClickAtColliderObj(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjMovementRotate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Two ints, then a Lua boolean at position 3.
		bool arg2 = LuaScriptMgr.GetBoolean(L, 3);
		LuaObjectUtil.GObjMovementRotate(arg0, arg1, arg2);
		return 0;
	}
}
