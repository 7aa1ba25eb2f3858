/*
 * Shows a rising "+value" heal number above a unit. Create first asks the base class for a
 * released text object; only when none comes back does it store the camera, prepare the root
 * canvas and build a new one from the bundle. It then plays the hero or the enemy tween sequence
 * on that object. Each sequence moves the text up, fades it in and pops its size. It holds, then
 * floats the text higher and fades it to mColorHide. When it completes, the sequence hides the
 * object, restores the text's local position and sets isAnimOver.
 */
using UnityEngine;
using DG.Tweening;


internal class UINormalHealFlyFont : UIBattleFlyFontBase
{
	public static string NormalHealFlyFont		= "Prefab/UIPrefab/UIBattle/OverHead_FD/normal_heal_fly_font_fd";
	/// <summary>
	/// The text child goes back to this local position after every animation, so each run starts at
	/// -0.7 and rises to 0.7 and then to 1.4.
	/// </summary>
	protected Vector3 mTxtPos					= new Vector3(0f, -0.7f, 0f);

	public UINormalHealFlyFont() {
	}
	public override void Create (Camera renderCamera, bool isHero, string hitVal)
	{
		FlyFontTransInfo transInfo = GetReleaseFlyFontTransInfo();
		// The camera and root canvas are set only when a new object is built; a reused object
		// keeps the setup it already had.
		if(transInfo == null) {
			mUICamera = renderCamera;
			UIHealthBarRoot.InitRootCanvas();
			transInfo = InitBarTrans(isHero);
		}
		if(isHero == true) {
			PlayPlayerAnim(transInfo, hitVal);
		}
		else {
			PlayEnemyAnim(transInfo, hitVal);
		}
	}
	
	/// <summary>
	/// Builds the object under the fly-font root node at mCurUnitPos and registers it with the
	/// base. The caller must set mCurUnitPos first. The object starts inactive; the Play methods
	/// switch it on.
	/// </summary>
	private FlyFontTransInfo InitBarTrans(bool isHeroHit) {
		FlyFontTransInfo transInfo = new FlyFontTransInfo();
		GameObject flyFontObj			= BGObjectPoolManager.Instance.InstantiateObejctFromBundle(NormalHealFlyFont, "ui_health_bar", true);
		transInfo.mFlyFontTran			= flyFontObj.transform;
		transInfo.mMeshTxtTran			= flyFontObj.transform.Find("txt_state");
		transInfo.mFlyFontTxt			= transInfo.mMeshTxtTran.GetComponent<TextMesh>();
		transInfo.mFlyFontMesh			= transInfo.mMeshTxtTran.GetComponent<MeshRenderer>();
		transInfo.mFlyFontTran.SetParent(UIHealthBarRoot.arrHpNode[(int)UIHealthBarRoot.HpBarType.eFlyFontRt]);
		transInfo.mFlyFontTran.localScale = new Vector3(1f, 1f, 1f);
		transInfo.mFlyFontTran.position	= mCurUnitPos;

		flyFontObj.SetActive(false);
		AddFlyFontTransInfo(transInfo);
		return transInfo;
	}
	

