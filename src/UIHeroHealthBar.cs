/*
 * Hero overhead bar. Create records the unit id and, only when no canvas exists yet, builds one
 * under the hero node; it starts hidden unless the show type is eAlwaysShow. ChangeHealthBarState
 * maps a numeric state to an HpBarStyle and restarts a countdown. UpdateHealthBarStyle shows or
 * hides the frame, icon, timer and text parts to match, and Update shrinks the timer fill each
 * frame while the bar is active. UnitDead and Release zero the countdown before the base reset.
 * UIHeroTopTips shows a text tip over the unit with an endlessly looping dot animation.
 */
using UnityEngine;
using DG.Tweening;
/*************** 主角头顶血条 ***************/
public class UIHeroHealthBar : UIHealthBarBase
{
    public static string TemplateHeroHealthBar = "Prefab/UIPrefab/UIBattle/OverHead_FD/template_health_bar_hero_fd";
    // 中间层UI相关
    private SuperTextMesh mTxtState;
    /// <summary>
    /// Countdown length and remaining seconds, both set by ChangeHealthBarState; the timer fill is
    /// their ratio.
    /// </summary>
    protected float mBfMaxTime;
    protected float mBfCurTime;
    private HpBarStyle mHpBarStyle = HpBarStyle.eNormal;
    public UIHeroHealthBar()
    {
    }

    /// <summary>
    /// 创建血条
    /// </summary>
    public override void Create(Camera renderCamera, int unitNetId, float apearDelay)
    {
        mNetID = unitNetId;
        // The id is updated on every call, but the canvas is built only once per instance until
        // Release.
        if (mTransInfo == null)
        {
            mUICamera = renderCamera;
            UIHealthBarRoot.InitRootCanvas();
            InitBarTrans();
            if (mShowType == HpShowType.eAlwaysShow)
            {
                ActiveHealthBar(true);
            }
            else
            {
                ActiveHealthBar(false);
            }
        }
    }

    /// <summary>
    ///更新血条样式
    /// </summary>
    public void UpdateHealthBarStyle()
    {
        if (mTransInfo == null || mTxtState == null)
        {
            return;
        }

        // The state word is picked by the style's integer value, 0 to 2.
        mTxtState.text = UIUnitTopObjCtrl.mHpStateWord[(int)mHpBarStyle];
        // Parts are hidden by scaling them to zero rather than by deactivating them.
        if (mHpBarStyle == HpBarStyle.eNormal)
        {
            mTxtState.enabled = false;
            mTransInfo.mHpImg.SpriteName = "progress_hp_scene_player";
            mTransInfo.mHpFrame.localScale = Vector3.zero;
            mTransInfo.mIconImg.localScale = Vector3.zero;
            mTransInfo.mTimerImg.localScale = Vector3.zero;
            mTransInfo.mTxtBgImg.localScale = Vector3.zero;
        }
        else
        {
            mTxtState.enabled = true;
            mTransInfo.mTimerImg.localScale = Vector3.one;
            mTransInfo.mTxtBgImg.localScale = Vector3.one;
            if (mHpBarStyle == HpBarStyle.eSuper)
            {
                mTransInfo.mIconImg.localScale = Vector3.zero;
                mTransInfo.mHpFrame.localScale = Vector3.one;

                mTransInfo.mHpImg.SpriteName = "progress_hp_scene_player";
            }
            else if (mHpBarStyle == HpBarStyle.eImmune)
            {
                mTransInfo.mIconImg.localScale = Vector3.one;
                mTransInfo.mHpFrame.localScale = Vector3.zero;

                mTransInfo.mHpImg.SpriteName = "state_invincible";
            }
        }
    }

    /// <summary>
    /// 血条状态切换(如：大招激活状态，无敌状态等)
    /// 无敌状态 = 6; // 判断当前无敌状态 和大招无敌(无敌 = 14)
    /// 大招符文 = 11;
    /// </summary>
    public override void ChangeHealthBarState(int hpBarState, float bfTime)
    {
        // Both times reset on every call, even when the style stays the same, so a repeated state
        // restarts the countdown.
        mBfCurTime = bfTime;
        mBfMaxTime = bfTime;
        HpBarStyle currBarStyle = mHpBarStyle;
        // 11 maps to eSuper, 6 or 14 to eImmune, and anything else to eNormal.
        if (hpBarState == 11)
        {
            mHpBarStyle = HpBarStyle.eSuper;
        }
        else if (hpBarState == 6 || hpBarState == 14)
        {
            mHpBarStyle = HpBarStyle.eImmune;
        }
        else
        {
            mHpBarStyle = HpBarStyle.eNormal;
        }

        // Sprites are touched only on an actual style change.
        if (currBarStyle != mHpBarStyle)
        {
            UpdateHealthBarStyle();
        }
    }

    /// <summary>
    /// 单位死亡
    /// </summary>
    public override void UnitDead()
    {
        // Zero times make UpdatedTimerBar return at its guard.
        mBfMaxTime = 0f;
        mBfCurTime = 0f;
        base.UnitDead();
    }

    /// <summary>
    /// 血条释放
    /// </summary>
    public override void Release()
    {
        mBfMaxTime = 0f;
        mBfCurTime = 0f;
        base.Release();
    }

