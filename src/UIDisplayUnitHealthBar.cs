/*
 * Drives one overhead bar for a battle unit, building or neutral creature, built from a pooled
 * decal canvas whose prefab depends on bar type and team. Create only records its parameters and
 * applies the configured show mode. The canvas, its named child sprites and the layout are built
 * lazily by InitResource, the first time AppearHealthBar is asked to show the bar. Each frame
 * Update polls the unit's current and maximum health and its level through BattleLogicUtil, moves
 * the bar, and runs the damage, level and highlight effects, plus the stay-then-fade timing in
 * attack-show mode. Fog visibility and the show mode together decide whether any of this runs, and
 * Release returns the canvas to the pool so the bar can be built again.
 */
using UnityEngine;
public class UIDisplayUnitHealthBar : UIDisplayHealthBarBase
{
    /// <summary>
    /// Indexed by mTeamIdx, 0 for red and 1 for blue; the unit level is appended to form the sprite
    /// name, so a blue unit at level 3 uses "unit_blue_level3".
    /// </summary>
    public static string[] TemplateUnitLevelPath = {
        "unit_red_level",
        "unit_blue_level",
    };
    public static string TemplateHealthBarRed = "Prefab/UIPrefab/UIBattle/OverHead_FD/template_health_bar_red";
    public static string TemplateHealthBarBlue = "Prefab/UIPrefab/UIBattle/OverHead_FD/template_health_bar_blue";

    public static string TemplateHealthBarBuildingRed = "Prefab/UIPrefab/UIBattle/OverHead_FD/template_building_bar_red";
    public static string TemplateHealthBarBuildingBlue = "Prefab/UIPrefab/UIBattle/OverHead_FD/template_building_bar_blue";

    public static string TemplateHealthBarNeutralBigGreen = "Prefab/UIPrefab/UIBattle/OverHead_FD/template_neutral_bar_big_green";
    public static string TemplateHealthBarNeutralSmallGreen = "Prefab/UIPrefab/UIBattle/OverHead_FD/template_neutral_bar_small_green";

    /// <summary>
    /// Smallest share of the inner width that either HP or shield may take when both are shown;
    /// with 0.1 the HP part stays between 10% and 90% of the width.
    /// </summary>
    public static float sBarScaleMin = 0.1f;

    private bool mHasShield = false;
    private bool mHasMp = false;
    private float mShieldMax = 1;
    private float mHPMax = 1;
    private float mMPMax = 1;
    /// <summary>
    /// Last level shown, compared with the unit's current level so the level sprite is only rebuilt
    /// when it changes.
    /// </summary>
    private int mCurUnitLevel = 0;

    /// <summary>
    /// Null until InitResource runs and again after Release; most methods check it and do nothing
    /// while it is null.
    /// </summary>
    private UnitTransInfo mTransInfo = null;
    private UIDisplayHealthBarBase.eBarType mBarType;
    /// <summary>
    /// Counts down in Update while positive; when it reaches zero, an always-show bar that is
    /// hidden or collapsed is shown.
    /// </summary>
    private float mApearDelay = 0;
    private bool mIsRedTeam = false;
    /// <summary>
    /// Fog visibility, set through SetIsFogHide; while false, Update and attack notifications are
    /// ignored unless the show mode is forced.
    /// </summary>
    private bool mCanBeShow = true;
    
    private Vector3 mLevelToBarRelativePos = Vector3.zero;

    /// <summary>
    /// Scratch colour for the highlight fade; only its alpha is changed, so the cover is always
    /// written back as white.
    /// </summary>
    private Color color = Color.white;

    public UIDisplayUnitHealthBar(UIDisplayHealthBarBase.eBarType type)
    {
        mBarType = type;
    }
    /// <summary>
    /// Picks the prefab: building and plain unit bars by team colour, while both neutral sizes use
    /// green whatever the team. The pooled instance is activated here, and later visibility goes
    /// through AppearHealthBar.
    /// </summary>
    private void InitTransform(out BGCUFastDecalCanvas canvas,bool isRedTeam, UIDisplayHealthBarBase.eBarType barType)
    {
        mIsRedTeam = isRedTeam;
        if (barType == UIDisplayHealthBarBase.eBarType.eBuildingHp)
        {
            if (isRedTeam)
            {
                canvas = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(TemplateHealthBarBuildingRed, "ui_health_bar", true).GetComponent<BGCUFastDecalCanvas>();
            }
            else
            {
                canvas = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(TemplateHealthBarBuildingBlue, "ui_health_bar", true).GetComponent<BGCUFastDecalCanvas>();
            }
        }
        else if (barType == UIDisplayHealthBarBase.eBarType.eNeutralBigHp)
        {
            canvas = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(TemplateHealthBarNeutralBigGreen, "ui_health_bar", true).GetComponent<BGCUFastDecalCanvas>();

        }
        else if (barType == UIDisplayHealthBarBase.eBarType.eNeutralSmallHp)
        {
            canvas = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(TemplateHealthBarNeutralSmallGreen, "ui_health_bar", true).GetComponent<BGCUFastDecalCanvas>();
        }
        else
        {
            if (isRedTeam)
            {
                canvas = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(TemplateHealthBarRed, "ui_health_bar", true).GetComponent<BGCUFastDecalCanvas>();
            }
            else
            {
                canvas = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(TemplateHealthBarBlue, "ui_health_bar", true).GetComponent<BGCUFastDecalCanvas>();
            }
        }

        canvas.gameObject.SetActive(true);
    }

