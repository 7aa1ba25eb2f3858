/*
 * Holds the game's shared managers in static properties. Init creates them once, UpdateAll ticks a
 * fixed subset each frame, and OnGameRestart lets several reset themselves before it clears most
 * references. LowMemChecker and the image, asset bundle, pool and cache managers are not cleared,
 * so the next Init replaces them with new instances. UpdateAll uses the properties directly, so it
 * must not run between OnGameRestart and the next Init.
 */
using System;
using UnityEngine;
using WELLANO;

public class GSEG
{
	public static float FPS;

	public static Scheduler Scheduler{ get; private set; }
	public static GSEFileSystem GSEFileSystem{ get; private set; }
	public static GSEMonoBehaviourCounter GSEMonoBehaviourCounter{ get; private set; }
	public static GSEAutoTestMgr GSEAutoTestMgr { get; private set; }
	public static GSEDeadlockDetector GSEDeadlockDetector { get; private set; }
	public static LuaScriptMgr LuaScriptMgr {get; set; }
	public static GSELowMemChecker LowMemChecker { get; set; }
    public static WELLANO.OperationCtrl OperationCtrl { get; private set; }
	public static WELLANO.ResUpdateMgr ResUpdateMgr { get; private set; }
	public static WELLANO.GameInitConfig GameInitConfig { get; private set; }
	public static GSEImageLoadMgr ImageLoaderMgr { get; private set; }
	public static BGAssetBundleManager AssetBundleManager { get; private set; }
	public static BGObjectPoolManager ObjectPoolManager { get; private set; }
	public static BGResCacheManager ResCacheManager { get; private set; }

	public static void Init()
	{
		// Scheduler serves as the initialized flag, so a repeated Init does nothing until a
		// restart sets Scheduler back to null.
		if(Scheduler == null)
		{
			GSEFileUtil.Init();
			LowMemChecker = new GSELowMemChecker();
			Scheduler = new Scheduler();
			GSEFileSystem = new GSEFileSystem();
			GameInitConfig = new WELLANO.GameInitConfig();
			GSEMonoBehaviourCounter = new GSEMonoBehaviourCounter();
			GSEAutoTestMgr = new GSEAutoTestMgr();
			GSEDeadlockDetector = new GSEDeadlockDetector();
			OperationCtrl = new WELLANO.OperationCtrl ();
			ResUpdateMgr = new WELLANO.ResUpdateMgr();
			ImageLoaderMgr = new GSEImageLoadMgr();
			AssetBundleManager = new BGAssetBundleManager();
			ObjectPoolManager = new BGObjectPoolManager();
			ResCacheManager = new BGResCacheManager();
		}
	}

    public static void UpdateAll(float deltaTime)
    {
		U1Profile.BeginSample("GSEGlobal.UpdateAll");
		// The deadlock detector's counter is bumped once per frame, before any manager runs.
		GSEDeadlockDetector.Increment ();
        Scheduler.Update(deltaTime);
        OperationCtrl.Update(deltaTime);
        LowMemChecker.Update();
		ImageLoaderMgr.UpdateDownload();
		AssetBundleManager.Update();
		ObjectPoolManager.Update();
		U1Profile.EndSample();
    }

	public static void OnGameRestart()
	{
		Scheduler.OnGameRestart();
		GSEFileSystem.OnGameRestart();
		GameInitConfig.OnGameRestart();
		// The property of the same name hides the type here, so global:: is needed to call the
		// type's static reset rather than go through the property.
		global::LuaScriptMgr.OnGameRestart();
		OperationCtrl.OnGameRestart();
		ResUpdateMgr.OnGameRestart();
		ImageLoaderMgr.OnGameRestart();
		AudioManager.Instance.OnGameRestart();

		// The detector is told to end through needEnd before its reference is dropped.
		GSEDeadlockDetector.needEnd = true;
		// Nulling Scheduler is what lets the next Init build a fresh set of managers.
		Scheduler = null;
		GSEFileSystem = null;
		GameInitConfig = null;
		GSEMonoBehaviourCounter = null;
		GSEAutoTestMgr = null;
		GSEDeadlockDetector = null;
		OperationCtrl = null;
		ResUpdateMgr = null;
		LuaScriptMgr = null;
	}
}

[System.Serializable]
public class GSENullException : Exception
{
	public GSENullException() {}
	public GSENullException(string message) : base(message) { }
	public GSENullException(string message, Exception innerException) : base(message, innerException) { }
	protected GSENullException(System.Runtime.Serialization.SerializationInfo info,
		System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
	/// <summary>
	/// Returns only the fixed name, so the message and the inner exception do not appear in this
	/// text.
	/// </summary>
	public override string ToString()
	{
		return "GSENullException";
	}
}
