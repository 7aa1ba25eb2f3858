/*
 * Exposes the static methods of LuaUnitUtil to Lua as a library table named LuaUnitUtil. Register
 * pairs each Lua-side name with a static callback in this class and hands the array to
 * LuaScriptMgr.RegisterLib, so Register has to run on a Lua state before scripts can call into
 * that table. Each forwarding callback checks the exact argument count, reads the arguments from
 * Lua stack positions 1 to n, converts them to the C# types LuaUnitUtil expects, calls the static
 * method of the same name and returns 0, so no result goes back to Lua. Every forwarding callback
 * reads position 1 as an int. The callbacks keep no state of their own; the only field is the
 * cached Type that GetClassType pushes.
 */
using LuaInterface;
using System;
public class LuaUnitUtilWrap
{
	/// <summary>
	/// Set once by the static field initializer, so GetClassType pushes the same Type object on
	/// every request instead of evaluating typeof each time.
	/// </summary>
	static Type classType = typeof(LuaUnitUtil);
	/// <summary>
	/// Empty public constructor. None of the shown members create or use an instance, and the
	/// Lua-side New entry never reaches it because it raises an error instead.
	/// </summary>
	public LuaUnitUtilWrap()
	{
	}


	/// <summary>
	/// Builds the name-to-callback table and registers it on the state L. The string in each entry
	/// is the name Lua code calls, and here it matches the C# wrapper name. Renaming a string
	/// changes the API that scripts see. A new wrapper stays unreachable from Lua until it also
	/// gets an entry in this array.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// New maps to a callback that always raises an error, so scripts cannot build a
		// LuaUnitUtil object through this table. GetClassType is the only entry that returns a
		// value.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("OnAnimatorRefreshPlaySpeed", OnAnimatorRefreshPlaySpeed),
			new LuaMethod("OnTurretTurn", OnTurretTurn),
			new LuaMethod("OnBorn", OnBorn),
			new LuaMethod("OnProjectile", OnProjectile),
			new LuaMethod("OnDead", OnDead),
			new LuaMethod("OnLookAt", OnLookAt),
			new LuaMethod("SetBornDelay", SetBornDelay),
			new LuaMethod("OnPlanarShadowOn", OnPlanarShadowOn),
			new LuaMethod("OnFakeShadowOn", OnFakeShadowOn),
			new LuaMethod("OnFakeShadowOff", OnFakeShadowOff),
			new LuaMethod("OnBodyEffectStart", OnBodyEffectStart),
			new LuaMethod("OnBodyEffectStop", OnBodyEffectStop),
			new LuaMethod("FideOutEffectStart", FideOutEffectStart),
			new LuaMethod("FideAwayEffectStart", FideAwayEffectStart),
			new LuaMethod("OnChangeOpaque", OnChangeOpaque),
			new LuaMethod("OnChangeFlicker", OnChangeFlicker),
			new LuaMethod("OnUnitSetSkillTarget", OnUnitSetSkillTarget),
			new LuaMethod("OnUnitSetFlyHeight", OnUnitSetFlyHeight),
			new LuaMethod("OnUnitSetSkillSlowTurnTarget", OnUnitSetSkillSlowTurnTarget),
			new LuaMethod("OnMinTurn", OnMinTurn),
			new LuaMethod("OnAnimatorPause", OnAnimatorPause),
			new LuaMethod("OnAnimatorResume", OnAnimatorResume),
			new LuaMethod("OnSiegeMode", OnSiegeMode),
			new LuaMethod("OnRagdollOn", OnRagdollOn),
			new LuaMethod("OnRagdollOff", OnRagdollOff),
			new LuaMethod("OnAnimatorCommonTrigger", OnAnimatorCommonTrigger),
			new LuaMethod("OnTurretEaseTurn", OnTurretEaseTurn),
			new LuaMethod("OnSimpleStateOp", OnSimpleStateOp),
			new LuaMethod("OnInvisibilityChange", OnInvisibilityChange),
			new LuaMethod("OnChangeInvisibleMat", OnChangeInvisibleMat),
			new LuaMethod("OnInitHpStateWord", OnInitHpStateWord),
			new LuaMethod("OnChangeHealthBarState", OnChangeHealthBarState),
			new LuaMethod("OnCreateHealthBar", OnCreateHealthBar),
			new LuaMethod("OnCreateFlyFont", OnCreateFlyFont),
			new LuaMethod("PreloadHealthBar", PreloadHealthBar),
			new LuaMethod("PreloadFlyFont", PreloadFlyFont),
			new LuaMethod("OnCreateUnitTopTips", OnCreateUnitTopTips),
			new LuaMethod("OnHideUnitTopTips", OnHideUnitTopTips),
			new LuaMethod("OnAttackTarget", OnAttackTarget),
			new LuaMethod("OnSpawnDroneToNumber", OnSpawnDroneToNumber),
			new LuaMethod("OnAttackMultiTarget", OnAttackMultiTarget),
			new LuaMethod("OnAddEfxToAnchor", OnAddEfxToAnchor),
			new LuaMethod("OnBuffAdd", OnBuffAdd),
			new LuaMethod("OnBuffRemove", OnBuffRemove),
			new LuaMethod("OnBuffSetActive", OnBuffSetActive),
			new LuaMethod("OnSetAnimatorLayerWeight", OnSetAnimatorLayerWeight),
			new LuaMethod("OnExplosion", OnExplosion),
			new LuaMethod("OnClearAllAnchorEffectBeforeRecycle", OnClearAllAnchorEffectBeforeRecycle),
			new LuaMethod("SetBGCUMover", SetBGCUMover),
			new LuaMethod("SetFixedTimeTargetMoverInfo", SetFixedTimeTargetMoverInfo),
			new LuaMethod("RefreshUnitEffectLevel", RefreshUnitEffectLevel),
			new LuaMethod("New", _CreateLuaUnitUtil),
			new LuaMethod("GetClassType", GetClassType),
		};

		// L is the raw Lua state pointer that Register received; it is passed on unchanged, and
		// the array becomes the function set of the LuaUnitUtil library on that state.
		LuaScriptMgr.RegisterLib(L, "LuaUnitUtil", regs);
	}

	/// <summary>
	/// MonoPInvokeCallback marks the method as a target that native Lua code calls through a
	/// LuaCSFunction pointer. Ahead-of-time Mono and IL2CPP builds need this for native-to-managed
	/// callbacks, which is why every callback below carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateLuaUnitUtil(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return to this method. The return below
		// exists only to satisfy the int signature.
		LuaDLL.luaL_error(L, "LuaUnitUtil class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type as one Lua value. The returned 1 tells Lua that one result is on
		// the stack.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Shows the shape every forwarder follows: check the count first, then read by position. The
	/// int cast drops the fraction, so a Lua value of 3.7 at position 1 reaches LuaUnitUtil as 3.
	/// The float at position 2 keeps its fraction, though with only single precision.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAnimatorRefreshPlaySpeed(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 2);
		LuaUnitUtil.OnAnimatorRefreshPlaySpeed(arg1, arg2);
		// Returning 0 tells Lua that this call leaves no results; whatever LuaUnitUtil does is not
		// reported back to the script.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnTurretTurn(IntPtr L)
	{
		// Position 2 must hold something that GetVector3 can turn into a Vector3. OnBorn and
		// OnLookAt read the same int-then-Vector3 pair.
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		UnityEngine.Vector3 arg2 = LuaScriptMgr.GetVector3(L, 2);
		LuaUnitUtil.OnTurretTurn(arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBorn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		UnityEngine.Vector3 arg2 = LuaScriptMgr.GetVector3(L, 2);
		LuaUnitUtil.OnBorn(arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnProjectile(IntPtr L)
	{
		// Positions 2 and 3 are fetched with GetUnityObject and cast to GameObject, so they must
		// hold Unity objects that were pushed to Lua. A Vector3 at position 4 and a string at
		// position 5 come next, followed by three floats. The 8 passed to CheckArgsCount must stay
		// equal to the number of reads below.
		LuaScriptMgr.CheckArgsCount(L, 8);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		UnityEngine.GameObject arg2 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		UnityEngine.GameObject arg3 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		UnityEngine.Vector3 arg4 = LuaScriptMgr.GetVector3(L, 4);
		string arg5 = LuaScriptMgr.GetLuaString(L, 5);
		float arg6 = (float)LuaScriptMgr.GetNumber(L, 6);
		float arg7 = (float)LuaScriptMgr.GetNumber(L, 7);
		float arg8 = (float)LuaScriptMgr.GetNumber(L, 8);
		LuaUnitUtil.OnProjectile(arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDead(IntPtr L)
	{
		// Single-argument form. The shadow, animator pause and resume, ragdoll, top-tip hiding and
		// anchor-clearing forwarders all share this shape: one int and nothing else.
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUnitUtil.OnDead(arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnLookAt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		UnityEngine.Vector3 arg2 = LuaScriptMgr.GetVector3(L, 2);
		LuaUnitUtil.OnLookAt(arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBornDelay(IntPtr L)
	{
		// Same int-then-float pair as OnAnimatorRefreshPlaySpeed, OnChangeOpaque and
		// OnUnitSetFlyHeight.
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 2);
		LuaUnitUtil.SetBornDelay(arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPlanarShadowOn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUnitUtil.OnPlanarShadowOn(arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnFakeShadowOn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUnitUtil.OnFakeShadowOn(arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnFakeShadowOff(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUnitUtil.OnFakeShadowOff(arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBodyEffectStart(IntPtr L)
	{
		// The widest call in this class, with ten arguments. Position 6 is read with GetBoolean,
		// and positions 4, 8 and 9 are strings. Position 10 is read with GetNetObject rather than
		// GetUnityObject and cast to CSCUnitEffectCDesc, so it must be a plain .NET object of that
		// type that was pushed from C#, not a Unity object.
		LuaScriptMgr.CheckArgsCount(L, 10);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 2);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 3);
		string arg4 = LuaScriptMgr.GetLuaString(L, 4);
		float arg5 = (float)LuaScriptMgr.GetNumber(L, 5);
		bool arg6 = LuaScriptMgr.GetBoolean(L, 6);
		float arg7 = (float)LuaScriptMgr.GetNumber(L, 7);
		string arg8 = LuaScriptMgr.GetLuaString(L, 8);
		string arg9 = LuaScriptMgr.GetLuaString(L, 9);
		CSCUnitEffectCDesc arg10 = (CSCUnitEffectCDesc)LuaScriptMgr.GetNetObject(L, 10, typeof(CSCUnitEffectCDesc));
		LuaUnitUtil.OnBodyEffectStart(arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBodyEffectStop(IntPtr L)
	{
		// The string sits at position 3 here, while OnBodyEffectStart reads its first string at
		// position 4. Lua callers must follow each wrapper's own order, not a shared one.
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 2);
		string arg3 = LuaScriptMgr.GetLuaString(L, 3);
		LuaUnitUtil.OnBodyEffectStop(arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FideOutEffectStart(IntPtr L)
	{
		// FideOutEffectStart and FideAwayEffectStart read identical argument lists (int, int,
		// float, string, float, float) and differ only in which LuaUnitUtil method they call.
		LuaScriptMgr.CheckArgsCount(L, 6);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 2);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 3);
		string arg4 = LuaScriptMgr.GetLuaString(L, 4);
		float arg5 = (float)LuaScriptMgr.GetNumber(L, 5);
		float arg6 = (float)LuaScriptMgr.GetNumber(L, 6);
		LuaUnitUtil.FideOutEffectStart(arg1, arg2, arg3, arg4, arg5, arg6);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FideAwayEffectStart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 6);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 2);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 3);
		string arg4 = LuaScriptMgr.GetLuaString(L, 4);
		float arg5 = (float)LuaScriptMgr.GetNumber(L, 5);
		float arg6 = (float)LuaScriptMgr.GetNumber(L, 6);
		LuaUnitUtil.FideAwayEffectStart(arg1, arg2, arg3, arg4, arg5, arg6);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnChangeOpaque(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 2);
		LuaUnitUtil.OnChangeOpaque(arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnChangeFlicker(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		// GetBoolean supplies the second argument, so the Lua caller passes a boolean here, not a
		// number.
		bool arg2 = LuaScriptMgr.GetBoolean(L, 2);
		LuaUnitUtil.OnChangeFlicker(arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnUnitSetSkillTarget(IntPtr L)
	{
		// Both positions go through the int cast, so each one is truncated toward zero on its own;
		// for example, -1.5 becomes -1.
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaUnitUtil.OnUnitSetSkillTarget(arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnUnitSetFlyHeight(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 2);
		LuaUnitUtil.OnUnitSetFlyHeight(arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnUnitSetSkillSlowTurnTarget(IntPtr L)
	{
		// Two truncated ints followed by a float. OnSiegeMode, OnChangeHealthBarState and
		// OnSetAnimatorLayerWeight read the same three-value layout.
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 2);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaUnitUtil.OnUnitSetSkillSlowTurnTarget(arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnMinTurn(IntPtr L)
	{
		// A Vector3 at position 2 is followed by two floats at positions 3 and 4, so four stack
		// slots are checked for three kinds of reads.
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		UnityEngine.Vector3 arg2 = LuaScriptMgr.GetVector3(L, 2);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 4);
		LuaUnitUtil.OnMinTurn(arg1, arg2, arg3, arg4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAnimatorPause(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUnitUtil.OnAnimatorPause(arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAnimatorResume(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUnitUtil.OnAnimatorResume(arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnSiegeMode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 2);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaUnitUtil.OnSiegeMode(arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnRagdollOn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUnitUtil.OnRagdollOn(arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnRagdollOff(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUnitUtil.OnRagdollOff(arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAnimatorCommonTrigger(IntPtr L)
	{
		// The string at position 2 is handed over exactly as GetLuaString returns it; no
		// conversion happens in this wrapper.
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg2 = LuaScriptMgr.GetLuaString(L, 2);
		LuaUnitUtil.OnAnimatorCommonTrigger(arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnTurretEaseTurn(IntPtr L)
	{
		// The order here is int, float, Vector3, with the vector last. In OnTurretTurn the vector
		// comes second, so a Lua call modelled on OnTurretTurn would put a vector where this
		// wrapper reads a number.
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.Vector3 arg3 = LuaScriptMgr.GetVector3(L, 3);
		LuaUnitUtil.OnTurretEaseTurn(arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnSimpleStateOp(IntPtr L)
	{
		// All three positions are truncated to int, so fractional Lua values lose their fraction
		// before LuaUnitUtil sees them.
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaUnitUtil.OnSimpleStateOp(arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnInvisibilityChange(IntPtr L)
	{
		// Two ints. OnChangeInvisibleMat, PreloadHealthBar, PreloadFlyFont, OnSpawnDroneToNumber
		// and SetBGCUMover read the same pair.
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaUnitUtil.OnInvisibilityChange(arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnChangeInvisibleMat(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaUnitUtil.OnChangeInvisibleMat(arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnInitHpStateWord(IntPtr L)
	{
		// Takes one int followed by two strings, read from positions 2 and 3 in that order.
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg2 = LuaScriptMgr.GetLuaString(L, 2);
		string arg3 = LuaScriptMgr.GetLuaString(L, 3);
		LuaUnitUtil.OnInitHpStateWord(arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnChangeHealthBarState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 2);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaUnitUtil.OnChangeHealthBarState(arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnCreateHealthBar(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		// The boolean is read from position 2, after the int.
		bool arg2 = LuaScriptMgr.GetBoolean(L, 2);
		LuaUnitUtil.OnCreateHealthBar(arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnCreateFlyFont(IntPtr L)
	{
		// Mixed layout of int, int, bool and string. The boolean is read from position 3, so
		// swapping it with the string in Lua puts each value in the wrong slot.
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool arg3 = LuaScriptMgr.GetBoolean(L, 3);
		string arg4 = LuaScriptMgr.GetLuaString(L, 4);
		LuaUnitUtil.OnCreateFlyFont(arg1, arg2, arg3, arg4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PreloadHealthBar(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaUnitUtil.PreloadHealthBar(arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PreloadFlyFont(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaUnitUtil.PreloadFlyFont(arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnCreateUnitTopTips(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		// An int followed by a string, the same as OnAnimatorCommonTrigger; only the forwarded
		// method differs.
		string arg2 = LuaScriptMgr.GetLuaString(L, 2);
		LuaUnitUtil.OnCreateUnitTopTips(arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnHideUnitTopTips(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUnitUtil.OnHideUnitTopTips(arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAttackTarget(IntPtr L)
	{
		// Eight arguments in the order int, int, three floats, string, int, float. The int at
		// position 7 sits among floats and is truncated, while positions 3 to 5 and 8 keep their
		// fractions.
		LuaScriptMgr.CheckArgsCount(L, 8);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 2);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 4);
		float arg5 = (float)LuaScriptMgr.GetNumber(L, 5);
		string arg6 = LuaScriptMgr.GetLuaString(L, 6);
		int arg7 = (int)LuaScriptMgr.GetNumber(L, 7);
		float arg8 = (float)LuaScriptMgr.GetNumber(L, 8);
		LuaUnitUtil.OnAttackTarget(arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnSpawnDroneToNumber(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaUnitUtil.OnSpawnDroneToNumber(arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAttackMultiTarget(IntPtr L)
	{
		// Matches the OnAttackTarget layout with its second int and one of its three floats left
		// out. The trailing string, int and float therefore move from positions 6 to 8 down to
		// positions 4 to 6.
		LuaScriptMgr.CheckArgsCount(L, 6);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 3);
		string arg4 = LuaScriptMgr.GetLuaString(L, 4);
		int arg5 = (int)LuaScriptMgr.GetNumber(L, 5);
		float arg6 = (float)LuaScriptMgr.GetNumber(L, 6);
		LuaUnitUtil.OnAttackMultiTarget(arg1, arg2, arg3, arg4, arg5, arg6);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAddEfxToAnchor(IntPtr L)
	{
		// Seven arguments. Five positions are truncated to int, position 4 is a float, and a
		// boolean sits at position 6 between two ints.
		LuaScriptMgr.CheckArgsCount(L, 7);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 3);
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 4);
		int arg5 = (int)LuaScriptMgr.GetNumber(L, 5);
		bool arg6 = LuaScriptMgr.GetBoolean(L, 6);
		int arg7 = (int)LuaScriptMgr.GetNumber(L, 7);
		LuaUnitUtil.OnAddEfxToAnchor(arg1, arg2, arg3, arg4, arg5, arg6, arg7);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBuffAdd(IntPtr L)
	{
		// Five ints, then two floats at positions 6 and 7, then a final int at position 8.
		// CheckArgsCount must stay at 8 to match these reads.
		LuaScriptMgr.CheckArgsCount(L, 8);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 4);
		int arg5 = (int)LuaScriptMgr.GetNumber(L, 5);
		float arg6 = (float)LuaScriptMgr.GetNumber(L, 6);
		float arg7 = (float)LuaScriptMgr.GetNumber(L, 7);
		int arg8 = (int)LuaScriptMgr.GetNumber(L, 8);
		LuaUnitUtil.OnBuffAdd(arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBuffRemove(IntPtr L)
	{
		// Four ints, the same number as the first four positions of OnBuffAdd.
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 4);
		LuaUnitUtil.OnBuffRemove(arg1, arg2, arg3, arg4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBuffSetActive(IntPtr L)
	{
		// Two ints followed by a boolean read from position 3.
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool arg3 = LuaScriptMgr.GetBoolean(L, 3);
		LuaUnitUtil.OnBuffSetActive(arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnSetAnimatorLayerWeight(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 2);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 3);
		LuaUnitUtil.OnSetAnimatorLayerWeight(arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnExplosion(IntPtr L)
	{
		// The Vector3 is read from position 3, between a float and two further floats. A call that
		// puts the vector second, as OnTurretTurn does, would not match this order.
		LuaScriptMgr.CheckArgsCount(L, 5);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.Vector3 arg3 = LuaScriptMgr.GetVector3(L, 3);
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 4);
		float arg5 = (float)LuaScriptMgr.GetNumber(L, 5);
		LuaUnitUtil.OnExplosion(arg1, arg2, arg3, arg4, arg5);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnClearAllAnchorEffectBeforeRecycle(IntPtr L)
	{
		// Takes only the int at position 1, like the other single-argument forwarders.
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaUnitUtil.OnClearAllAnchorEffectBeforeRecycle(arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBGCUMover(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaUnitUtil.SetBGCUMover(arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetFixedTimeTargetMoverInfo(IntPtr L)
	{
		// One int followed by four floats at positions 2 to 5, forwarded in the same order.
		LuaScriptMgr.CheckArgsCount(L, 5);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg4 = (float)LuaScriptMgr.GetNumber(L, 4);
		float arg5 = (float)LuaScriptMgr.GetNumber(L, 5);
		LuaUnitUtil.SetFixedTimeTargetMoverInfo(arg1, arg2, arg3, arg4, arg5);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RefreshUnitEffectLevel(IntPtr L)
	{
		// Eight positions, all cast to int, so every fractional Lua value is truncated before the
		// call. For example, 2.5 at position 8 arrives as 2.
		LuaScriptMgr.CheckArgsCount(L, 8);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 4);
		int arg5 = (int)LuaScriptMgr.GetNumber(L, 5);
		int arg6 = (int)LuaScriptMgr.GetNumber(L, 6);
		int arg7 = (int)LuaScriptMgr.GetNumber(L, 7);
		int arg8 = (int)LuaScriptMgr.GetNumber(L, 8);
		// Arguments go to LuaUnitUtil in stack order 1 to 8 with no reordering, so the Lua call
		// order must match the C# parameter order.
		LuaUnitUtil.RefreshUnitEffectLevel(arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
		return 0;
	}
}
