/*
 * Base for text tips shown above a unit. Subclasses supply Create and Hide and call InitTopTips
 * with a prefab path. InitTopTips instantiates the prefab from the pool, caches its transform,
 * canvas and text, and parents it under the shared tips node. Position updates apply only while
 * the tip is active. Release returns the object to the pool and drops the cached references.
 */
using UnityEngine;
using DG.Tweening;



public abstract class UIUnitTopTipsBase  : UIHealthBarRoot
{
	protected UnitTopTipsInfo mTopTipsInfo		= null;

	public abstract void Create(Camera renderCamera, string strTips);
	public abstract void Hide();

	protected UIUnitTopTipsBase ()
	{
		
	}

	
	protected void InitTopTips(string topTipsPrefab) {
		mTopTipsInfo					= new UnitTopTipsInfo();
		GameObject topTipsObj			= BGObjectPoolManager.Instance.InstantiateObejctFromBundle(topTipsPrefab, "ui_health_bar", true);
		mTopTipsInfo.mTopTipsTran		= topTipsObj.transform;
		mTopTipsInfo.mTopTipsCanvas		= topTipsObj.GetComponent<BGCUFastDecalCanvas>();
		mTopTipsInfo.mTopTipsTxt		= topTipsObj.transform.Find("txt_tips").GetComponent<SuperTextMesh>();
		// Sorting order 1 for the text renderer.
		mTopTipsInfo.mTopTipsTxt.r.sortingOrder	= 1;
		mTopTipsInfo.mTopTipsTran.SetParent(UIHealthBarRoot.topTipsNode);
	}

	public bool IsTopTipsActive() {
		if(mTopTipsInfo == null) {
			return false;
		}
		return mTopTipsInfo.mTopTipsTran.gameObject.activeSelf;
	}
	public void ActiveTopTips(bool isActive) {
		if(mTopTipsInfo == null) {
			return;
		}
		// Calls SetActive only when the state actually changes.
		if(IsTopTipsActive() == isActive) {
			return;
		}
		mTopTipsInfo.mTopTipsTran.gameObject.SetActive(isActive);
	}
	
	public void UpdateTopTipsPos(Vector3 worldPos) {
		if(mTopTipsInfo == null) {
			return;
		}
		// Hidden tips are not moved.
		if(IsTopTipsActive() == false) {
			return;
		}
		// The height is rounded up to a whole unit, so 2.5 becomes 3 and 3.0 stays 3.
		worldPos.y = (float)System.Math.Ceiling(worldPos.y);
		mTopTipsInfo.mTopTipsTran.position				= worldPos;
	}
	
	/// <summary>
	/// A second call does nothing, because the info is already null.
	/// </summary>
	public virtual void Release() {
		if(mTopTipsInfo != null) {
			BGObjectPoolManager.Instance.Destroy(mTopTipsInfo.mTopTipsCanvas.mTransform.gameObject, -1);
			mTopTipsInfo.Reset();
			mTopTipsInfo					= null;
		}
	}
	
	protected class UnitTopTipsInfo {
		public Transform mTopTipsTran			= null;
		public SuperTextMesh mTopTipsTxt			= null;
		public BGCUFastDecalCanvas mTopTipsCanvas = null;

		public UnitTopTipsInfo() {

		}
		
		public void Reset() {
			mTopTipsTxt		= null;
			mTopTipsTran	= null;
			mTopTipsCanvas	= null;
		}
	}
}
