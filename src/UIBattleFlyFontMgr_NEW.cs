/*
 * Shows floating resource or damage numbers above units: each number is built from pooled sprite
 * items, launched upward and then brought back to its start height. Create fills an item through
 * CreateFlyFont, which reuses a hidden item from mNoUseFlyObjs or builds one from the template
 * prefab. Every frame, Update moves and fades each active item in UpdateFlyAnimate, then hides
 * finished ones and returns them to the unused list. The motion constants are static and shared by
 * all instances, read once from config in InitBaseInfo. Release destroys both active and pooled
 * items.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;


public class UIBattleFlyFontMgr_NEW : GSEMonoBehaviour
{
	private const int NUMCOUNT = 10;
	//抛物线距离
    private static float mEndPointY = 70;
	//飞行时间
	private static float mFlySeconds = 1f;
	//透明结束值
	private static float mEndAlpha = 0;
	private static float mFadeScale = 0.6f;
	private static float mStayScale = 0.4f;
	//加速度
    private static Vector3 mAccelerate = Vector3.zero;
	//初速度
	private static Vector3 mSpeed = Vector3.zero;
	/// <summary>
	/// Guards InitBaseInfo so config is read and constants are derived only once for all instances.
	/// </summary>
	private static bool mIsReadConfData = false;
	//一次移动所需时间
	private static float mOneMoveTime = 0f;
	//变化透明所需时间
	private static float mMoveFadeTime = 0f;
	//计算结束的相对位移
	private static Vector3 mMoveRelatePos = Vector3.zero;
	
	private List<FlyFontItem> mFlyFontObjs = new List<FlyFontItem>();
	private List<FlyFontItem> mNoUseFlyObjs = new List<FlyFontItem>();

	private static string TemplateFlyFont = "Prefab/UIPrefab/UIBattle/OverHead_FD/template_fly_font1";

	/// <summary>
	/// One pooled floating label: the canvas root, a plus sign, a resource icon and five digit
	/// sprites, plus its motion state.
	/// </summary>
	private class FlyFontItem
	{
		//是否被消灭
		public bool mIsDead;
		public Int32 mNetID;
		public Transform mSoldierTr;
		public float mBaseHight;
		public float mOverHeadPixel;
		//共有个图宽度加起来的一半
		public float mOffsetX = 0;
		//第一阶段开始上升
		//第二阶段开始下降
		public eMoveStage mMoveStage;
		//上下移动计时器
		public float mMoveTimer = 0f;
		//上移初始位置y
		public float mOrigPosY;
		
		public GameObject mRootNode;
		public BGCUFastDecalCanvas mBarCanvas;
		public BGCUFastDecalSprite mPlusImg;
		public BGCUFastDecalSprite mIcoImg;
		//最大99999，每个图是20x20
		public List<BGCUFastDecalSprite> mNumImg;
	}
	private enum eMoveStage:int
	{
		eMoveUp = 0,
		eMoveDown = 1,
	}
	
	private float mImgOffsetX = 1f;
	
	
	private void Awake()
	{
		InitBaseInfo();
	}

	/// <summary>
	/// Reads overrides from config, falling back to the current defaults. It then solves the motion
	/// so the label peaks exactly mEndPointY above its start at half the flight time T. With
	/// defaults H=70 and 1s: T=0.5, acceleration=2*70/0.25=560, start speed=560*0.5=280. The rise
	/// is 280*0.5-0.5*560*0.25=70, which is the peak.
	/// </summary>
	private static void InitBaseInfo()
	{
		if (true == mIsReadConfData)
			return;
		mEndPointY = (float)U1G.BGConfigManager.TryGetDouble("cuui_flyfont_endvec_y", mEndPointY);
		mFlySeconds = (float)U1G.BGConfigManager.TryGetDouble("cuui_flyfont_seconds", mFlySeconds);
		mEndAlpha = (float)U1G.BGConfigManager.TryGetDouble("cuui_flyfont_alpha", mEndAlpha);
		mFadeScale = (float)U1G.BGConfigManager.TryGetDouble("cuui_flyfont_up_stayscale", mFadeScale);
		// Derived from mFadeScale, so any default value for mStayScale is replaced.
		mStayScale = 1f - mFadeScale;

		float timePow = mFlySeconds*0.5f;
		//是往上再下的，当最高点=mEndPointY时
		Vector3 relateVec = new Vector3(0, mEndPointY, 0);
		mAccelerate = relateVec*2/(timePow*timePow);
		mIsReadConfData = true;
		//当最高点只能无限远时，初速度为 = mAccelerate*mEndPointY/timePow，
		//现在是 = mAccelerate*timePow
		mSpeed = mAccelerate * timePow;
		mOneMoveTime = mFlySeconds * 0.5f;
		//计算各自秒数
		mMoveFadeTime = mOneMoveTime * mFadeScale;
		float delTime = mOneMoveTime - mMoveFadeTime;
		// Height at which the fall stage starts fading out. With defaults, mMoveFadeTime=0.3 and
		// delTime=0.2, giving 70-0.5*560*0.04=58.8.
		mMoveRelatePos = relateVec - 0.5f * mAccelerate * delTime * delTime;
	}
	
	/// <summary>
	/// Calls InitRootCanvas before building the label. The built item is not returned to the
	/// caller.
	/// </summary>
	public void Create(int count, int fontType, Transform soldierTr, int netID = 0, float baseHight = 0, float overHeadPixel = 0)
	{
		UIDisplayHealthBarBase.InitRootCanvas();

		FlyFontItem flyBar = CreateFlyFont(count, fontType, netID, soldierTr, baseHight, overHeadPixel);
	}

	/// <summary>
	/// Takes the first pooled item when one exists. Otherwise it instantiates the template, parents
	/// it under the shared fly-font node and looks up sprites "plus", "num1".."num5" and "res_ico".
	/// The reset step shows the icon and hides all digits; CreateFlyFont then shows only the digits
	/// it needs.
	/// </summary>
	private FlyFontItem GetFlyItem()
	{
		FlyFontItem flyBar = null;

		if (mNoUseFlyObjs.Count > 0)
		{
			flyBar = mNoUseFlyObjs[0];
			mNoUseFlyObjs.RemoveAt(0);
		}
		else
		{
			flyBar = new FlyFontItem();
			flyBar.mRootNode = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(TemplateFlyFont, "ui_health_bar", true, BGPoolEntry.ResType.RT_Unknown);
			flyBar.mBarCanvas = flyBar.mRootNode.GetComponent<BGCUFastDecalCanvas>();
			flyBar.mBarCanvas.mTransform.SetParent(UIDisplayHealthBarBase.mFlyfontNode);

			flyBar.mPlusImg = flyBar.mBarCanvas.GetSpriteByName("plus");

			flyBar.mNumImg = new List<BGCUFastDecalSprite>();
			for (int i = 1; i <= 5; ++i)
			{
				string spriteNumName = "num" + Convert.ToString(i);
				flyBar.mNumImg.Add(flyBar.mBarCanvas.GetSpriteByName(spriteNumName));
			}

			flyBar.mIcoImg = flyBar.mBarCanvas.GetSpriteByName("res_ico");
		}

		if (null != flyBar)
		{
			flyBar.mRootNode.SetActive(true);
			flyBar.mIcoImg.active = true;
			for (int i = 0; i < flyBar.mNumImg.Count; ++i)
			{
				flyBar.mNumImg[i].active = false;
			}
		}

		return flyBar;
	}
	
	/// <summary>
	/// A count of 0 returns null before an item is taken from the pool.
	/// </summary>
	private FlyFontItem CreateFlyFont(
		int count, int fontType, Int32 netID,
		Transform mSoldierTr, float baseHight, float overHeadPixel
		)
	{
		if (0 == count)
			return null;
		
		FlyFontItem flyBar = GetFlyItem();
		if (null == flyBar)
			return null;
		flyBar.mIsDead = false;
		flyBar.mNetID = netID;
		flyBar.mSoldierTr = mSoldierTr;
		flyBar.mBaseHight = baseHight;
		flyBar.mOverHeadPixel = overHeadPixel;
		mFlyFontObjs.Add(flyBar);
		
		Color fontColor = Color.white;
		switch (fontType)
		{
			// Types 1-3 show an icon and plus sign with their own tint. Type 4 and any other value
			// hide both and tint green for gains and red for losses.
			case 1:
				flyBar.mIcoImg.SpriteName = "fly_gold1";
				flyBar.mPlusImg.active = true;
				fontColor = new Color(255f/255, 231f/255, 128f/255);
				break;
			case 2:
				flyBar.mIcoImg.SpriteName = "fly_mine1";
				flyBar.mPlusImg.active = true;
				fontColor = new Color(82f/255, 255f/255, 131f/255);
				break;
			case 3:
				flyBar.mIcoImg.SpriteName = "population";
				flyBar.mPlusImg.active = true;
				fontColor = new Color(108f/255, 234f/255, 1);
				break;
			case 4:
			default:
				flyBar.mPlusImg.active = false;
				flyBar.mIcoImg.active = false;
				if (count > 0)
				{
					fontColor = Color.green;
				}
				else
				{
					fontColor = Color.red;
				}
				break;
		}

		flyBar.mPlusImg.color = fontColor;

		//设置数字显示
		int digitCount = 0;
		// The sign is dropped here, so negative counts show their absolute digits. Digits are
		// collected least significant first: 305 gives [5,0,3].
		int workCount = Math.Abs(count);
		List<int> numArr = new List<int>();
		while (workCount > 0)
		{
			int digit = Math.Abs(workCount)%NUMCOUNT;
			workCount /= NUMCOUNT;

			numArr.Add(digit);
			++digitCount;
		}

		int getIndex = 0;
		// Walks numArr backwards so sprites are filled most significant first: 305 becomes fly_3,
		// fly_0, fly_5. With more than five digits, only the first five get a sprite. A "1" is
		// drawn at half width.
		for (int i = digitCount - 1; i >= 0; --i)
		{
			if (getIndex >= flyBar.mNumImg.Count)
				continue;
			flyBar.mNumImg[getIndex].active = true;
			string spriteNumName = "fly_" + Convert.ToString(numArr[i]);
			flyBar.mNumImg[getIndex].SpriteName = spriteNumName;
			flyBar.mNumImg[getIndex].color = fontColor;
			if (1 == numArr[i])
			{
				flyBar.mNumImg[getIndex].size.x = 0.5f;
			}
			else
			{
				flyBar.mNumImg[getIndex].size.x = 1f;
			}
			++getIndex;
		}
		
		//设置位置
		float barOffsetX = (digitCount+1) * mImgOffsetX;
		flyBar.mIcoImg.fdTransform.localPosition = new Vector3(barOffsetX, 0, 0);

		flyBar.mOffsetX = barOffsetX/2;
		//初始化位置
		Vector3 worldPos = GetSoldierHeadWorldPos(flyBar.mSoldierTr, flyBar.mBaseHight, flyBar.mOverHeadPixel);
		worldPos.x -= flyBar.mOffsetX;
		flyBar.mBarCanvas.fdTransform.position = worldPos;

		flyBar.mMoveStage = eMoveStage.eMoveUp;
		flyBar.mMoveTimer = 0;
		flyBar.mOrigPosY = worldPos.y;
		
		return flyBar;
	}
	
	private Vector3 GetSoldierHeadWorldPos(Transform soldierTrans, float baseHight, float overHeadPixel)
	{
		// Uses only the unit's foot position plus baseHight; overHeadPixel is not used here.
		Vector3 renPos = soldierTrans.position;
		//由于现在长度不一样了，故指定脚底为起点即可，所以不需要再除100
		Vector3 barPos = new Vector3(renPos.x, renPos.y + baseHight, renPos.z);
		
		return barPos;
	}
	
	private void Update()
	{
		if (mFlyFontObjs.Count == 0)
			return;

		UpdateFlyAnimate();
	}
	
	/// <summary>
	/// Marks only the first active item with this netID. An ID of 0 is ignored.
	/// </summary>
	public void NotifyDead(Int32 netID)
	{
		if (0 == netID)
			return;

		for (int i = 0; i < mFlyFontObjs.Count; ++i)
		{
			if (mFlyFontObjs[i].mNetID != netID)
				continue;
			
			mFlyFontObjs[i].mIsDead = true;
			break;
		}
	}
	
	public void Release()
	{
		ClearAllFlyFont();
	}
	
	/// <summary>
	/// Destroys both active and pooled items, so nothing can be reused afterwards.
	/// </summary>
	private void ClearAllFlyFont()
	{
		for (int i = 0; i < mFlyFontObjs.Count; ++i)
			ClearFlyFont(mFlyFontObjs[i]);
		mFlyFontObjs.Clear();

		for (int i = 0; i < mNoUseFlyObjs.Count; ++i)
			ClearFlyFont(mNoUseFlyObjs[i]);
		mNoUseFlyObjs.Clear();
	}
	
	private void ClearFlyFont(FlyFontItem flyBar)
	{
		if (null == flyBar)
			return;
		if (null != flyBar.mBarCanvas)
		{
			//销毁的时候解除父子节点的关系，在下一次生成的时候会重新赋值父节点
			flyBar.mBarCanvas.mTransform.SetParent(null);
			BGObjectPoolManager.Instance.Destroy(flyBar.mRootNode.gameObject, -1f);
		}
		flyBar.mRootNode = null;
		flyBar.mBarCanvas = null;
		flyBar.mPlusImg = null;
		flyBar.mIcoImg = null;
		flyBar.mNumImg.Clear();
	}
	
	private void UpdateFlyAnimate()
	{
		// Iterates backwards so RemoveAt(i) on a finished item does not skip the next one.
		for (int i = mFlyFontObjs.Count - 1; i >= 0; --i)
		{
			FlyFontItem flyBar = mFlyFontObjs[i];
			
			bool isDieFly = false;
			if (flyBar.mMoveStage == eMoveStage.eMoveUp)
			{
				Vector3 pos = flyBar.mBarCanvas.fdTransform.position;
				// Speed falls linearly from mSpeed to zero at the peak. Alpha rises from 0 and
				// reaches 1 after mMoveFadeTime (0.3s by default).
				Vector3 evec = mSpeed - flyBar.mMoveTimer * mAccelerate;
				pos += evec*Time.deltaTime;
				flyBar.mBarCanvas.fdTransform.position = pos;
				flyBar.mMoveTimer += Time.deltaTime;
				float reColorA = (1f/mMoveFadeTime) * flyBar.mMoveTimer;
				if (reColorA > 1)
				    reColorA = 1;

				flyBar.mPlusImg.color.a = reColorA;
				flyBar.mIcoImg.color.a = reColorA;
				for (int j = 0; j < flyBar.mNumImg.Count; ++j)
				{
					flyBar.mNumImg[j].color.a = reColorA;
				}

				// Switches to falling once the rise reaches mEndPointY, restarting the timer for
				// the fall.
				if (Mathf.Abs(pos.y - flyBar.mOrigPosY) >= mEndPointY)
				{
					flyBar.mMoveTimer = 0;
					flyBar.mMoveStage = eMoveStage.eMoveDown;
				}
			}
			else if (flyBar.mMoveStage == eMoveStage.eMoveDown)
			{
				Vector3 pos = flyBar.mBarCanvas.fdTransform.position;
				// Falls with speed growing from zero, mirroring the rise. Alpha holds at 1 until
				// mOneMoveTime-mMoveFadeTime (0.2s), then drops linearly to 0 by 0.5s.
				Vector3 evec = flyBar.mMoveTimer * mAccelerate;
				pos -= evec*Time.deltaTime;
				flyBar.mBarCanvas.fdTransform.position = pos;
				flyBar.mMoveTimer+=Time.deltaTime;
				float up2downTime = mOneMoveTime - mMoveFadeTime;
				float reColorA = 1f-((1f/mMoveFadeTime)*(flyBar.mMoveTimer - up2downTime));
				if (flyBar.mMoveTimer <= up2downTime)
					reColorA = 1;
				if (reColorA < 0)
					reColorA = 0;

				flyBar.mPlusImg.color.a = reColorA;
				flyBar.mIcoImg.color.a = reColorA;
				for (int j = 0; j < flyBar.mNumImg.Count; ++j)
				{
					flyBar.mNumImg[j].color.a = reColorA;
				}
				
				if (pos.y <= flyBar.mOrigPosY)
				{
					flyBar.mMoveTimer = 0;
					isDieFly = true;
				}
			}
	
			// Finished items are hidden and kept for reuse rather than destroyed.
			if (isDieFly)
			{
				flyBar.mRootNode.SetActive(false);
				mNoUseFlyObjs.Add(flyBar);
				mFlyFontObjs.RemoveAt(i);
			}
		}
	}
}

public class UIDisplayBase
{
	protected Camera mUICamera;

	/// <summary>
	/// Needs mUICamera set beforehand; otherwise it logs an error and leaves the canvas unchanged.
	/// </summary>
	protected void SetRenderCanvas(Transform barTransform)
	{
		if (null == mUICamera)
		{
			GSELogBase.LogErr("UIDisplayBase SetRenderCanvas mUICamera == null");
			return;
		}
		Canvas canvas = barTransform.GetComponent<Canvas>();
		canvas.renderMode = RenderMode.ScreenSpaceCamera;
		canvas.worldCamera = mUICamera;
	}
	
	/// <summary>
	/// Keeps the image's RGB and fades only its alpha. The fade ignores time scale and uses the
	/// alpha channel.
	/// </summary>
	protected void SetImgeFadeOut(Image img, float endAlhpa, float fadeTime)
	{
		if (null == img)
			return;
		
		Color endColr = new Color(img.color.r, img.color.g, img.color.b, endAlhpa);
		img.CrossFadeColor(endColr, fadeTime, true, true);
	}
}