    /// <summary>
    /// Guarded by mTransInfo, so a bar that is already built ignores a second Create; Release
    /// clears it to allow reuse.
    /// </summary>
    public override void Create(Camera renderCamera,bool isRedTeam,
        int unitNetId,float fBarScale, float hpMax,
        float shieldMax, float timeMax, float apearDelay, bool isMyUnit, float mpMax, bool isNeutralHero, bool isMyTeam)
    {
        if (mTransInfo != null) {
            return;
        }
        
        this.renderCamera=renderCamera;
        this.isRedTeam=isRedTeam;
        this.unitNetId=unitNetId;
        this.fBarScale=fBarScale;
        this.hpMax=hpMax;
        this.shieldMax=shieldMax;
        this.timeMax=timeMax;
        this.apearDelay=apearDelay;
        this.isMyUnit = isMyUnit;
        this.mpMax = mpMax;
        this.isNeutralHero = isNeutralHero;
        this.isMyTeam = isMyTeam;

        // The show mode comes from the "cuui_hp_showtype" config value, falling back to 1.
        // NotifyShow applies it, and it also builds the bar when that mode shows it at once.
        int configType = 1;
        configType = (int)U1G.BGConfigManager.TryGetDouble("cuui_hp_showtype", configType);
        NotifyShow((UIDisplayHealthBarBase.eShowType)configType);
    }

    /// <summary>
    /// Order matters here: mTransInfo must exist before InitTransform writes its canvas,
    /// InitTransInfo looks up sprites only after the canvas exists, and LayOutHealthBar runs last
    /// because it sizes those sprites.
    /// </summary>
    public void InitResource()
    {
        mUICamera = renderCamera;

        mIsMyUnit = isMyUnit;
        mIsMyTeam = isMyTeam;

        InitRootBar();

        //Create Effect
        mTransInfo = new UnitTransInfo();

        mUnitNetId = unitNetId;
        // The 0.01 floor keeps the HP fraction in UpdateHPAmount from dividing by zero when the
        // unit reports no maximum health.
        mHPMax = Mathf.Max(0.01f, hpMax);
        mShieldMax = shieldMax;

        mRedTeam = isRedTeam;
        // Red gives 1 and blue 2, then one is subtracted, so red maps to index 0 and blue to 1 in
        // TemplateUnitLevelPath.
        mTeamIdx = mRedTeam ? 1 : 2;
        mTeamIdx = mTeamIdx - 1;//eTeamId从1开始记位

        mMPMax = mpMax;

        mTransInfo.mBarType = mBarType;
        InitTransform(out mTransInfo.mUnitBarCanvas, isRedTeam, mBarType);

        //init canvas id

        InitTransInfo();
        mApearDelay = 0f;

        // The parent node is chosen by bar type: neutrals, buildings, or everything else. The
        // check skips SetParent when the canvas already sits there.
        if (mBarType == UIDisplayHealthBarBase.eBarType.eNeutralSmallHp || mBarType == UIDisplayHealthBarBase.eBarType.eNeutralBigHp)
        {
            if (mTransInfo.mUnitBarCanvas.mTransform.parent != mNeutralNode)
            {
                mTransInfo.mUnitBarCanvas.mTransform.SetParent(mNeutralNode);
            }
        }
        else if (mBarType == UIDisplayHealthBarBase.eBarType.eBuildingHp)
        {
            if (mTransInfo.mUnitBarCanvas.mTransform.parent != mUnitBuildNode)
            {
                mTransInfo.mUnitBarCanvas.mTransform.SetParent(mUnitBuildNode);
            }
        }
        else
        {
            if (mTransInfo.mUnitBarCanvas.mTransform.parent != mUnitUnitNode)
            {
                mTransInfo.mUnitBarCanvas.mTransform.SetParent(mUnitUnitNode);
            }
        }
        mTransInfo.mUnitBarCanvas.fdTransform.localScale = Vector3.one;
        LayOutHealthBar(fBarScale, hpMax, shieldMax, mpMax);
    }