    /// <summary>
    /// 更新函数
    /// </summary>
    public override void Update()
    {
        if (IsHpBarActive())
        {
            // 血条之前状态UI更新
            UpdatedTimerBar();
        }
    }

    /// <summary>
    /// 初始化血条信息
    /// </summary>
    private void InitBarTrans()
    {
        mTransInfo = new HpBarTransInfo();
        GameObject hpBarGo = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(TemplateHeroHealthBar, "ui_health_bar");
        // mTxtState has to be found before UpdateHealthBarStyle runs, or that call returns without
        // styling.
        mTxtState = hpBarGo.transform.Find("txt_state").GetComponent<SuperTextMesh>();
        mTransInfo.mHpBarCanvas = hpBarGo.GetComponent<BGCUFastDecalCanvas>();
        mTransInfo.mHpBarCanvas.mTransform.SetParent(UIHealthBarRoot.arrHpNode[(int)UIHealthBarRoot.HpBarType.eHeroHp]);
        mTransInfo.mHpBarCanvas.fdTransform.localScale = Vector3.one;
        mTransInfo.mHpImg = mTransInfo.mHpBarCanvas.GetSpriteByName("img_hp");
        mTransInfo.mHpFrame = mTransInfo.mHpBarCanvas.GetSpriteByName("img_frame");
        mTransInfo.mTimerImg = mTransInfo.mHpBarCanvas.GetSpriteByName("img_time_press");
        mTransInfo.mHpShadowImg = mTransInfo.mHpBarCanvas.GetSpriteByName("img_hp_shadow");
        mTransInfo.mIconImg = mTransInfo.mHpBarCanvas.GetSpriteByName("img_icon");
        mTransInfo.mTxtBgImg = mTransInfo.mHpBarCanvas.GetSpriteByName("img_txt_bg");
        // Applies the current mHpBarStyle to the fresh canvas parts.
        UpdateHealthBarStyle();
        mTransInfo.mHpImg.fillAmount = 1f;
        mTransInfo.mHpShadowImg.fillAmount = 0f;

        mTransInfo.mHpBarCanvas.fdTransform.position = mCurUnitPos;
        // mTransInfo is already assigned above, so this call keeps it as is.
        InitHpBarCanvas(mTransInfo);
    }
    /// <summary>
    /// 更新计时条
    /// </summary>
    private void UpdatedTimerBar()
    {
        if (mHpBarStyle == HpBarStyle.eNormal || mBfMaxTime <= 0f || mBfCurTime <= 0f)
        {
            return;
        }
        if (mTransInfo != null)
        {
            // Example: with a 4s state, after 1s of frames the fill is 3/4 = 0.75. Once the
            // remaining time reaches zero or below, the fill clamps to 0 and later frames stop at
            // the guard.
            mBfCurTime -= Time.deltaTime;
            mTransInfo.mTimerImg.fillAmount = Mathf.Clamp01(mBfCurTime / mBfMaxTime);
        }
    }
}

/********************* 血条上的TOPTIPS ***********************/
class UIHeroTopTips : UIUnitTopTipsBase
{
    public static string HeroTopTipsPath = "Prefab/UIPrefab/UIBattle/OverHead_FD/hero_top_tips_fd";
    private Sequence mSqTxtChange;
    public UIHeroTopTips()
    {

    }

    public override void Create(Camera renderCamera, string strTips)
    {
        // The tip canvas is built once; later calls only change the text and restart the
        // animation.
        if (mTopTipsInfo == null)
        {
            mUICamera = renderCamera;
            UIHealthBarRoot.InitRootCanvas();
            InitTopTips(HeroTopTipsPath);
        }
        mTopTipsInfo.mTopTipsTxt.text = strTips;
        // Killing the previous sequence keeps two loops from writing the same text.
        if (mSqTxtChange != null)
        {
            mSqTxtChange.Kill();
        }
        // Three 0.7s string tweens move the text to strTips with one, two and three dots, and
        // SetLoops(-1) repeats the sequence until Hide or the next Create kills it.
        Sequence sqTxtChange = DOTween.Sequence();
        mSqTxtChange = sqTxtChange;
        sqTxtChange.Append(DOTween.To(() =>
        {
            return mTopTipsInfo.mTopTipsTxt.text;
        }, x => mTopTipsInfo.mTopTipsTxt.text = x, strTips + ".", 0.7f));
        sqTxtChange.Append(DOTween.To(() =>
        {
            return mTopTipsInfo.mTopTipsTxt.text;
        }, x => mTopTipsInfo.mTopTipsTxt.text = x, strTips + "..", 0.7f));
        sqTxtChange.Append(DOTween.To(() =>
        {
            return mTopTipsInfo.mTopTipsTxt.text;
        }, x => mTopTipsInfo.mTopTipsTxt.text = x, strTips + "...", 0.7f));
        sqTxtChange.SetLoops(-1);

        ActiveTopTips(true);
    }

    public override void Hide()
    {
        if (mSqTxtChange != null)
        {
            mSqTxtChange.Kill();
            mSqTxtChange = null;
        }
        ActiveTopTips(false);
    }
}
