/*
 * Builds a pet health bar once per object. Create always records the unit's net id, but only on
 * the first call does it set the camera, prepare the root canvas, instantiate the template under
 * the pet node and show or hide the bar by mShowType. Update and ChangeHealthBarState do nothing,
 * so the periodic refresh and state changes from the owning controller leave a pet bar as it is.
 */
using UnityEngine;



public class UIPetHealthBar : UIHealthBarBase
{	
	public static string TemplatePetHealthBar 	= "Prefab/UIPrefab/UIBattle/OverHead_FD/template_health_bar_pet_fd";

	public UIPetHealthBar() {
		
	}

	public override void Create (Camera renderCamera, int unitNetId, float apearDelay)
	{		
		mNetID = unitNetId;
		if(mTransInfo == null) {
			mUICamera = renderCamera;
			UIHealthBarRoot.InitRootCanvas();

			InitBarTrans();
			if(mShowType == HpShowType.eAlwaysShow) {
				ActiveHealthBar(true);
			}
			else {
				ActiveHealthBar(false);
			}
		}
	}	
	
	
	public void InitBarTrans()
	{	
		mTransInfo = new HpBarTransInfo();
		GameObject hpBarObj				= BGObjectPoolManager.Instance.InstantiateObejctFromBundle(TemplatePetHealthBar, "ui_health_bar", true);

		mTransInfo.mHpBarCanvas			= hpBarObj.GetComponent<BGCUFastDecalCanvas>();
		mTransInfo.mHpBarCanvas.mTransform.SetParent(UIHealthBarRoot.arrHpNode[(int)HpBarType.ePetHp]);
		mTransInfo.mHpBarCanvas.fdTransform.localScale		= Vector3.one;

		mTransInfo.mHpImg				= mTransInfo.mHpBarCanvas.GetSpriteByName("img_hp");
		mTransInfo.mHpShadowImg			= mTransInfo.mHpBarCanvas.GetSpriteByName("img_hp_shadow");
		// The bar starts full and the shadow starts empty.
		mTransInfo.mHpImg.fillAmount		= 1.0f;
		mTransInfo.mHpShadowImg.fillAmount	= 0.0f;
		// mCurUnitPos must already be set by the caller before this runs.
		mTransInfo.mHpBarCanvas.fdTransform.position	= mCurUnitPos;
		InitHpBarCanvas(mTransInfo);
	}
	

	public override void Update()
	{
	}
	
	
	public override void ChangeHealthBarState(int hpBarState, float bfTime)
	{
	}
}