    //根据新的显示类型，重置显示状态：血条显示/半隐藏/完全隐藏
    public override void NotifyShow(UIDisplayHealthBarBase.eShowType showType)
    {
        mShowType = showType;
        // Clearing the stay timer stops a countdown left over from an earlier attack-show period.
        mStayTimer = 0f;
        if (mShowType == UIDisplayHealthBarBase.eShowType.eNoneShow)
        {
            AppearHealthBar(false);
        }
        else if (mShowType == UIDisplayHealthBarBase.eShowType.eAlwaysShow)
        {
            // Always-show waits for fog visibility and for the appear delay; forced always-show
            // below skips both checks.
            if (mCanBeShow && mApearDelay <= 0f)
            {
                ResetColor();
                AppearHealthBar(true);
            }
        }
        else if (mShowType == UIDisplayHealthBarBase.eShowType.eAttackShow)
        {
            AppearHealthBar(false);
            // The primed timer only ticks in Update while the canvas is active, so it takes effect
            // once OnHealthBarAttack shows the bar.
            mStayTimer = UIDisplayHealthBarBase.mStayTime;
        }
        else if (mShowType == UIDisplayHealthBarBase.eShowType.eForceAlwaysShow)
        {
            ResetColor();
            AppearHealthBar(true);
        }
    }

    public override void Update(Vector3 uiWorldPos)
    {
        // Skips all work when hidden by mode or fog, or before the bar is built.
        if (!IsNeedAcceptMsg() || mTransInfo == null)
        {
            return;
        }

        //只有显示状态才隐藏血条
        if (mTransInfo.mUnitBarCanvas.gameObject.activeSelf)
        {
            // 避开在气泡还没消散的情况下大小变为0
            if(mTransInfo.mUnitBarCanvas.fdTransform.localScale.x>0.01f || mIsInMainBar)
            {
                // 每帧更新数值
                float curMaxHP = (float)BattleLogicUtil.GetUnitAttr(mUnitNetId, (int)CombatAttrDefine.eCombatAttr.MaxHealth);
                // Max health is read every frame and replaces the cached value whenever it
                // differs, so a raised maximum rescales the fill without a new layout.
                if(Mathf.Abs(mHPMax - curMaxHP) > float.Epsilon) {
                    // 最大血量发生变化
                    mHPMax = curMaxHP;
                }

                mTransInfo.mUnitBarCanvas.fdTransform.position = uiWorldPos;
                FreshShowByPosInOutMainBar(mTransInfo.mBGImg.anchoredPosition3D, mUnitBarHeightInMainBar);

                // Heals jump straight to the new fill, while damage goes through the white hit
                // effect.
                UpdateHPAmount();
                if(mTransInfo.mShieldWhiteImg.fillAmount <= 0)     //白色血条消退后，血条改为逐档显示
                {
                    UpdateHealthPointEfx(mTransInfo.mHPWhiteImg);
                }
                if(mHasMp)
                {
                    UpdateMPRecover();
                }

                if (mShowType == UIDisplayHealthBarBase.eShowType.eAttackShow)
                {
                    AttackShowFadeOut();
                }

                FreshLevelInfo();
            }
        }

        // The delay countdown sits outside the active check, so it keeps running while the bar is
        // hidden.
        if (mApearDelay > 0f)
        {
            mApearDelay -= Time.deltaTime;
            if (mApearDelay <= 0f)
            {
                // Shows the bar only if it is still hidden or collapsed below 0.01 scale, the mode
                // is always-show, and fog allows it.
                if(!mTransInfo.mUnitBarCanvas.gameObject.activeSelf || mTransInfo.mUnitBarCanvas.fdTransform.localScale.x<0.01f)
                {
                   if (mShowType == UIDisplayHealthBarBase.eShowType.eAlwaysShow && mCanBeShow)
                   {                        
                        AppearHealthBar(true);
                   }
                }
            }
        }

        // After an advantaged hit sets the cover alpha to 1, each Update lowers it by 0.03, so it
        // is gone after 34 frames; the check stops once alpha is no longer positive.
        if (mTransInfo.mHighLightCoverImg.color.a > 0)
        {
            color.a = mTransInfo.mHighLightCoverImg.color.a - 0.03f;
            mTransInfo.mHighLightCoverImg.color = color;
        }
    }

    public override bool GetIsFogHide()
    {
        // Returns the fog visibility flag, which is true when the bar may be shown.
        return mCanBeShow;
    }

    public override void SetIsFogHide(bool isFogVisible)
    {
        // Forced always-show ignores fog entirely. Otherwise the flag is stored before the null
        // check, so it also applies to a bar built later.
        if (mShowType == eShowType.eForceAlwaysShow)
        {
            return;
        }
        mCanBeShow = isFogVisible;
        if (mTransInfo == null || mTransInfo.mUnitBarCanvas== null)
        {
            return;
        }
        if (!isFogVisible)
        {
            AppearHealthBar(false);
        }
        // Re-running NotifyShow lets an always-show bar reappear once fog clears, and builds it if
        // it was never shown.
        if (mShowType == UIDisplayHealthBarBase.eShowType.eAlwaysShow)
        {
            NotifyShow(mShowType);
        }
    }

