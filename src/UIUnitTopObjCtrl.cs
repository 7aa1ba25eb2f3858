/*
 * Gives one unit its overhead UI: a health bar, one fly-font number per type and a top tip. Each
 * is built on demand by a Create call and repositioned above the unit's transform in every
 * OnUpdate. OnDestroy releases them. The UI camera and the health camera are static and shared by
 * all units. Global switches in LuaUIUtil decide whether health bars and fly fonts are updated.
 * OnDead runs the death handling through a timed DOTween sequence.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;



public class UIUnitTopObjCtrl : BGCUCompElement
{
	/// <summary>
	/// Static, so the first lookup serves every unit.
	/// </summary>
	private static Camera mUICamera				= null;
	private static Camera mHealthCamera			= null;

	private UIHealthBarBase mHealthBarObj		= null;
	private UIUnitTopTipsBase mUnitTopTipsObj	= null;
	private Transform mSoldierTrans				= null;	
	/// <summary>
	/// Every Create call overwrites this, so all three overhead elements use the height passed most
	/// recently.
	/// </summary>
	private float mBaseSoliderHight				= 0f;
	/// <summary>
	/// Adds up frame time so the health bar's state refresh runs about every 0.1 s, not every
	/// frame.
	/// </summary>
	protected float mListCheckHpTime			= 0f;
	/// <summary>
	/// At most one fly-font object per type; it is reused for every later number of that type.
	/// </summary>
	private Dictionary<int, UIBattleFlyFontBase> mFlyFontObjMap	= new Dictionary<int, UIBattleFlyFontBase>();
	/// <summary>
	/// Head offset 0.5 puts the bar and tips lower than fly fonts, which use 1.0.
	/// </summary>
	private float mOverHeadPixel				= 0.5f; // overhead show pixel
	private float mFlyFontPixel					= 1.0f;
	/// <summary>
	/// Static and shared by all units; InitHpStateWord fills it, and index 0 is always the empty
	/// string.
	/// </summary>
	public static string[] mHpStateWord			= new string[3];
	public static bool healthBarUseStandaloneCamera = false;
	
	public UIUnitTopObjCtrl (BGCUCompCache compCache) : base(compCache)
	{
		mSoldierTrans 	= compCache.CTransform;
	}
	
	/// <summary>
	/// Rebinds to another cache; from then on, positions are read from the new transform.
	/// </summary>
	public void SetCompCache(BGCUCompCache _compCache)
	{
		compCache 			= _compCache;
		mSoldierTrans 		= compCache.CTransform;
	}
	
	public override void OnDestroy ()
	{
		ReleaseHealthBarObject();
		ReleaseFlyFontObject();
		compCache = null;
	}
	
	public override void OnStart ()
	{

	}
	
	/// <summary>
	/// Looked up lazily; it stays null while the scene has no UI camera object, and it is retried
	/// on the next call.
	/// </summary>
	private Camera GetUICamera()
	{
		if(mUICamera == null) {
			GameObject mainCameraObj		= U1SceneObjs.UICamera;
			if(mainCameraObj != null) {
				mUICamera		= mainCameraObj.transform.GetComponent<Camera>();
			}
		}
		return mUICamera;
	}
	
	/// <summary>
	/// With enable set, finds or creates a "HealthCamera" child of the main camera. If that child
	/// has no Camera yet, one is added that renders only the HealthBar layer and clears depth only,
	/// so it draws over the main image. FOV, clip planes and rect are copied from the main camera
	/// only at that moment. The main camera then stops drawing that layer, so each bar is drawn
	/// once. With enable cleared, the extra camera is destroyed and the main camera draws the layer
	/// again.
	/// </summary>
	public static void RefreshHealthBarCamera(bool enable) {
		healthBarUseStandaloneCamera = enable;
		if(enable) {
			GameObject healthCameraNode;
			Transform healthCameraTranform = U1SceneObjs.U1MainCamera.transform.Find("HealthCamera");
			if(healthCameraTranform == null) {
				healthCameraNode = new GameObject("HealthCamera");
				healthCameraNode.transform.SetParent(U1SceneObjs.U1MainCamera.transform, false);
			}
			else {
				healthCameraNode = healthCameraTranform.gameObject;
			}
			Camera mainCamera = U1SceneObjs.U1MainCamera;
			mHealthCamera		= healthCameraNode.GetComponent<Camera>();
			if(mHealthCamera == null) {
				mHealthCamera = healthCameraNode.AddComponent<Camera>();
				mHealthCamera.cullingMask = 1 << LayerMask.NameToLayer("HealthBar");
				mHealthCamera.clearFlags = CameraClearFlags.Depth;
				mHealthCamera.allowHDR = false;
				mHealthCamera.allowMSAA = false;
				mHealthCamera.useOcclusionCulling = false;
				mHealthCamera.fieldOfView = mainCamera.fieldOfView;
				mHealthCamera.nearClipPlane = mainCamera.nearClipPlane;
				mHealthCamera.farClipPlane = mainCamera.farClipPlane;
				mHealthCamera.rect = mainCamera.rect;
			}
			if(U1SceneObjs.U1MainCamera != null) {
				int healthCameraCullingMask = (1 << LayerMask.NameToLayer("HealthBar"));
				// The XOR only clears the bit because the bit is checked first; for example, on
				// layer 8 the bit is 256, and 0x1FF becomes 0xFF.
				if((U1SceneObjs.U1MainCamera.cullingMask & healthCameraCullingMask) > 0) {
					U1SceneObjs.U1MainCamera.cullingMask = U1SceneObjs.U1MainCamera.cullingMask ^ healthCameraCullingMask;
				}
			}
		}
		else {
			if(mHealthCamera != null && mHealthCamera != U1SceneObjs.U1MainCamera) {
				GameObject.Destroy(mHealthCamera.gameObject);
			}
			mHealthCamera = U1SceneObjs.U1MainCamera;
			
			if(U1SceneObjs.U1MainCamera != null) {
				int healthCameraCullingMask = (1 << LayerMask.NameToLayer("HealthBar"));
				U1SceneObjs.U1MainCamera.cullingMask = U1SceneObjs.U1MainCamera.cullingMask | healthCameraCullingMask;
			}
		}
	}
	
	/// <summary>
	/// When no camera is set yet, it is rebuilt from the last flag given to RefreshHealthBarCamera.
	/// </summary>
	private Camera GetHealthCamera()
	{
		if(mHealthCamera == null) {
			RefreshHealthBarCamera(healthBarUseStandaloneCamera);
		}
		return mHealthCamera;
	}
	
	/// <summary>
	/// Example: transform y 0 and base height 2 give a bar at y 2.5; fly fonts sit at 3.0.
	/// </summary>
	private Vector3 GetSoldierHeadWorldPos()
	{
		Vector3 worldPos = new Vector3(mSoldierTrans.position.x, mSoldierTrans.position.y + mBaseSoliderHight+mOverHeadPixel, mSoldierTrans.position.z);
		return worldPos;
	}
	
	private Vector3 GetSoldierFlyFontPos()
	{
		Vector3 worldPos = new Vector3(mSoldierTrans.position.x, mSoldierTrans.position.y + mBaseSoliderHight + mFlyFontPixel, mSoldierTrans.position.z);
		return worldPos;
	}

	/// <summary>
	/// The bar is moved every frame. The timer only fires after it exceeds 0.1, and it then resets
	/// to 0, dropping the overshoot. While health bars are switched off, the bar is hidden every
	/// frame. Fly fonts move only while harm tips are on, but tips always follow the unit.
	/// </summary>
	public override void OnUpdate ()
	{
		if(LuaUIUtil.mIsActiveUnitHealthBar == true) {
			if(mHealthBarObj != null) {
				mHealthBarObj.UpdateHealthBarPos(GetSoldierHeadWorldPos());
				mListCheckHpTime += Time.deltaTime;
				if(mListCheckHpTime > 0.1) {
					mHealthBarObj.UpdateHpState();
					mHealthBarObj.Update();
					mHealthBarObj.UpdateLastHitTime();
					mListCheckHpTime = 0f;
				}
			}
		}
		else {
			if(mHealthBarObj != null) {
				mHealthBarObj.ActiveHealthBar(false);
			}
		}

		if(LuaUIUtil.mIsActiveUnitHarmTips == true) {
			Dictionary<int, UIBattleFlyFontBase>.Enumerator flOpeIt	= mFlyFontObjMap.GetEnumerator();
			while(flOpeIt.MoveNext()) {
				UIBattleFlyFontBase tmpFlyFont	= flOpeIt.Current.Value;
				tmpFlyFont.UpdateFlyFontPos(GetSoldierFlyFontPos());
			}
		}
		
		if(mUnitTopTipsObj != null) {
			mUnitTopTipsObj.UpdateTopTipsPos(GetSoldierHeadWorldPos());
		}
	}

	public void InitHpStateWord(string strSuper, string strImmune)
	{
		mHpStateWord[0]		= string.Empty;
		mHpStateWord[1]		= strSuper;
		mHpStateWord[2]		= strImmune;
	}

	public void ChangeHealthBarState(int stateId, float bfTime)
	{
		if(mHealthBarObj != null) {
			mHealthBarObj.ChangeHealthBarState(stateId, bfTime);
		}
	}
	
	public override void OnDisable ()
	{
		
	}
	
	private void ReleaseHealthBarObject()
	{
		if(mHealthBarObj != null) {
			mHealthBarObj.Release();
			mHealthBarObj = null;
		}
	}
	
	private void ReleaseFlyFontObject()
	{
		Dictionary<int, UIBattleFlyFontBase>.Enumerator flOpeIt	= mFlyFontObjMap.GetEnumerator();
		while(flOpeIt.MoveNext()) {
			UIBattleFlyFontBase tmpFlyFont	= flOpeIt.Current.Value;
			tmpFlyFont.Release();
		}

		mFlyFontObjMap.Clear();
	}
	
	private void ActiveFlyFontObject()
	{
		Dictionary<int, UIBattleFlyFontBase>.Enumerator flOpeIt	= mFlyFontObjMap.GetEnumerator();
		while(flOpeIt.MoveNext()) {
			UIBattleFlyFontBase tmpFlyFont	= flOpeIt.Current.Value;
			tmpFlyFont.UnitDead();
		}
	}

	private void ActiveHealthBarObject()
	{
		if(mHealthBarObj != null) {
			mHealthBarObj.UnitDead();
		}
	}
	
	/// <summary>
	/// The bar's death handling runs at 0.3 s and the fly fonts' at 1.3 s. The tips go at once. If
	/// the unit is destroyed first, the callbacks find a null bar and an empty map.
	/// </summary>
	public void OnDead()
	{
		Sequence deadSeq =DOTween.Sequence();
		deadSeq.AppendInterval(0.3f);
		deadSeq.AppendCallback(ActiveHealthBarObject);
		deadSeq.AppendInterval(1f);
		deadSeq.AppendCallback(ActiveFlyFontObject);
		if (null != mUnitTopTipsObj) {
			mUnitTopTipsObj.Hide();
			mUnitTopTipsObj.Release();
			mUnitTopTipsObj = null;
		}
	}
	
	/// <summary>
	/// The bar type is chosen only on the first call; later calls reuse the existing bar whatever
	/// type they pass.
	/// </summary>
	public void CreateHealthBar(int hpBarType, int unitNetId, float apearDelay, float baseSoldierHight)
	{
		if(mHealthBarObj == null) {
			UIHealthBarRoot.HpBarType tmpBarType = (UIHealthBarRoot.HpBarType)hpBarType;
			switch(tmpBarType) {
				case UIHealthBarRoot.HpBarType.eHeroHp:
					mHealthBarObj		= new UIHeroHealthBar();
					break;
				case UIHealthBarRoot.HpBarType.ePetHp:
					mHealthBarObj		= new UIPetHealthBar();
					break;
				case UIHealthBarRoot.HpBarType.eMonsterHp:
					mHealthBarObj		= new UIMonsterHealthBar();
					break;
				case UIHealthBarRoot.HpBarType.eBuildingHp:
					mHealthBarObj		= new UIBuildingHealthBar();
					break;
			}
		}
		// The height is stored before the position is computed, so the new height is applied at
		// once.
		mBaseSoliderHight	= baseSoldierHight;
		mHealthBarObj.SetCurrentUnitPos(GetSoldierHeadWorldPos());
		mHealthBarObj.Create(GetHealthCamera(), unitNetId, apearDelay);
	}
	
	public void CreateBattleFlyFont(int flyFontType, bool isHeroHit, float baseSoldierHight, string hitVal)
	{
		if(LuaUIUtil.mIsActiveUnitHarmTips == false) {
			return;
		}
		UIBattleFlyFontBase tmpFlyFont	= null;
		// A type already in the map reuses its stored object, so only the first number of each
		// type creates one.
		if(!mFlyFontObjMap.TryGetValue(flyFontType, out tmpFlyFont) || tmpFlyFont == null) {			
			UIHealthBarRoot.FlyFontType tmpFlyType = (UIHealthBarRoot.FlyFontType)flyFontType;
			switch(tmpFlyType) {
				case UIHealthBarRoot.FlyFontType.eAttackCrit:
					tmpFlyFont		= new UIAttackCritFlyFont();
					break;
				case UIHealthBarRoot.FlyFontType.eAttackMiss:
					tmpFlyFont		= new UIAttackMissFlyFont();
					break;
				case UIHealthBarRoot.FlyFontType.eNormalHarm:
					tmpFlyFont		= new UINormalHarmFlyFont();
					break;
				case UIHealthBarRoot.FlyFontType.eNormalHeal:
					tmpFlyFont		= new UINormalHealFlyFont();
					break;
			}
			mFlyFontObjMap.Add(flyFontType, tmpFlyFont);
		}
		mBaseSoliderHight	= baseSoldierHight;
		tmpFlyFont.SetCurrentUnitPos(GetSoldierFlyFontPos());
		tmpFlyFont.Create(GetHealthCamera(), isHeroHit, hitVal);
	}
	
	
	/// <summary>
	/// One tip object is kept. HideUnitTopTips only hides it; OnDead releases it and clears the
	/// field.
	/// </summary>
	public void CreateUnitTopTips(float baseSoldierHight, string strTips) {
		if(mUnitTopTipsObj == null) {
			mUnitTopTipsObj		= new UIHeroTopTips();
		}
		mBaseSoliderHight	= baseSoldierHight;
		mUnitTopTipsObj.SetCurrentUnitPos(GetSoldierHeadWorldPos());
		mUnitTopTipsObj.Create(GetHealthCamera(), strTips);
	}

	public void HideUnitTopTips() {
		if(mUnitTopTipsObj == null) {
			return;
		}
		mUnitTopTipsObj.Hide();
	}
}
