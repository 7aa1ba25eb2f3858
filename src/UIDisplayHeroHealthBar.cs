/*
 * Builds and drives a hero's overhead bar from pooled decal sprites. Create picks a prefab by team
 * or neutral status, widens the background, HP and timer sprites by the bar scale, and places a
 * tick on the HP sprite for each full mHeroMarkHp below maximum HP. Each frame Update moves the
 * canvas to the given world position and counts down the timer and appear delay. It also re-reads
 * maximum and current health from BattleLogicUtil by mNetID and re-lays the ticks when the maximum
 * changes. OnHealthBarAttack stores the health fraction that AttackHideMark uses to hide ticks at
 * or above it. Release returns the canvas to the pool so Create can build it again.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIDisplayHeroHealthBar : UIDisplayHealthBarBase
{
    public static string HeroBarRedName = "Prefab/UIPrefab/UIBattle/OverHead_FD/hero_bar_red";
    public static string HeroBarBlueName = "Prefab/UIPrefab/UIBattle/OverHead_FD/hero_bar_blue";
    public static string HeroBarGreenName = "Prefab/UIPrefab/UIBattle/OverHead_FD/hero_bar_green";

    public static string HeroBarMark = "Prefab/UIPrefab/UIBattle/OverHead_FD/template_hero_mark";

    /// <summary>
    /// Template that CreateMark clones for every tick, so it must be assigned before any bar whose
    /// maximum HP needs a tick is built.
    /// </summary>
    public static BGCUFastDecalSprite markSprite;

    /// <summary>
    /// Shared by all instances and captured only once, from the first bar built and after that
    /// bar's fBarScale was applied; later bars never overwrite them.
    /// </summary>
    static bool mIsSetOriginInfo = false;
    static Vector2 mHpOriginSize = Vector2.one;
    static Vector2 mHpWhiteOriginSize = Vector2.one;
    static Vector2 mTimerOriginSize = Vector2.one;

    float mTimerMax = 0;
    /// <summary>
    /// Reciprocal of the starting timer length, so mTimerMax * mDecreaseSpd maps remaining time to
    /// a 0..1 fill; e.g. timeMax 5 gives 0.2, and 2.5 s left fills half.
    /// </summary>
    float mDecreaseSpd = 0;
    float mHPMax = 1f;

    /// <summary>
    /// Seconds left before a delayed bar may first appear; Update counts it down.
    /// </summary>
    float mApearDelay = 0;
    /// <summary>
    /// mCurScale is the health fraction from the last attack; mPreScale is the highest fraction
    /// Update has applied, so a rise above it re-shows ticks.
    /// </summary>
    float mCurScale = 0;
    float mPreScale = 0;
    HeroTransInfo mTransInfo;

    /// <summary>
    /// Fog visibility flag; false blocks showing and also stops per-frame work through
    /// IsNeedAcceptMsg.
    /// </summary>
    bool mCanBeShow = true;

    public int mNetID;

    /// <summary>
    /// Running counter appended to cloned tick names so each clone from this instance gets its own
    /// suffix; Release does not reset it.
    /// </summary>
    int markCount = 0;

    public static int countDebugNum = 0;
    List<HeroMarkInfo> mMarkObjs = new List<HeroMarkInfo>();

    public override void Create(Camera renderCamera, bool isRedTeam, int unitNetId, float fBarScale, float hpMax, float shieldMax, float timeMax, float apearDelay, bool isMyUnit, float mpMax, bool isNeutralHero, bool isMyTeam)
    {
        // A non-null mTransInfo means the bar is already built, so a repeated Create is ignored
        // until Release clears it.
        if (mTransInfo != null)
            return;

        mNetID = unitNetId;

        mTransInfo = new HeroTransInfo();

        mHPMax = hpMax;
        mTimerMax = timeMax;

        mUICamera = renderCamera;
        mIsMyUnit = isMyUnit;

        // mHPMax is assigned above because InitBarTrans builds the ticks from it; a zero mHPMax
        // leaves the bar without ticks.
        InitRootBar();
        InitBarTrans(isRedTeam, fBarScale, isNeutralHero);

        // The show type is read from config key cuui_hp_showtype, with 1 passed as the fallback,
        // and cast to eShowType.
        int showType = 1;
        showType = (int)U1G.BGConfigManager.TryGetDouble("cuui_hp_showtype", showType);

        mDecreaseSpd = timeMax > 0 ? 1f / timeMax : 0f;
        mApearDelay = 0;
        // With a delay the bar is hidden now, NotifyShow skips showing while mApearDelay > 0, and
        // Update shows the bar once the delay runs out.
        if (apearDelay > 0)
        {
            AppearHealthBar(false);
            mApearDelay = apearDelay;
        }

        NotifyShow((eShowType)showType);
    }

    /// <summary>
    /// Reads the canvas object's own active flag, so mTransInfo must already be built.
    /// </summary>
    bool IsAppear()
    {
        return mTransInfo.mHeroBarCanvas.transform.gameObject.activeSelf;
    }

    public override void AppearHealthBar(bool appear, bool forceRelease = false, bool isInMainBarCall = false)
    {
        if (mTransInfo != null && mTransInfo.mHeroBarCanvas != null)
        {
            // Ordinary calls record the requested state in mCurNoMainBarPosShow and only toggle
            // the canvas while mIsInMainBar is false; calls with isInMainBarCall toggle it
            // directly.
            if (!isInMainBarCall)
            {
                mCurNoMainBarPosShow = appear;
                if (!mIsInMainBar)
                {
                    mTransInfo.mHeroBarCanvas.gameObject.SetActive(appear);
                }

                // Only a hide combined with forceRelease also tears the bar down.
                if (appear == false && forceRelease == true)
                {
                    Release();
                }
            }
            else
            {
                mTransInfo.mHeroBarCanvas.gameObject.SetActive(appear);
            }
        }
    }

    public override void Release()
    {
        // Tick sprites are detached from the canvas before the canvas goes back to the pool.
        for (int i = 0; i < mMarkObjs.Count; i++)
        {
            if (mMarkObjs[i].mMarkSprite != null)
            {
                mTransInfo.mHeroBarCanvas.RemoveSprite(mMarkObjs[i].mMarkSprite);
                mMarkObjs[i].mMarkSprite = null;
            }
        }

        if (mTransInfo != null)
        {
            // Colors and position are reset before pooling, so a reused canvas starts white at the
            // origin.
            ResetFadeColor();
            mTransInfo.mHeroBarCanvas.fdTransform.position = Vector3.zero;
            BGObjectPoolManager.Instance.Destroy(mTransInfo.mHeroBarCanvas.gameObject);
            mTransInfo.Reset();
            mTransInfo = null;
        }

        mMarkObjs.Clear();

        mTransInfo = null;
        // Values return to their field defaults so a later Create builds the bar from scratch.
        mHPMax = 1f;
        mTimerMax = 0;
        mDecreaseSpd = 0;
        mCurScale = 0;
        mPreScale = 0;

        base.Release();
    }

    public override void NotifyShow(eShowType showType)
    {
        if (mTransInfo == null)
        {
            return;
        }

        mStayTimer = 0;
        mShowType = showType;

        if (showType == eShowType.eNoneShow)
        {
            AppearHealthBar(false);
        }
        else
        {
            // Any show type other than eNoneShow is stored as eAlwaysShow.
            mShowType = eShowType.eAlwaysShow;
            // Showing waits for fog visibility and for the appear delay to run out.
            if (mCanBeShow && mApearDelay <= 0)
            {
                AppearHealthBar(true);
            }
        }
    }

    public override void OnHealthBarAttack(float curPoint, float curShieldPoint, bool isFightAdvantage)
    {
        if (!IsNeedAcceptMsg())
            return;

        // The advantage tint is applied before the zero-max check, so it updates even when no
        // fraction can be computed.
        SetFightAdvantage(mTransInfo.mHPWhiteImg, isFightAdvantage);

        if (Mathf.Abs(mHPMax) <= float.Epsilon)
            return;

        // e.g. 450 of 1000 HP gives 0.45, which hides every tick placed at 0.45 or above.
        mCurScale = curPoint / mHPMax;
        AttackHideMark(mCurScale);

        return;
    }

    public override void OnBecameOldSoldier()
    {
    }

    public override void Update(Vector3 worldPos)
    {
        if (!IsNeedAcceptMsg())
        {
            return;
        }

        // Position, main-bar placement, the hit effect and tick re-showing only run while the
        // canvas is active; the timer, tick layout, HP fill and delay keep running while it is
        // hidden.
        if (IsAppear())
        {
            mTransInfo.mHeroBarCanvas.fdTransform.position = worldPos;

            FreshShowByPosInOutMainBar(mTransInfo.mBGImg.anchoredPosition3D, mHeroBarHeightInMainBar);

            UpdateHealthPointEfx(mTransInfo.mHPWhiteImg);

            // A heal that raises mCurScale above the last applied fraction shows again the ticks
            // below the new fraction.
            if (mPreScale < mCurScale)
            {
                AttackHideMark(mCurScale);
                mPreScale = mCurScale;
            }
        }

        UpdatedTimerBar();
        UpdateHeroBarMark();
        UpdateHPAmount();
        // When the delay crosses zero, the bar appears only if it is still hidden, not set to
        // eNoneShow and not fogged.
        if (mApearDelay > 0)
        {
            mApearDelay -= Time.deltaTime;

            if (mApearDelay <= 0 && IsAppear() == false &&
                mShowType != eShowType.eNoneShow && mCanBeShow)
            {
                AppearHealthBar(true);
            }
        }
    }

    public override bool GetIsFogHide()
    {
        // Returns the flag stored by SetIsFogHide, which is true when the bar may show.
        return mCanBeShow;
    }

    public override void SetIsFogHide(bool isFogVisible)
    {
        if (mTransInfo == null || mTransInfo.mHeroBarCanvas == null)
            return;

        // The hide runs before mCanBeShow changes; the bar is shown again only for eAlwaysShow
        // with no delay left.
        if (isFogVisible == false)
        {
            AppearHealthBar(false);
        }
        mCanBeShow = isFogVisible;

        if (mCanBeShow && mShowType == eShowType.eAlwaysShow && mApearDelay <= 0)
        {
            AppearHealthBar(true);
        }

        if (mCanBeShow == false)
        {
            AppearHealthBar(false);
        }
    }

    public override void OnTeamIdxChange(int teamIdx)
    {

    }

    void InitBarTrans(bool isRedTeam, float fBarScale, bool isNeutralHero)
    {
        string strBarName = string.Empty;
        // Neutral status takes precedence over team color.
        if (isNeutralHero)
        {
            strBarName = HeroBarGreenName;
        }
        else if (isRedTeam)
        {
            strBarName = HeroBarRedName;
        }
        else
        {
            strBarName = HeroBarBlueName;
        }

        mTransInfo.mHeroBarCanvas = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(strBarName, "ui_health_bar",true).GetComponent<BGCUFastDecalCanvas>();

        int showType = 1;
        showType = (int)U1G.BGConfigManager.TryGetDouble("cuui_hp_showtype", showType);
        // This runs with mTransInfo already set; Create calls NotifyShow again after the delay is
        // known.
        NotifyShow((eShowType)showType);

        mTransInfo.mHeroBarCanvas.mTransform.SetParent(mHeroNode);
        mTransInfo.mHeroBarCanvas.fdTransform.localScale = Vector3.one;

        // Scales below 1 are raised to 1, so widths never shrink; e.g. 0.8 becomes 1, while 1.5
        // widens the background, HP and timer sprites by half.
        if (fBarScale <= 1)
        {
            fBarScale = 1;
        }

        mTransInfo.mBGImg = mTransInfo.mHeroBarCanvas.GetSpriteByName("bg");
        mTransInfo.mHPImg = mTransInfo.mHeroBarCanvas.GetSpriteByName("hp_bar");
        mTransInfo.mTimerImg = mTransInfo.mHeroBarCanvas.GetSpriteByName("timer");
        mTransInfo.mHPWhiteImg = mTransInfo.mHeroBarCanvas.GetSpriteByName("hp_hit_bar");
        mTransInfo.mOldSoldierBarImg = mTransInfo.mHeroBarCanvas.GetSpriteByName("old_soldier_hp_bar");
        mTransInfo.mHighLightCoverImg = mTransInfo.mHeroBarCanvas.GetSpriteByName("high_light_cover");


        mTransInfo.mBGImg.localScale = Vector3.one;

        //scale bgImg
        mTransInfo.mBGImg.size = new Vector2(mTransInfo.mBGImg.size.x * fBarScale, mTransInfo.mBGImg.size.y);
        //scale hpImg
        mTransInfo.mHPImg.size = new Vector2(mTransInfo.mHPImg.size.x * fBarScale, mTransInfo.mHPImg.size.y);
        //scale timer
        mTransInfo.mTimerImg.size = new Vector2(mTransInfo.mTimerImg.size.x * fBarScale, mTransInfo.mTimerImg.size.y);
        mTransInfo.mHPWhiteImg.localScale = Vector3.one;

        mTransInfo.mOldSoldierBarImg.SetActive(false);

        // The highlight cover is sized from the already widened background, plus
        // mBarHighLightPadding on each axis.
        mTransInfo.mHighLightCoverImg.size = new Vector2(mTransInfo.mBGImg.size.x + mBarHighLightPadding, mTransInfo.mBGImg.size.y + mBarHighLightPadding);
        mTransInfo.mHighLightCoverImg.SetActive(false);

        if (!mIsSetOriginInfo)
        {
            mHpOriginSize = mTransInfo.mHPImg.size;
            mHpWhiteOriginSize = mTransInfo.mHPWhiteImg.size;
            mTimerOriginSize = mTransInfo.mTimerImg.size;
            mIsSetOriginInfo = true;
        }

        // The bar starts at full HP with an empty hit overlay.
        mTransInfo.mHPImg.fillAmount = 1f;
        mTransInfo.mHPWhiteImg.fillAmount = 0f;

        ResetFadeColor();

        // Ticks are placed after the HP sprite has its final width, because their x offsets depend
        // on it.
        InitHeroBarMark();


        Vector3 pos = mInitPos;
        // The z of mInitPos is dropped.
        mTransInfo.mHeroBarCanvas.fdTransform.position = new Vector3(pos.x, pos.y, 0);
        mTransInfo.mHeroBarCanvas.gameObject.SetActive(true);     
    }
    //初始化英雄血量分割标记
    void InitHeroBarMark()
    {
        if (mTransInfo == null || mTransInfo.mBGImg == null)
        {
            return;
        }

        if (Mathf.Abs(mHPMax) <= float.Epsilon)
            return;

		// One tick per full mHeroMarkHp below the maximum: with 1000 per tick, a maximum of 2500
		// gives ceil(2.5)-1 = 2 ticks at 0.4 and 0.8, and a maximum of exactly 2000 gives 1 tick
		// at 0.5.
		float markCount = Mathf.Ceil(mHPMax / mHeroMarkHp) - 1;
		if (markCount < 1)
		{
			return;
		}

		float curHp = 0f;
		for (int i = 1; i <= markCount; i++)
		{
			HeroMarkInfo info = new HeroMarkInfo();

			curHp = curHp + mHeroMarkHp;

            info.mMarkSprite = CreateMark();
            mTransInfo.mHeroBarCanvas.AddSprite(info.mMarkSprite);

			info.mMarkScale = curHp / mHPMax;
			info.mMarkSprite.fdTransform.SetParent(mTransInfo.mHPImg.fdTransform);
			// Converts the fraction to x by subtracting half the width, which puts fraction 0.5 at
			// x 0; width 100 at 0.4 gives 40 - 50 = -10.
			var localX = mTransInfo.mHPImg.size.x * info.mMarkScale - mTransInfo.mHPImg.size.x / 2f;
			info.mMarkSprite.anchoredPosition = new Vector2(localX, 0);
            info.mMarkSprite.localScale = Vector3.one;
            info.mMarkSprite.canvasRoot = mTransInfo.mHPImg.canvasRoot;

			mMarkObjs.Add(info);
		}
    }

    BGCUFastDecalSprite CreateMark()
    {
        var sprite = markSprite.Clone();
        sprite.name = sprite.name + markCount;
        ++markCount;
        return sprite;
    }

    //根据最新英雄属性刷新血量分割标记
    void UpdateHeroBarMark()
    {
        // This runs every frame but only does work when the game's maximum HP differs from the
        // cached value.
        float hpMax = (float)BattleLogicUtil.GetUnitInt(mNetID, (int)EUnitInt.HitPointsMax);
        if (Mathf.Abs(mHPMax - hpMax) <= float.Epsilon)
            return;

        mHPMax = hpMax;

        if (mTransInfo == null || mTransInfo.mBGImg == null)
        {
			return;
		}

        if (Mathf.Abs(mHPMax) <= float.Epsilon)
            return;

		// Same count as InitHeroBarMark, clamped at zero; existing ticks are still processed when
		// the count falls to zero so they can be hidden.
		int markCount = Mathf.Max((int)Mathf.Ceil(mHPMax / mHeroMarkHp) - 1, 0);
		if (markCount < 1 && mMarkObjs.Count == 0)
		{
			return;
		}

		float markCurHp = 0f;
		int countCurMark = mMarkObjs.Count;
		// When the count grows or stays the same, existing ticks are repositioned and new clones
		// fill the extra slots.
		if (countCurMark <= markCount)
		{
            for (int i = 0; i < markCount; ++i)
            {
                markCurHp += mHeroMarkHp;
				HeroMarkInfo info = null;
                if (i < countCurMark)
				{
					info = mMarkObjs[i];
				}
				else
				{
					info = new HeroMarkInfo();
					info.mMarkSprite = CreateMark();
                    mTransInfo.mHeroBarCanvas.AddSprite(info.mMarkSprite);

					info.mMarkSprite.fdTransform.SetParent(mTransInfo.mHPImg.fdTransform);
					mMarkObjs.Add(info);
				}
				info.mMarkScale = markCurHp / mHPMax;

				var localX = mTransInfo.mHPImg.size.x * info.mMarkScale - mTransInfo.mHPImg.size.x / 2f;
				info.mMarkSprite.anchoredPosition = new Vector2(localX, 0);
				info.mMarkSprite.canvasRoot = mTransInfo.mHPImg.canvasRoot;
                info.mMarkSprite.localScale = Vector3.one;
			}
		}
		else
		{
            // When the count shrinks, surplus ticks stay in the list but are scaled to zero with
            // an infinite fraction, so AttackHideMark's <= test always hides them; they are
            // repositioned if the count rises again.
            for (int i = 0; i < markCount; ++i)
            {
                markCurHp += mHeroMarkHp;
				HeroMarkInfo info = mMarkObjs[i];
				info.mMarkScale = markCurHp / mHPMax;
				var localX = mTransInfo.mHPImg.size.x * info.mMarkScale - mTransInfo.mHPImg.size.x / 2f;
				info.mMarkSprite.anchoredPosition = new Vector2(localX, 0);
				info.mMarkSprite.canvasRoot = mTransInfo.mHPImg.canvasRoot;
                info.mMarkSprite.localScale = Vector3.one;
                info.mMarkSprite.fdTransform.localScale = Vector3.one;
			}

            for (int i = markCount; i < countCurMark; ++i)
            {
				HeroMarkInfo info = mMarkObjs[i];
				info.mMarkScale = float.PositiveInfinity;
				info.mMarkSprite.fdTransform.localScale = Vector3.zero;
			}
		}
    }

    void UpdateHPAmount()
    {
        int currentHp = (int)BattleLogicUtil.GetUnitAttr(mNetID, (int)EUnitAttr.Health);
        // Health is truncated to int before dividing; e.g. 450 of 1000 gives 0.45.
        float fillAmount = Mathf.Clamp01(currentHp / mHPMax);

        // Rises are applied at once; drops are passed to SetHealthPointEfx together with the HP
        // and hit sprites.
        if (fillAmount > mTransInfo.mHPImg.fillAmount)
        {
            mTransInfo.mHPImg.fillAmount = fillAmount;
        }
        else if (fillAmount < mTransInfo.mHPImg.fillAmount)
        {
            SetHealthPointEfx(
                                currentHp,
                                mHPMax,
                                mTransInfo.mHPImg,
                                mTransInfo.mHPWhiteImg);
        }
    }

    void AttackHideMark(float fScale)
    {
        for (int i = 0; i < mMarkObjs.Count; i++)
        {
            if (fScale <= mMarkObjs[i].mMarkScale)
            {
                if (mMarkObjs[i].mMarkSprite != null)
                    mMarkObjs[i].mMarkSprite.fdTransform.localScale = Vector3.zero;
            }
            else
            {
                if (mMarkObjs[i].mMarkSprite != null)
                    mMarkObjs[i].mMarkSprite.fdTransform.localScale = Vector3.one;
            }
        }
    }

    void ResetFadeColor()
    {
        Color resetColor = Color.white;
        mTransInfo.mBGImg.color = resetColor;
        mTransInfo.mHPImg.color = resetColor;
		mTransInfo.mHPWhiteImg.color = resetColor;
		mTransInfo.mTimerImg.color = resetColor;
	}

    bool IsNeedAcceptMsg()
    {
        // Gate shared by Update, the timer and attack handling: nothing runs without a built bar,
        // under eNoneShow, or while fogged.
        if (mTransInfo == null || mShowType == eShowType.eNoneShow || !mCanBeShow)
        {
            return false;
        }

        return true;
    }

    void UpdatedTimerBar()
    {
        if (!IsNeedAcceptMsg())
            return;

        // A positive timer counts down and hides the bar when it expires; a zero timeMax never
        // counts down and leaves the fill at 0, because mDecreaseSpd is 0.
        if (mTimerMax > 0)
        {
            mTimerMax -= Time.deltaTime;

            if (mTimerMax <= 0)
            {
                AppearHealthBar(false);
            }
        }

        if (IsAppear() && mTransInfo != null)
        {
            // The fill is remaining time times the reciprocal of the starting time, clamped to
            // 0..1.
            mTransInfo.mTimerImg.fillAmount = Mathf.Clamp01(mTimerMax * mDecreaseSpd);
        }
    }

    /// <summary>
    /// Holds the pooled canvas and the named sprites looked up in it; Reset drops every reference
    /// once the canvas has been pooled.
    /// </summary>
    class HeroTransInfo
    {
        public BGCUFastDecalCanvas mHeroBarCanvas;

        public BGCUFastDecalSprite mBGImg;
        public BGCUFastDecalSprite mHPImg;
        public BGCUFastDecalSprite mHPWhiteImg;
        public BGCUFastDecalSprite mTimerImg;
        public BGCUFastDecalSprite mOldSoldierBarImg;
        public BGCUFastDecalSprite mHighLightCoverImg;

        public void Reset()
        {
            mHeroBarCanvas = null;
            mBGImg = null;
            mHPImg = null;
            mHPWhiteImg = null;
            mTimerImg = null;
            mOldSoldierBarImg = null;
            mHighLightCoverImg = null;
        }
    }

    /// <summary>
    /// A tick sprite and its position along the HP bar as a fraction of maximum HP;
    /// PositiveInfinity marks a surplus tick.
    /// </summary>
    class HeroMarkInfo
    {
        public BGCUFastDecalSprite mMarkSprite;
        public float mMarkScale;
    }
}