    public override void OnHealthBarAttack(float curPoint, float curShieldPoint, bool isFightAdvantage)
    {
        // curPoint and curShieldPoint are not read here; the fill comes from polling in Update.
        if (!IsNeedAcceptMsg())
        {
            return;
        }
        //根据血条显示状态更改血条显示状态
        if (mShowType == UIDisplayHealthBarBase.eShowType.eAttackShow)
        {
            // AppearHealthBar runs before ResetColor because it may build mTransInfo, which
            // ResetColor needs. Each hit also restarts the stay timer, so a bar under steady
            // attack stays visible.
            AppearHealthBar(true);
            ResetColor();
            mStayTimer = UIDisplayHealthBarBase.mStayTime;
        }
        SetFightAdvantage(mTransInfo.mHPWhiteImg, isFightAdvantage);
        if (mHasShield)
        {
            SetFightAdvantage(mTransInfo.mShieldWhiteImg, isFightAdvantage);
        }
        // Lights the highlight cover at full alpha; Update then fades it out.
        if(isFightAdvantage)
        {
            color.a = 1f;
            mTransInfo.mHighLightCoverImg.color = color;
        }
    }

    public override void OnBecameOldSoldier()
    {
    }

    public override void AppearHealthBar(bool appear, bool forceRelease = false, bool isInMainBarCall = false)
    {
        // Asking to show a bar that does not exist yet builds it through InitResource; hiding an
        // unbuilt bar does nothing.
        if (mTransInfo == null && appear)
        {
            InitResource();
        }
        if (mTransInfo != null && mTransInfo.mUnitBarCanvas != null)
        {
            // Calls from outside main-bar handling record the wanted state in mCurNoMainBarPosShow
            // and only toggle the canvas while the bar is not in the main bar; main-bar calls
            // toggle it directly. forceRelease is not read.
            if (!isInMainBarCall)
            {
                mCurNoMainBarPosShow = appear;
                if (!mIsInMainBar)
                {
                    mTransInfo.mUnitBarCanvas.gameObject.SetActive(appear);
                }
            }
            else
            {
                mTransInfo.mUnitBarCanvas.gameObject.SetActive(appear);
            }
        }
    }

    public override void Release()
    {
        //Destroy health bar
        if (mTransInfo != null)
        {
            ResetColor();
            // Resets position and colour before handing the object back to the pool. Clearing
            // mTransInfo lets Create and InitResource accept the bar again.
            mTransInfo.mUnitBarCanvas.fdTransform.position = Vector3.zero;
            BGObjectPoolManager.Instance.Destroy(mTransInfo.mUnitBarCanvas.gameObject);
            mTransInfo.Reset();
            mTransInfo = null;
        }
        
        mHasShield = false;
        mHasMp = false;
        mUnitNetId = 0;
        mShieldMax = 1;
        mHPMax = 1;
        mCurUnitLevel = 0;
        base.Release();
    }

    public override void SetIsOldSoldier(bool isOldSoldier)
    {
        mIsOldSoldier = isOldSoldier;
        // Only plain unit bars swap the background sprite now. The flag is still stored for every
        // type and is read by GetHpBGSprite when the bar is built.
        if (mTransInfo != null && mBarType == eBarType.eUnitHp)
        {
            mTransInfo.mBGImg.SpriteName = GetHpBGSprite();
            mTransInfo.mBGImg.size = new Vector2(mTransInfo.mBGImg.size.x, mTransInfo.mBGImg.size.y);
        }
    }