	protected void PlayPlayerAnim(FlyFontTransInfo transInfo, string hitVal)
	{	
		// While this object is still on screen, a new heal is dropped rather than restarting the
		// running animation.
		if(transInfo == null || IsFlyFontActive(transInfo.mFlyFontTran) == true) {
			return;
		}
		
		transInfo.mFlyFontTxt.text		= "+" + hitVal;
		transInfo.mFlyFontTran.position = mCurUnitPos;
		ActiveFlyFont(transInfo.mFlyFontTran, true);
		Sequence anim = DOTween.Sequence();
		// First phase, 0.17 s: the text rises from -0.7 to 0.7 and fades to white. At the same
		// time its size grows to 0.20 in 0.13 s, and a separate tween started on completion then
		// shrinks it to 0.13. The hold is 0.56 s and the fade-out 0.25 s, so the whole sequence
		// lasts about 0.98 s.
		anim.Append(transInfo.mMeshTxtTran.DOLocalMoveY(0.7f, 0.17f).SetEase(Ease.InOutQuint));
		anim.Join(DOTween.To(() => transInfo.mFlyFontTxt.color,
		                     						x => transInfo.mFlyFontTxt.color = x,
		                     						Color.white, 0.17f).SetEase(Ease.InOutQuint));
		anim.Join(DOTween.To(() => transInfo.mFlyFontTxt.characterSize,
		                     						x => transInfo.mFlyFontTxt.characterSize = x,
		                     						0.20f, 0.13f).OnComplete(() => 
		                     						                         {
		                     											DOTween.To(() => transInfo.mFlyFontTxt.characterSize,
		                     																			  x => transInfo.mFlyFontTxt.characterSize = x,
		                     																			 0.13f, 0.13f);
																		}).SetEase(Ease.InOutQuint));
		anim.AppendInterval(0.5f + 0.06f);
		anim.Append(transInfo.mMeshTxtTran.DOLocalMoveY(1.4f, 0.25f).SetEase(Ease.OutQuint));
		anim.Join(DOTween.To(() => transInfo.mFlyFontTxt.color,
		                     						x => transInfo.mFlyFontTxt.color = x,
		                     						mColorHide, 0.25f).SetEase(Ease.OutQuint));
		// Once the object is hidden and its position reset, IsFlyFontActive no longer blocks the
		// next Create.
		anim.OnComplete(() => {
			ActiveFlyFont(transInfo.mFlyFontTran, false);
			transInfo.mMeshTxtTran.localPosition	= mTxtPos;
			transInfo.isAnimOver					= true;
		});
	}
	
	/// <summary>
	/// Same as the hero version but with 0.1 s opening phases, so it lasts about 0.91 s. It also
	/// prefixes the value with "+".
	/// </summary>
	protected void PlayEnemyAnim(FlyFontTransInfo transInfo, string hitVal)
	{	
		if(transInfo == null || IsFlyFontActive(transInfo.mFlyFontTran) == true) {
			return;
		}
		transInfo.mFlyFontTxt.text		= "+" + hitVal;
		transInfo.mFlyFontTran.position = mCurUnitPos;
		ActiveFlyFont(transInfo.mFlyFontTran, true);
		Sequence anim = DOTween.Sequence();
		anim.Append(transInfo.mMeshTxtTran.DOLocalMoveY(0.7f, 0.1f).SetEase(Ease.InOutQuint));
		anim.Join(DOTween.To(() => transInfo.mFlyFontTxt.color,
		                     						x => transInfo.mFlyFontTxt.color = x,
		                     						Color.white, 0.1f).SetEase(Ease.InOutQuint));
		anim.Join(DOTween.To(() => transInfo.mFlyFontTxt.characterSize,
		                     						x => transInfo.mFlyFontTxt.characterSize = x,
		                     						0.20f, 0.1f).OnComplete(() => 
		                     						                         {
		                     											DOTween.To(() => transInfo.mFlyFontTxt.characterSize,
		                     																			  x => transInfo.mFlyFontTxt.characterSize = x,
		                     																			 0.13f, 0.1f);
																		}).SetEase(Ease.InOutQuint));
		anim.AppendInterval(0.5f + 0.06f);
		anim.Append(transInfo.mMeshTxtTran.DOLocalMoveY(1.4f, 0.25f).SetEase(Ease.OutQuint));
		anim.Join(DOTween.To(() => transInfo.mFlyFontTxt.color,
		                     						x => transInfo.mFlyFontTxt.color = x,
		                     						mColorHide, 0.25f).SetEase(Ease.OutQuint));
		anim.OnComplete(() => {
			ActiveFlyFont(transInfo.mFlyFontTran, false);
			transInfo.mMeshTxtTran.localPosition	= mTxtPos;
			transInfo.isAnimOver					= true;
		});
	}
}
