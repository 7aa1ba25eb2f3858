/*
 * Exposes LuaUtil's static helpers to Lua scripts as Lua C functions, covering audio events,
 * bullet creation, object pools and caches, FOW, materials, language settings and application
 * control. Each wrapper has the same shape. It checks the exact argument count, reads arguments
 * from the Lua stack by 1-based position, converts them to the CLR types LuaUtil expects, calls
 * the matching LuaUtil method and pushes any result back. The returned integer is the number of
 * values left for Lua: 0 for void helpers and 1 when a result was pushed. No fields are declared
 * here, so the wrappers share no state and can be called in any order.
 */
using System;
using UnityEngine;
	using LuaInterface;

public partial class LuaUtilWrap
{
	/// <summary>
	/// The MonoPInvokeCallback attribute marks this static method as a target for a LuaCSFunction
	/// delegate called from native Lua code. Ahead-of-time compiled builds need it to produce a
	/// native entry point, and every wrapper below carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUnitResMask(IntPtr L)
	{
		// The count is checked before any read so that the positional reads below line up with
		// what the script passed.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Lua numbers arrive as double, and the cast truncates toward zero, so a mask passed as
		// 5.9 becomes 5 and -1.5 becomes -1.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
		LuaUtil.SetUnitResMask(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateRecycleSetting(IntPtr L)
	{
		// Positions 1 to 4 map to the four LuaUtil parameters in order, so a Lua caller must pass
		// them in exactly this sequence.
		LuaScriptMgr.CheckArgsCount(L, 4);
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
		// Narrowing from double to Single rounds to the nearest float, so a value such as 0.1
		// reaches LuaUtil as about 0.100000001.
		System.Single arg1 = (System.Single)LuaScriptMgr.GetNumber(L, 2);
		System.Single arg2 = (System.Single)LuaScriptMgr.GetNumber(L, 3);
		System.Boolean arg3 = LuaScriptMgr.GetBoolean(L, 4);
		LuaUtil.UpdateRecycleSetting(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowFOW(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 1);
		LuaUtil.ShowFOW(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HideFpsLable(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 1);
		LuaUtil.HideFpsLable(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HideOtherUIItem(IntPtr L)
	{
		// Three arguments in a fixed order: a Transform, a string and a Boolean flag.
		LuaScriptMgr.CheckArgsCount(L, 3);
		// The read asks for a Transform, so the first Lua argument must be a Transform userdata
		// rather than the GameObject that owns it.
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		System.Boolean arg2 = LuaScriptMgr.GetBoolean(L, 3);
		LuaUtil.HideOtherUIItem(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StringToBase64(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// The string result is pushed onto the stack, which is why this wrapper returns 1 instead
		// of 0.
		System.String o = LuaUtil.StringToBase64(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnityObjectIsValid(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetVarObject reads position 1 without a target type, so whatever value the script passes
		// is handed to LuaUtil for the validity test.
		System.Object arg0 = LuaScriptMgr.GetVarObject(L, 1);
		System.Boolean o = LuaUtil.UnityObjectIsValid(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddConfig(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// The value at position 2 is read untyped, so AddConfig receives any Lua value stored
		// under the string key at position 1.
		System.Object arg1 = LuaScriptMgr.GetVarObject(L, 2);
		LuaUtil.AddConfig(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddConfigs(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The whole table is handed over as a single LuaTable reference instead of being unpacked
		// here.
		LuaInterface.LuaTable arg0 = LuaScriptMgr.GetLuaTable(L, 1);
		LuaUtil.AddConfigs(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PtInFow(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		// All three numbers are narrowed from double to float in argument order before the test is
		// made.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		// The Boolean result is pushed as a Lua boolean and counted by the return value of 1.
		Boolean o = LuaUtil.PtInFow(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDrawPolygonParam(IntPtr L)
	{
		// Six arguments in a fixed order: GameObject, integer, two floats, Color and Vector3. The
		// last two use dedicated readers rather than GetNumber.
		LuaScriptMgr.CheckArgsCount(L, 6);
		GameObject arg0 = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		// The integer at position 2 is truncated toward zero, so 6.7 passed from Lua becomes 6.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
		Color arg4 = LuaScriptMgr.GetColor(L, 5);
		Vector3 arg5 = LuaScriptMgr.GetVector3(L, 6);
		LuaUtil.SetDrawPolygonParam(arg0, arg1, arg2, arg3, arg4, arg5);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AudioSetMusicSceneObj(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both positions are read as GameObject, so passing a component or Transform for either
		// one does not match the requested type.
		GameObject arg0 = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		GameObject arg1 = (GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(GameObject));
		LuaUtil.AudioSetMusicSceneObj(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlaySoundEvent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		GameObject arg1 = (GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(GameObject));
		// Every UInt32 value fits exactly in a Lua double, so a result as large as 4294967295
		// reaches the script without loss.
		System.UInt32 o = LuaUtil.PlaySoundEvent(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlaySoundEventIfEnd(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		GameObject arg1 = (GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(GameObject));
		// Unlike PlaySoundEvent, this wrapper pushes nothing and returns 0, so the Lua caller gets
		// no value back.
		LuaUtil.PlaySoundEventIfEnd(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopAudio(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The target GameObject is the only argument; StopAllAudio below takes none.
		GameObject arg0 = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		LuaUtil.StopAudio(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopAllAudio(IntPtr L)
	{
		// The count check still runs with zero expected, so calls to StopAllAudio are checked
		// against an empty argument list.
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaUtil.StopAllAudio();
		return 0;
	}


	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		// Both strings come before the GameObject. SetSwitch uses the same order, so swapping the
		// Lua arguments would put a string where the read at position 3 expects a GameObject.
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		GameObject arg2 = (GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(GameObject));
		LuaUtil.SetState(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSwitch(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		GameObject arg2 = (GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(GameObject));
		LuaUtil.SetSwitch(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRTPCValue(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// The value is narrowed to float, and the UInt32 result is pushed back to the script.
		System.Single arg1 = (System.Single)LuaScriptMgr.GetNumber(L, 2);
		System.UInt32 o = LuaUtil.SetRTPCValue(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjInitAsEfx(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// A single GameObject is read and passed on. GObjInitAsUnitShow has the same shape.
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		LuaUtil.GObjInitAsEfx(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateBullet(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// BulletConf is fetched with GetNetObject at position 1. The four bullet-creation wrappers
		// share this exact shape and differ only in which LuaUtil method receives the config.
		BulletConf arg0 = (BulletConf)LuaScriptMgr.GetNetObject(L, 1, typeof(BulletConf));
		LuaUtil.CreateBullet(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateCurveBullet(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BulletConf arg0 = (BulletConf)LuaScriptMgr.GetNetObject(L, 1, typeof(BulletConf));
		LuaUtil.CreateCurveBullet(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateTrackBullet(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BulletConf arg0 = (BulletConf)LuaScriptMgr.GetNetObject(L, 1, typeof(BulletConf));
		LuaUtil.CreateTrackBullet(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateTruntBullet(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		BulletConf arg0 = (BulletConf)LuaScriptMgr.GetNetObject(L, 1, typeof(BulletConf));
		LuaUtil.CreateTruntBullet(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InstanceBulletObjMgr(IntPtr L)
	{
		// Takes no arguments and returns nothing. UpdateResCacheSetting and ReleaseResCache below
		// follow the same pattern.
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaUtil.InstanceBulletObjMgr();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateResCacheSetting(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaUtil.UpdateResCacheSetting();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReleaseResCache(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaUtil.ReleaseResCache();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetOutCameraOptimize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The flag is read with GetBoolean, so the script should pass a Lua boolean at position 1.
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 1);
		LuaUtil.SetOutCameraOptimize(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLogicSpeedScale(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The scale is narrowed to float before LuaUtil receives it.
		System.Single arg0 = (System.Single)LuaScriptMgr.GetNumber(L, 1);
		LuaUtil.SetLogicSpeedScale(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GObjInitAsUnitShow(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		LuaUtil.GObjInitAsUnitShow(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasNamedChild(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// A Transform and a child name are read, and the Boolean answer from LuaUtil is pushed as
		// the single result.
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		System.Boolean o = LuaUtil.HasNamedChild(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGameObjectLayer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		// The layer number is truncated to an int, so 8.0 from Lua becomes layer 8.
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		LuaUtil.SetGameObjectLayer(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeUnitMtrl(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		// The second argument is a plain string passed unchanged to LuaUtil.ChangeUnitMtrl.
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		LuaUtil.ChangeUnitMtrl(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetParticleSkinnedMeshAttractor(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		// Both GameObjects are required in this order. Swapping them changes which object LuaUtil
		// receives as its first parameter.
		UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		LuaUtil.SetParticleSkinnedMeshAttractor(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetGameObjectMatCtrl(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		LuaUtil.ResetGameObjectMatCtrl(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGameObjectColorWithMatCtrl(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		// The Color is read by GetColor at position 2 rather than as separate numbers.
		UnityEngine.Color arg1 = LuaScriptMgr.GetColor(L, 2);
		LuaUtil.SetGameObjectColorWithMatCtrl(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGameObjectMainTextureWithMatCtrl(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		// The read requests a Texture2D specifically, so the second argument must be a Texture2D
		// userdata.
		UnityEngine.Texture2D arg1 = (UnityEngine.Texture2D)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Texture2D));
		LuaUtil.SetGameObjectMainTextureWithMatCtrl(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTextLength(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		// The float length is pushed as a Lua number, giving one return value.
		float o = LuaUtil.GetTextLength(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAnchorPoint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		// The Transform returned by LuaUtil is pushed back to the script as the single result.
		UnityEngine.Transform o = LuaUtil.GetAnchorPoint(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEfxToAnchor(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		// Four arguments in a fixed order: two GameObjects, a string and an integer, which is
		// truncated toward zero.
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		System.String arg2 = LuaScriptMgr.GetLuaString(L, 3);
		System.Int32 arg3 = (System.Int32)LuaScriptMgr.GetNumber(L, 4);
		LuaUtil.SetEfxToAnchor(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ParseBoolAttr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
		// The integer comes first at position 1, and the U1AETABoolAttr object is read at position
		// 2 with GetNetObject.
		U1AETABoolAttr arg1 = (U1AETABoolAttr)LuaScriptMgr.GetNetObject(L, 2, typeof(U1AETABoolAttr));
		System.Boolean o = LuaUtil.ParseBoolAttr(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DisableCastShadow(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		LuaUtil.DisableCastShadow(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadAssetBundleFromFile(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Takes no arguments and reports LuaUtil's Boolean result to the script.
		System.Boolean o = LuaUtil.LoadAssetBundleFromFile();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveChildContainName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The GameObject and a name string are read and forwarded as is, and nothing is returned
		// to Lua.
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		LuaUtil.RemoveChildContainName(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCommandlineArgs(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.String[] o = LuaUtil.GetCommandlineArgs();
		// PushArray sends the whole string array as one Lua value, so the wrapper returns 1
		// however many entries the array holds.
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetIntentExtraString(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// One string in and one string out. The key at position 1 is forwarded unchanged.
		System.String o = LuaUtil.GetIntentExtraString(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLuaMem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// The Int32 from LuaUtil is pushed as a Lua number.
		System.Int32 o = LuaUtil.GetLuaMem();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMonoUsedSize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// The UInt32 size is pushed as a Lua number. Every UInt32 value is exact in a double, so
		// no precision is lost.
		System.UInt32 o = LuaUtil.GetMonoUsedSize();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSystemLangage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Returns an Int32 code from LuaUtil. GetLanguageType next has the same no-argument shape.
		System.Int32 o = LuaUtil.GetSystemLangage();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLanguageType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Int32 o = LuaUtil.GetLanguageType();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLanguageType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The language type is truncated to an int before being stored through LuaUtil.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
		LuaUtil.SetLanguageType(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLanguageTypeByIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetLanguageTypeByIndex and GetLanguageIndexByType each take one integer and return one
		// integer. Whatever mapping connects them lives in LuaUtil.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
		System.Int32 o = LuaUtil.GetLanguageTypeByIndex(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLanguageIndexByType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
		System.Int32 o = LuaUtil.GetLanguageIndexByType(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCachedUnitGOCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Reports an Int32 count from LuaUtil. GetCachedEfxGOInstCount follows the same shape.
		System.Int32 o = LuaUtil.GetCachedUnitGOCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCachedEfxGOInstCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Int32 o = LuaUtil.GetCachedEfxGOInstCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BGObjectPoolGetCountByType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The pool type is truncated to an int, and the Int32 count from LuaUtil is pushed back.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
		System.Int32 o = LuaUtil.BGObjectPoolGetCountByType(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BGObjectPoolGetPoolCountByType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
		System.Int32 o = LuaUtil.BGObjectPoolGetPoolCountByType(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BGObjectPoolGetRecycleInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// PushObject is used for the BGPoolRecycleInfo result, in place of the typed Push
		// overloads used here for numbers, strings and booleans.
		BGPoolRecycleInfo o = LuaUtil.BGObjectPoolGetRecycleInfo();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BGObjectPoolCheckRecycleDone(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// The Boolean from BGObjectPoolCheckRecycleDone is pushed as the single result.
		System.Boolean o = LuaUtil.BGObjectPoolCheckRecycleDone();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BGObjectPoolResetRecycleInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Takes no arguments and returns nothing to Lua once LuaUtil's reset call returns.
		LuaUtil.BGObjectPoolResetRecycleInfo();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int KillAllDoTweenAnimation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaUtil.KillAllDoTweenAnimation();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AnimatorEnable(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The read asks for an Animator component, so a GameObject passed at position 1 does not
		// match the requested type.
		UnityEngine.Animator arg0 = (UnityEngine.Animator)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Animator));
		System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 2);
		LuaUtil.AnimatorEnable(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LanguageRestart(IntPtr L)
	{
		// LanguageRestart and ApplicationQuit take no arguments and return 0 once the LuaUtil call
		// returns.
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaUtil.LanguageRestart();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ApplicationQuit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaUtil.ApplicationQuit();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartProcess(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Positions 1 and 2 are passed to StartProcess in the same order they were read.
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		LuaUtil.StartProcess(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Alarm(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaUtil.Alarm();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenURL(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The string at position 1 goes unchanged to LuaUtil.OpenURL.
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		LuaUtil.OpenURL(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ApplicationRestart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		LuaUtil.ApplicationRestart();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsGameRestart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// The Boolean from IsGameRestart is pushed, giving one return value.
		System.Boolean o = LuaUtil.IsGameRestart();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetFixedTimeStep(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The step value is narrowed from double to float before LuaUtil applies it.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
		LuaUtil.SetFixedTimeStep(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnableBehaviour(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		// The behaviour is named by the string at position 2, and the on/off flag comes last at
		// position 3.
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		System.Boolean arg2 = LuaScriptMgr.GetBoolean(L, 3);
		LuaUtil.EnableBehaviour(arg0, arg1, arg2);
		return 0;
	}

}