    public override void OnTeamIdxChange(int teamIdx)
    {
        // teamIdx counts from 1, so 1 means red and maps to index 0. Building and neutral bars
        // keep fixed sprites, so only unit bars are recoloured.
        mRedTeam = teamIdx == 1;
        mTeamIdx = (teamIdx - 1);//eTeamId从1开始记位
        mCurUnitLevel = BattleLogicUtil.GetUnitLevel(mUnitNetId);
        if (mTransInfo != null)
        {
            if (mBarType != eBarType.eBuildingHp && mBarType != eBarType.eNeutralBigHp && mBarType != eBarType.eNeutralSmallHp)
            {
                mTransInfo.mHPImg.SpriteName = GetHpBarSprite();
                mTransInfo.mShieldImg.SpriteName = GetShieldBarSprite();
            }
            if (mTransInfo != null && mTransInfo.mLevelImgCom != null)
            {
                if (mCurUnitLevel > 0)
                {
                    // Rebuilds the level sprite name for the new team; a level of 0 or below hides
                    // the image.
                    mTransInfo.mLevelImgCom.SpriteName = TemplateUnitLevelPath[mTeamIdx] + mCurUnitLevel.ToString();
                    mTransInfo.mLevelImgCom.SetActive(true);
                }
                else
                {
                    mTransInfo.mLevelImgCom.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Looks up by name the child sprites that every bar type shares; the old-soldier bar starts
    /// hidden.
    /// </summary>
    private void initImgs(BGCUFastDecalCanvas rootCanvas)
    {
        mTransInfo.mBGImg = rootCanvas.GetSpriteByName("bg");
        mTransInfo.mHPImg = rootCanvas.GetSpriteByName("hp_bar");
        mTransInfo.mHPWhiteImg = rootCanvas.GetSpriteByName("hp_hit_bar");
        mTransInfo.mShieldImg = rootCanvas.GetSpriteByName("shield_bar");
        mTransInfo.mShieldWhiteImg = rootCanvas.GetSpriteByName("shield_hit_bar");
        mTransInfo.mOldSoldierBarImg = rootCanvas.GetSpriteByName("old_soldier_hp_bar");
        mTransInfo.mOldSoldierBarImg.SetActive(false);

        mTransInfo.mHighLightCoverImg = rootCanvas.GetSpriteByName("high_light_cover");
    }

    private void FreshLevelInfo()
    {
        // Only unit and building bars carry a level image. The level is polled every frame, and
        // the sprite is rebuilt only when it changes.
        if(mBarType != eBarType.eUnitHp && mBarType != eBarType.eBuildingHp)
        {
            return;
        }
        if (mCurUnitLevel != BattleLogicUtil.GetUnitLevel(mUnitNetId))
        {
            mCurUnitLevel = BattleLogicUtil.GetUnitLevel(mUnitNetId);
            if (mTransInfo != null && mTransInfo.mLevelImgCom != null)
            {
                if (mCurUnitLevel > 0)
                {
                    mTransInfo.mLevelImgCom.SpriteName = TemplateUnitLevelPath[mTeamIdx] + mCurUnitLevel.ToString();
                    mTransInfo.mLevelImgCom.SetActive(true);
                }
                else
                {
                    mTransInfo.mLevelImgCom.SetActive(false);
                }
            }
        }
    }
    //根据血条类型初始化血条挂载（怪物/建筑/兵）
    private void InitTransInfo()
    {
        if (mTransInfo == null)
        {
            return;
        }

        // Unit bars also get team-based sprites plus MP and level images, and building bars get a
        // level image. Neutral bars get neither, so mMagicImg and mLevelImgCom stay null;
        // LayOutHealthBar and SetImgeFadeOut step around these nulls.
        if (mBarType == UIDisplayHealthBarBase.eBarType.eUnitHp)     
        {
            initImgs(mTransInfo.mUnitBarCanvas);
            mTransInfo.mBGImg.SpriteName = GetHpBGSprite();
            mTransInfo.mHPImg.SpriteName = GetHpBarSprite();
            mTransInfo.mShieldImg.SpriteName = GetShieldBarSprite();
            mTransInfo.mMagicBGImg = mTransInfo.mUnitBarCanvas.GetSpriteByName("magic_bg");
            mTransInfo.mMagicImg = mTransInfo.mUnitBarCanvas.GetSpriteByName("power_bar");
            mTransInfo.mLevelImgCom = mTransInfo.mUnitBarCanvas.GetSpriteByName("level_img");
            //set Defult Value
            mTransInfo.mLevelImgCom.SetActive(false);
        }
        else if (mBarType == UIDisplayHealthBarBase.eBarType.eBuildingHp)
        {
            mTransInfo.mLevelImgCom = mTransInfo.mUnitBarCanvas.GetSpriteByName("level_img");
            //set Defult Value
            mTransInfo.mLevelImgCom.SetActive(false);
            initImgs(mTransInfo.mUnitBarCanvas);
        }
        else
        {
            initImgs(mTransInfo.mUnitBarCanvas);
        }
        
    }

    /// <summary>
    /// The background width is the type's base width times fBarScale. The inner area is that size
    /// minus the type's padding on each side, and the HP, shield and MP parts are placed within it.
    /// </summary>
    private void LayOutHealthBar(float fBarScale, float hpMax, float shieldMax, float mpMax)
    {
        //Perform Layout
        if (mTransInfo == null)
        {
            return;
        }

        // Shield and MP parts are shown only when their maximum is non-zero.
        mHasShield = isHas(shieldMax);
        mHasMp = isHas(mpMax);

        float originWidth = mBarOriginWidth;

        if (mBarType == UIDisplayHealthBarBase.eBarType.eBuildingHp)
        {
            originWidth = mBuildBarOriginWidth;
        }

        mTransInfo.mBGImg.size = new Vector2(originWidth * fBarScale, mTransInfo.mBGImg.size.y);
        mTransInfo.mBGImg.color = Color.white;

        float bgBarSizeX = 0, bgBarSizeY = 0;
        switch (mTransInfo.mBarType)
        {
            case UIDisplayHealthBarBase.eBarType.eNeutralBigHp:
                bgBarSizeX = mTransInfo.mBGImg.size.x - 2 * mNeutralBigBarPaddingX;
                bgBarSizeY = mTransInfo.mBGImg.size.y - 2 * mNeutralBigBarPaddingY;
                break;
            case UIDisplayHealthBarBase.eBarType.eNeutralSmallHp:
                bgBarSizeX = mTransInfo.mBGImg.size.x - 2 * mNeutralSmallBarPaddingX;
                bgBarSizeY = mTransInfo.mBGImg.size.y - 2 * mNeutralSmallBarPaddingY;
                break;
            case UIDisplayHealthBarBase.eBarType.eBuildingHp:
                bgBarSizeX = mTransInfo.mBGImg.size.x - 2 * mBuildingBarPaddingX;
                bgBarSizeY = mTransInfo.mBGImg.size.y - 2 * mBuildingBarPaddingY;
                break;
            default:
                bgBarSizeX = mTransInfo.mBGImg.size.x - 2 * mBarPaddingX;
                bgBarSizeY = mTransInfo.mBGImg.size.y - 2 * mBarPaddingY;
                break;
        }

        if (mHasShield)
        {
            mTransInfo.mShieldImg.SetActive(true);
            mTransInfo.mShieldWhiteImg.SetActive(true);

            // Example: hpMax 1000 and shieldMax 50 give 0.952, which is clamped to 0.9. With an
            // inner width of 100, HP takes 90 and shield 10; HP starts at -50 and the shield at
            // 40.
            float hpScale = hpMax / (hpMax + shieldMax);
            if (hpScale < sBarScaleMin)
            {
                hpScale = sBarScaleMin;
            }
            else if (hpScale > 1f - sBarScaleMin)
            {
                hpScale = 1f - sBarScaleMin;
            }
            float hpBarSizeX = bgBarSizeX * hpScale;
            float shieldBarSizeX = bgBarSizeX - hpBarSizeX;

            mTransInfo.mHPImg.size = new Vector2(hpBarSizeX, bgBarSizeY);
            mTransInfo.mHPImg.anchoredPosition = new Vector2(-bgBarSizeX / 2, 0);

            mTransInfo.mShieldImg.size = new Vector2(shieldBarSizeX, bgBarSizeY);
            mTransInfo.mShieldImg.anchoredPosition = new Vector2(-bgBarSizeX / 2 + hpBarSizeX, 0);
            
            mTransInfo.mShieldWhiteImg.size = new Vector2(shieldBarSizeX, bgBarSizeY);
            mTransInfo.mShieldWhiteImg.anchoredPosition = mTransInfo.mShieldImg.anchoredPosition;
        }
        else
        { 
            mTransInfo.mShieldImg.SetActive(false);
            mTransInfo.mShieldWhiteImg.SetActive(false);

            mTransInfo.mHPImg.size = new Vector2(bgBarSizeX, bgBarSizeY);
            mTransInfo.mHPImg.anchoredPosition = new Vector2(-bgBarSizeX / 2, mTransInfo.mHPImg.anchoredPosition.y);
        }

        // The white hit bar mirrors the HP bar's geometry so the damage trail lines up with it.
        mTransInfo.mHPWhiteImg.size = mTransInfo.mHPImg.size;
        mTransInfo.mHPWhiteImg.anchoredPosition = mTransInfo.mHPImg.anchoredPosition;

        if(mTransInfo.mMagicImg != null)
        {
            // Only unit bars have MP images; they are shown when an MP maximum exists and
            // stretched to the background and inner widths.
            mTransInfo.mMagicBGImg.SetActive(mHasMp ? true : false);
            mTransInfo.mMagicImg.SetActive(mHasMp ? true : false);
            mTransInfo.mMagicBGImg.size = new Vector2(mTransInfo.mBGImg.size.x, mTransInfo.mMagicBGImg.size.y);
            mTransInfo.mMagicImg.size = new Vector2(bgBarSizeX, mTransInfo.mMagicImg.size.y);
        }

        // 等级
        if(mBarType == eBarType.eUnitHp || mBarType == eBarType.eBuildingHp)
            mTransInfo.mLevelImgCom.anchoredPosition = new Vector2(-((mTransInfo.mBGImg.size.x + mTransInfo.mLevelImgCom.size.x/2) / 2), mTransInfo.mLevelImgCom.anchoredPosition.y);

        // The layout starts full: HP and shield fills at 1, white trails at 0, and the shield
        // placed where the HP fill ends, which UpdateHPAmount keeps in step.
        mTransInfo.mHPImg.fillAmount = 1f;
        mTransInfo.mHPWhiteImg.fillAmount = 0f;
        mTransInfo.mShieldImg.fillAmount = 1f;
        mTransInfo.mShieldWhiteImg.fillAmount = 0f;
        mTransInfo.mShieldImg.anchoredPosition = new Vector2(mTransInfo.mHPImg.anchoredPosition.x + mTransInfo.mHPImg.size.x * mTransInfo.mHPImg.fillAmount, mTransInfo.mShieldImg.anchoredPosition.y);

        //高光及高光背景大小
        if (mBarType == eBarType.eBuildingHp || mBarType == eBarType.eNeutralBigHp || mBarType == eBarType.eNeutralSmallHp)
        {
            // Building and neutral covers match the background, while unit covers grow by
            // mBarHighLightPadding on each axis.
            mTransInfo.mHighLightCoverImg.size = mTransInfo.mBGImg.size;
        }
        else
        {
            mTransInfo.mHighLightCoverImg.size = mTransInfo.mBGImg.size + new Vector2(mBarHighLightPadding, mBarHighLightPadding);
        }

        ResetColor();
    }

    void ResetColor()
    {
        if (mTransInfo == null)
        {
            return;
        }
        Color white = Color.white;
        // Friendly units the player does not own use mMyTeamUnitAlpha, and all others use full
        // alpha. Colours are set to opaque white first, then the alpha is applied at once because
        // fadeTime is 0. The highlight cover goes to alpha 0 in both cases.
        if (mBarType == UIDisplayHealthBarBase.eBarType.eUnitHp && !mIsMyUnit && mIsMyTeam)//非玩家自己的友军单位血条半透
        {
            mTransInfo.mBGImg.color = white;
            mTransInfo.mHPImg.color = white;
            mTransInfo.mHPWhiteImg.color = white;
            mTransInfo.mShieldImg.color = white;
            mTransInfo.mShieldWhiteImg.color = white;
            SetImgeFadeOut(mTransInfo.mBGImg, mMyTeamUnitAlpha, 0f);
            SetImgeFadeOut(mTransInfo.mHPImg, mMyTeamUnitAlpha, 0f);
            SetImgeFadeOut(mTransInfo.mHPWhiteImg, mMyTeamUnitAlpha, 0f);
            SetImgeFadeOut(mTransInfo.mShieldImg, mMyTeamUnitAlpha, 0f);
            SetImgeFadeOut(mTransInfo.mShieldWhiteImg, mMyTeamUnitAlpha, 0f);
            SetImgeFadeOut(mTransInfo.mMagicImg, mMyTeamUnitAlpha, 0f);
            SetImgeFadeOut(mTransInfo.mLevelImgCom, mMyTeamUnitAlpha, 0f);
            SetImgeFadeOut(mTransInfo.mHighLightCoverImg, 0f, 0f);
        }
        else
        {
            mTransInfo.mBGImg.color = white;
            mTransInfo.mHPImg.color = white;
            mTransInfo.mHPWhiteImg.color = white;
            mTransInfo.mShieldImg.color = white;
            mTransInfo.mShieldWhiteImg.color = white;
            SetImgeFadeOut(mTransInfo.mBGImg, 1f, 0f);
            SetImgeFadeOut(mTransInfo.mHPImg, 1f, 0f);
            SetImgeFadeOut(mTransInfo.mHPWhiteImg, 1f, 0f);
            SetImgeFadeOut(mTransInfo.mShieldImg, 1f, 0f);
            SetImgeFadeOut(mTransInfo.mShieldWhiteImg, 1f, 0f);
            SetImgeFadeOut(mTransInfo.mMagicImg, 1f, 0f);
            SetImgeFadeOut(mTransInfo.mLevelImgCom, 1f, 0f);
            SetImgeFadeOut(mTransInfo.mHighLightCoverImg, 0f, 0f);
        }
    }
    private void SetImgeFadeOut(BGCUFastDecalSprite sprite,float endAlhpa, float fadeTime)
    {
        // Null sprites are skipped, so bars without MP or level images can pass through here.
        if (sprite == null)
        {
            return;
        }
        // Returns early when the alpha already matches. A fade time below float.Epsilon applies
        // the colour at once; otherwise the sprite's CrossFadeColor runs the fade.
        if (sprite.color.a == endAlhpa)
        {
            return;
        }
        Color destinationColor = new Color(sprite.color.r, sprite.color.g, sprite.color.b, endAlhpa);
        if (fadeTime < float.Epsilon)
        {
            sprite.color = destinationColor;
        }
        else
        {
            sprite.CrossFadeColor(destinationColor, fadeTime, true, true);
        }
    }
    private void UpdateHPAmount()
    {
        int hp = (int)BattleLogicUtil.GetUnitAttr(mUnitNetId, (int)CombatAttrDefine.eCombatAttr.Health);

        // Health is truncated to an int before the ratio is taken; for example, 450 of 900 gives a
        // fill of 0.5.
        float hpAmount = Mathf.Clamp01((float)hp/mHPMax);

        if (hpAmount > mTransInfo.mHPImg.fillAmount)        //加血的情况：直接修改目标血量
        {
            mTransInfo.mHPImg.fillAmount = hpAmount;
        }
        else if (hpAmount < mTransInfo.mHPImg.fillAmount)   //扣血时：设置白色特效效果
        {
            SetHealthPointEfx(hp, mHPMax, mTransInfo.mHPImg, mTransInfo.mHPWhiteImg);
        }

        //处理Shield
        if (mHasShield)
        {
            // The shield starts where the HP fill ends: with HP at -50, width 90 and half fill,
            // the shield moves to -5.
            float startXPos = mTransInfo.mHPImg.anchoredPosition.x + mTransInfo.mHPImg.size.x * mTransInfo.mHPImg.fillAmount;
            mTransInfo.mShieldImg.anchoredPosition = new Vector3(startXPos, mTransInfo.mShieldImg.anchoredPosition.y);
        }
    }

    private void UpdateMPRecover()
    {
        if (mTransInfo.mMagicImg != null)
        {
        }
    }

    private void AttackShowFadeOut()
    {
            // Two phases: once the stay timer runs out, background, HP, shield, MP and level fade
            // over mFadeTime. When the fade timer then runs out, the bar is hidden until the next
            // hit shows it again.
            if (mStayTimer > 0)
            {
                mStayTimer -= Time.deltaTime;
                if (mStayTimer <= 0)
                {
                    mFadeTimer = UIDisplayHealthBarBase.mFadeTime;
                    SetImgeFadeOut(mTransInfo.mBGImg, 0f, mFadeTime);
                    SetImgeFadeOut(mTransInfo.mHPImg, 0f, mFadeTime);
                    SetImgeFadeOut(mTransInfo.mShieldImg, 0f, mFadeTime);

                    if (mHasMp)
                    {
                        SetImgeFadeOut(mTransInfo.mMagicImg, 0f, mFadeTime);
                    }

                    if (mBarType == eBarType.eUnitHp || mBarType == eBarType.eBuildingHp)
                    {
                        SetImgeFadeOut(mTransInfo.mLevelImgCom, 0f, mFadeTime);
                    }
                }
            }
            else if (mFadeTimer > 0)
            {
                mFadeTimer -= Time.deltaTime;
                if (mFadeTimer <= 0)
                {
                    AppearHealthBar(false);
                }
            }
    }

    //根据显示状态，确定是否需要执行显示相关接口；当不需要显示时，可以不做数值计算
    private bool IsNeedAcceptMsg()
    {
        // Forced always-show overrides both the none mode and fog.
        if(mShowType == UIDisplayHealthBarBase.eShowType.eForceAlwaysShow)
        {
            return true;
        }
        if (mShowType == UIDisplayHealthBarBase.eShowType.eNoneShow || !mCanBeShow)
        {
            return false;
        }
        return true;
    }
    private bool isHas(float attrVal)
    {
        // Values within float.Epsilon of zero count as absent; any other value, negative ones
        // included, counts as present.
        if (Mathf.Abs(attrVal) <= float.Epsilon)
        {
            //无属性，血条不显示
            return false;
        }
        return true;
    }

    /// <summary>
    /// Holds the pooled canvas for one bar and the sprite references looked up from it; created in
    /// InitResource and dropped in Release.
    /// </summary>
    private class UnitTransInfo
    {
        public UIDisplayHealthBarBase.eBarType mBarType;
        public BGCUFastDecalCanvas mUnitBarCanvas;
        
        public BGCUFastDecalSprite mBGImg;//构成这个血条的最外部阴影
        public BGCUFastDecalSprite mHPImg;// 构成血条的HP
        public BGCUFastDecalSprite mHPWhiteImg;//血条白色的刀痕部分
        public BGCUFastDecalSprite mShieldImg;//构成这个血条的护盾数据
        public BGCUFastDecalSprite mShieldWhiteImg;//构成这个血条的护盾数据
        public BGCUFastDecalSprite mMagicBGImg;//构成这个电量条的背景
        public BGCUFastDecalSprite mMagicImg;
        
        public BGCUFastDecalSprite mLevelImgCom;
        public BGCUFastDecalSprite mOldSoldierBarImg;
        public BGCUFastDecalSprite mHighLightCoverImg;

        public UnitTransInfo()
        {
        }

        /// <summary>
        /// Drops the sprite references after the canvas goes back to the pool; mBarType,
        /// mUnitBarCanvas and mMagicBGImg are left as they are.
        /// </summary>
        public void Reset()
        {
            mBGImg = null;
            mHPImg = null;
            mHPWhiteImg = null;
            mShieldImg = null;
            mShieldWhiteImg = null;
            mMagicImg = null;
            mLevelImgCom = null;
            mOldSoldierBarImg = null;
            mHighLightCoverImg = null;
        }
    }
}
