/*
 * Base for overhead health bars. The first constructed instance loads layout and timing values
 * from config into static fields. CreateInstance picks the hero or unit subclass, and
 * InitRootCanvas lazily builds one root object whose child nodes parent every bar. Static
 * dictionaries map sprite slots to sprite names; the Add methods fill them and the Get*Sprite
 * helpers read them from each bar's team, ownership and old-soldier flags. Damage feedback takes
 * two steps: SetHealthPointEfx sets the fill and shows a trailing white segment, then
 * UpdateHealthPointEfx shrinks that segment on each call until it hides.
 */
using UnityEngine;
using System.Collections.Generic;
public abstract class UIDisplayHealthBarBase : UIDisplayBase {
    public enum eBarType {
        eUnitHp,
        eHeroHp,
        eBuildingHp,
        eNeutralBigHp,
        eNeutralSmallHp,
    }
    public enum eShowType {
        eAttackShow = 1,
        eNoneShow = 2,
        eAlwaysShow = 3,
        eForceAlwaysShow = 4,
    }
    /// <summary>
    /// Shared by all instances and subclasses. It is set once the constructor has loaded the config
    /// values, so later constructions skip the reads.
    /// </summary>
    protected static bool mIsReadConfData = false;
    /// <summary>
    /// Defaults for layout, fade and hit-effect tuning. On the first instance the constructor
    /// overwrites most of them from config, passing each current value as the second argument of
    /// TryGetDouble.
    /// </summary>
    protected static float mBarOriginWidth = 11f;
    protected static float mTechIconOriginX = -69.04f;
    protected static float mBbarOriginHeight = 1f;
    protected static float mBuildBarOriginWidth = 8.5f;
    protected static float mBarPaddingX = 0.9f;
    protected static float mBarPaddingY = 0.9f;
    protected static float mNeutralBigBarPaddingX = 0.9f;
    protected static float mNeutralBigBarPaddingY = 0.9f;
    protected static float mNeutralSmallBarPaddingX = 0.9f;
    protected static float mNeutralSmallBarPaddingY = 0.9f;
    protected static float mBuildingBarPaddingX = 0.9f;
    protected static float mBuildingBarPaddingY = 0.9f;
    protected static float mMyTeamUnitAlpha = 1f;
    protected static float mStayTime = 5f;
    protected static float mFadeTime = 1f;
    protected static float mWhiteShowPercent = 0.05f;
    protected static float mWhiteMoveSpeed = 5f;
    protected static float mHeroBarWidth = 14.6f;
    protected static float mHeroBarHeight = 4f;
    protected static float mHeroMarkHp = 100f;
    protected static float mOtherUnitAlpha = 0.8f;
    protected static float mBarHighLightPadding = 0.6f;
    /// <summary>
    /// Keyed by sprite slot. For the health and shield dictionaries the Get helpers use 1 for red
    /// other, 2 for red own, 3 for blue other and 4 for blue own. The background dictionary uses 1
    /// for red and 2 for blue, plus 2 for old soldiers.
    /// </summary>
    protected static Dictionary<int, string> mUnitHealthSpriteDict = new Dictionary<int, string>();
    protected static Dictionary<int, string> mUnitHealthBGSpriteDict = new Dictionary<int, string>();
    protected static Dictionary<int, string> mUnitHealthShieldSpriteDict = new Dictionary<int, string>();

    /// <summary>
    /// Upper bound on slot indices accepted by the Add*Sprite methods; 4 itself is allowed, larger
    /// values are dropped.
    /// </summary>
    private static int MAX_UNIT_SPRITE_COUNT = 4;

    public static string HealthBarRootName = "Prefab/UIPrefab/UIBattle/OverHead/health_bar_root";
    /// <summary>
    /// Created once by InitRootCanvas and shared by every bar; the node fields below are its
    /// children, found by name.
    /// </summary>
    public static Transform mUnitBarRoot = null;
    protected static Transform mUnitBuildNode = null;
    protected static Transform mUnitUnitNode = null;
    protected static Transform mHeroNode = null;
    protected static Transform mNeutralNode = null;
    public static Transform mFlyfontNode = null;

    /// <summary>
    /// Y thresholds computed once in the constructor, of the kind FreshShowByPosInOutMainBar
    /// compares against a bar's anchored y.
    /// </summary>
    protected static float mUnitBarHeightInMainBar = 0;
    protected static float mHeroBarHeightInMainBar = 0;

    protected bool mRedTeam = false;
    protected float mStayTimer = 0f;
    protected float mFadeTimer = 0f;
    /// <summary>
    /// Starts at eAttackShow, and Release puts it back there.
    /// </summary>
    protected eShowType mShowType = eShowType.eAttackShow;
    protected bool mIsMyUnit = false;
    protected bool mIsMyTeam = false;
    protected bool mIsOldSoldier = false;
    protected int mUnitNetId = 0;
    protected int mTeamIdx = 1;
    protected Vector3 mInitPos = Vector3.zero;
    /// <summary>
    /// mIsInMainBar records whether the last checked position was below the threshold.
    /// mCurNoMainBarPosShow is read as whether the bar should be visible outside that area, and
    /// mPrePosMainMainBarShow is that flag as captured on entry.
    /// </summary>
    protected bool mIsInMainBar = false;
    protected bool mCurNoMainBarPosShow = false;
    protected bool mPrePosMainMainBarShow = false;
    /// <summary>
    /// Hit-trail colours picked by SetFightAdvantage: white with the advantage, otherwise a tinted
    /// colour at about half alpha.
    /// </summary>
    static Color normalColor = new Color(1f,0.84313726f,0.84313726f,0.5137255f);
    static Color advantageColor = Color.white;

    protected Camera renderCamera = null;
    protected bool isRedTeam = false;
    protected int unitNetId = 0;
    protected float fBarScale;
    protected float hpMax;
    protected float shieldMax = 0;
    protected float timeMax = 0;
    protected float apearDelay = 0;
    protected bool isMyUnit = false;
    protected float mpMax = 0;
    protected bool isNeutralHero = false;
    protected bool isMyTeam = false;

    /// <summary>
    /// Config is read only on the first construction across all subclasses, and each result is
    /// narrowed from double to float. The flag is set last, so if a read throws partway the flag
    /// stays false and the next construction reads everything again.
    /// </summary>
    public UIDisplayHealthBarBase() {
        if (mIsReadConfData) return;
        mBarOriginWidth = (float)U1G.BGConfigManager.TryGetDouble("cuui_hp_bg_width", mBarOriginWidth);
        mBbarOriginHeight = (float)U1G.BGConfigManager.TryGetDouble("cuui_hp_bg_height", mBbarOriginHeight);
        mStayTime = (float)U1G.BGConfigManager.TryGetDouble("cuui_hp_fade_stay", mStayTime);
        mFadeTime = (float)U1G.BGConfigManager.TryGetDouble("cuui_hp_fade_time", mFadeTime);
        mWhiteShowPercent = (float)U1G.BGConfigManager.TryGetDouble("cuui_hp_hit_white_percent", mWhiteShowPercent);
        mWhiteMoveSpeed = (float)U1G.BGConfigManager.TryGetDouble("cuui_hp_hit_white_speed", mWhiteMoveSpeed);
        mHeroBarWidth = (float)U1G.BGConfigManager.TryGetDouble("cuui_hero_bg_width", mHeroBarWidth);
        mHeroBarHeight = (float)U1G.BGConfigManager.TryGetDouble("cuui_hero_bg_height", mHeroBarHeight);
        mHeroMarkHp = (float)U1G.BGConfigManager.TryGetDouble("cuui_hero_mark_hp", mHeroMarkHp);
        mOtherUnitAlpha = (float)U1G.BGConfigManager.TryGetDouble("cuui_hero_other_alpha", mOtherUnitAlpha);
        mBarPaddingX = (float)U1G.BGConfigManager.TryGetDouble("cuui_barpadding_X", mBarPaddingX);
        mBarPaddingY = (float)U1G.BGConfigManager.TryGetDouble("cuui_barpadding_Y", mBarPaddingY);
        mNeutralBigBarPaddingX = (float)U1G.BGConfigManager.TryGetDouble("cuui_neutralBig_barpadding_X", mNeutralBigBarPaddingX);
        mNeutralBigBarPaddingY = (float)U1G.BGConfigManager.TryGetDouble("cuui_neutralBig_barpadding_Y", mNeutralBigBarPaddingY);
        mNeutralSmallBarPaddingX = (float)U1G.BGConfigManager.TryGetDouble("cuui_neutralSmall_barpadding_X", mNeutralSmallBarPaddingX);
        mNeutralSmallBarPaddingY = (float)U1G.BGConfigManager.TryGetDouble("cuui_neutralSmall_barpadding_Y", mNeutralSmallBarPaddingY);
        mBuildingBarPaddingX = (float)U1G.BGConfigManager.TryGetDouble("cuui_building_barpadding_X", mBuildingBarPaddingX);
        mBuildingBarPaddingY = (float)U1G.BGConfigManager.TryGetDouble("cuui_building_barpadding_Y", mBuildingBarPaddingY);
        mMyTeamUnitAlpha = (float)U1G.BGConfigManager.TryGetDouble("cuui_mMyTeamUnitAlpha", mMyTeamUnitAlpha);

        mBarHighLightPadding = (float)U1G.BGConfigManager.TryGetDouble("cuui_mBarHighLightPadding", mBarHighLightPadding);
        // Each threshold comes from GetLinearInterpWithPCMobile given four points with the same x;
        // only the returned y is kept.
        mUnitBarHeightInMainBar = LuaUIUtil.GetLinearInterpWithPCMobile(new Vector3(100,-585,0),new Vector3(100,-402,0),new Vector3(100,-548,0),new Vector3(100,-359,0)).y;
        mHeroBarHeightInMainBar = LuaUIUtil.GetLinearInterpWithPCMobile(new Vector3(100,-582,0),new Vector3(100,-389,0),new Vector3(100,-542,0),new Vector3(100,-353,0)).y;
        mIsReadConfData = true;
    }
    /// <summary>
    /// Only eHeroHp gets the hero class; building, neutral and unit types all go to the unit class,
    /// which receives the type.
    /// </summary>
    public static UIDisplayHealthBarBase CreateInstance(eBarType eType) {
        if (eBarType.eHeroHp == eType) {
            return new UIDisplayHeroHealthBar();
        } else {
            return new UIDisplayUnitHealthBar(eType);
        }
    }
    /// <summary>
    /// Does nothing while the root exists. The first call instantiates the root prefab from the
    /// ui_health_bar bundle, caches its five child nodes by name and moves the root to the world
    /// origin.
    /// </summary>
    public static void InitRootCanvas() {
        if (mUnitBarRoot == null) {
            mUnitBarRoot = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(HealthBarRootName, "ui_health_bar", true, BGPoolEntry.ResType.RT_Unknown).transform;
            mUnitBuildNode = mUnitBarRoot.Find("building_node");
            mUnitUnitNode = mUnitBarRoot.Find("unit_node");
            mHeroNode = mUnitBarRoot.Find("hero_node");
            mNeutralNode = mUnitBarRoot.Find("neutral_node");
            mFlyfontNode = mUnitBarRoot.Find("flyfont_node");
            mUnitBarRoot.position = Vector3.zero;
        }
    }
    protected void InitRootBar() {
        InitRootCanvas();
    }
    /// <summary>
    /// The base version ignores all three arguments and only resets state through Release.
    /// FreshShowByPosInOutMainBar calls it with isInMainBarCall set to true.
    /// </summary>
    public virtual void AppearHealthBar(bool appear, bool forceRelease = false, bool isInMainBarCall = false) {
        Release();
    }
    /// <summary>
    /// Resets the show type, both timers, the red-team flag and the net id. Own-unit, team,
    /// old-soldier, team index, initial position and main-bar flags are left unchanged.
    /// </summary>
    public virtual void Release() {
        mRedTeam = false;
        mShowType = eShowType.eAttackShow;
        mStayTimer = 0;
        mFadeTimer = 0;
        mUnitNetId = 0;
    }
    public void SetUnitInitPos(Vector3 pos) {
        mInitPos = pos;
    }
    /// <summary>
    /// Overwrites any earlier name for the same index. Indices above MAX_UNIT_SPRITE_COUNT are
    /// ignored; zero or negative ones are stored but never looked up, since the Get helpers only
    /// compute slots 1 to 4.
    /// </summary>
    public static void AddUnitBarSprite(int index,string sprite) {
        if (index > MAX_UNIT_SPRITE_COUNT) {
            return;
        }
        mUnitHealthSpriteDict[index] = sprite;
    }
    public static void AddHealthBGSprite(int index,string spriteName) {
        if (index > MAX_UNIT_SPRITE_COUNT) {
            return;
        }
        mUnitHealthBGSpriteDict[index] = spriteName;
    }
    public static void AddHealthShieldSprite(int index,string spriteName) {
        if (index > MAX_UNIT_SPRITE_COUNT) {
            return;
        }
        mUnitHealthShieldSpriteDict[index] = spriteName;
    }
    /// <summary>
    /// Instantiates count bars of the chosen type and parents them under the matching node at unit
    /// scale and the origin. It then passes all but the last to the pool manager's Destroy and
    /// deactivates the last one. count must be at least 1, because the last element is indexed as
    /// count - 1. An isRedTeam value of 1 selects the red template; any other value selects the
    /// blue one.
    /// </summary>
    public static void PreloadHealthBar(int type, int count, int isRedTeam) {
        InitRootCanvas();
        // The int is cast without a range check; a value outside eBarType falls to the default
        // case and nothing is instantiated.
        eBarType HPType = (eBarType)type;
        if (null != mUnitBarRoot) {
            string templateName;
            GameObject[] templateList = new GameObject[count];
            switch (HPType) {
                // Hero bars go under the hero node and their alpha is left as is. This branch also
                // loads the mark prefab, stores the first sprite of its BGCUFastDecalCanvas in
                // UIDisplayHeroHealthBar.markSprite, and then destroys the mark object.
                case eBarType.eHeroHp: {
                    {
                        if (isRedTeam == 1) {
                            templateName = UIDisplayHeroHealthBar.HeroBarRedName;
                        }
                        else {
                            templateName = UIDisplayHeroHealthBar.HeroBarBlueName;
                        }
                    }
                    for (int i = 0; i < count; i++) {
                        GameObject ItemBar = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(templateName, "ui_health_bar", true, BGPoolEntry.ResType.RT_HealthBar);
                        ItemBar.transform.SetParent(mHeroNode);
                        ItemBar.transform.localScale = Vector3.one;
                        ItemBar.transform.position = Vector3.zero;
                        templateList[i] = ItemBar;
                    }
                    // Every bar except the last goes to Destroy with -1; the last one stays under
                    // the node, deactivated.
                    for (int i = 0; i < count - 1; i++) {
                        BGObjectPoolManager.Instance.Destroy(templateList[i], -1f);
                    }                   
                    templateList[count - 1].SetActive(false);
                    GameObject markObj = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(UIDisplayHeroHealthBar.HeroBarMark, "ui_health_bar", true, BGPoolEntry.ResType.RT_HealthBar);
                    UIDisplayHeroHealthBar.markSprite = markObj.GetComponent<BGCUFastDecalCanvas>().sprites[0];
                    BGObjectPoolManager.Instance.Destroy(markObj, -1f);
                    break;
                }
                case eBarType.eBuildingHp: {
                    {
                        if (isRedTeam == 1) {
                            templateName = UIDisplayUnitHealthBar.TemplateHealthBarBuildingRed;
                        }
                        else {
                            templateName = UIDisplayUnitHealthBar.TemplateHealthBarBuildingBlue;
                        }
                    }
                    for (int i = 0; i < count; i++) {
                        GameObject ItemBar = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(templateName, "ui_health_bar", true, BGPoolEntry.ResType.RT_HealthBar);
                        ItemBar.transform.SetParent(mUnitBuildNode);
                        ItemBar.transform.localScale = Vector3.one;
                        ItemBar.transform.position = Vector3.zero;
                        // Non-hero bars are made fully transparent through their CanvasGroup, when
                        // one exists, before being destroyed or deactivated.
                        CanvasGroup canvasGroup = ItemBar.GetComponent<CanvasGroup>();
                        if (canvasGroup != null) {
                            canvasGroup.alpha = 0;
                        }
                        templateList[i] = ItemBar;
                    }
                    for (int i = 0; i < count - 1; i++) {
                        BGObjectPoolManager.Instance.Destroy(templateList[i], -1f);
                    }
                    templateList[count - 1].SetActive(false);
                    break;
                }
                case eBarType.eUnitHp: {
                    {
                        if (isRedTeam == 1) {
                            templateName = UIDisplayUnitHealthBar.TemplateHealthBarRed;
                        }
                        else {
                            templateName = UIDisplayUnitHealthBar.TemplateHealthBarBlue;
                        }
                    }
                    for (int i = 0; i < count; i++) {
                        GameObject ItemBar = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(templateName, "ui_health_bar", true, BGPoolEntry.ResType.RT_HealthBar);
                        ItemBar.transform.SetParent(mUnitUnitNode);
                        ItemBar.transform.localScale = Vector3.one;
                        ItemBar.transform.position = Vector3.zero;
                        CanvasGroup canvasGroup = ItemBar.GetComponent<CanvasGroup>();
                        if (canvasGroup != null) {
                            canvasGroup.alpha = 0;
                        }
                        templateList[i] = ItemBar;
                    }
                    for (int i = 0; i < count - 1; i++) {
                        BGObjectPoolManager.Instance.Destroy(templateList[i], -1f);
                    }
                    templateList[count - 1].SetActive(false);
                    break;
                }
                // Both neutral sizes use a single green template whatever isRedTeam is, and they
                // are parented under the building node, not the neutral node.
                case eBarType.eNeutralBigHp: {
                    {
                        templateName = UIDisplayUnitHealthBar.TemplateHealthBarNeutralBigGreen;
                    }
                    for (int i = 0; i < count; i++) {
                        GameObject ItemBar = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(templateName, "ui_health_bar", true, BGPoolEntry.ResType.RT_HealthBar);
                        ItemBar.transform.SetParent(mUnitBuildNode);
                        ItemBar.transform.localScale = Vector3.one;
                        ItemBar.transform.position = Vector3.zero;
                        CanvasGroup canvasGroup = ItemBar.GetComponent<CanvasGroup>();
                        if (canvasGroup != null) {
                            canvasGroup.alpha = 0;
                        }
                        templateList[i] = ItemBar;
                    }
                    for (int i = 0; i < count - 1; i++) {
                        BGObjectPoolManager.Instance.Destroy(templateList[i], -1f);
                    }
                    templateList[count - 1].SetActive(false);
                    break;
                }
                case eBarType.eNeutralSmallHp: {
                    {
                        templateName = UIDisplayUnitHealthBar.TemplateHealthBarNeutralSmallGreen;
                    }
                    for (int i = 0; i < count; i++) {
                        GameObject ItemBar = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(templateName, "ui_health_bar", true, BGPoolEntry.ResType.RT_HealthBar);
                        ItemBar.transform.SetParent(mUnitBuildNode);
                        ItemBar.transform.localScale = Vector3.one;
                        ItemBar.transform.position = Vector3.zero;
                        CanvasGroup canvasGroup = ItemBar.GetComponent<CanvasGroup>();
                        if (canvasGroup != null) {
                            canvasGroup.alpha = 0;
                        }
                        templateList[i] = ItemBar;
                    }
                    for (int i = 0; i < count - 1; i++) {
                        BGObjectPoolManager.Instance.Destroy(templateList[i], -1f);
                    }
                    templateList[count - 1].SetActive(false);
                    break;
                }
                default:
                    break;
            }
            templateList = null;
        }
    }
    public virtual void SetIsOldSoldier(bool isOldSoldier) {
        mIsOldSoldier = isOldSoldier;
    }
    /// <summary>
    /// Lifecycle contract the hero and unit subclasses implement; Create's parameters mirror the
    /// protected fields declared above.
    /// </summary>
    public abstract void Create(Camera renderCamera,bool isRedTeam,int unitNetId,float fBarScale,float hpMax,float shieldMax,float timeMax, float apearDelay,bool isMyUnit, float mpMax,bool isNeutralHero,bool isMyTeam);
    public abstract void Update(Vector3 uiPos);
    public abstract void OnHealthBarAttack(float curPoint,float curShieldPoint,bool isFightAdvantage);
    public abstract void OnBecameOldSoldier();
    public abstract void NotifyShow(eShowType showType);
    public abstract void OnTeamIdxChange(int teamIdx);
    public abstract void SetIsFogHide(bool isFogVisible);
    public abstract bool GetIsFogHide();

    /// <summary>
    /// The slot is (team - 1) * 2 + category, where team is 1 for red and 2 otherwise, and category
    /// is 2 for own units and 1 otherwise. For example, a blue own unit gives (2 - 1) * 2 + 2 = 4.
    /// Returns null when no name was registered for the slot.
    /// </summary>
    protected string GetHpBarSprite() {
        int teamIndex = 1;
        if (!mRedTeam) {
            teamIndex = 2;
        }
        int spriteCategory = 1;
        if (mIsMyUnit) {
            spriteCategory = 2;
        }
        int spriteIndex = (teamIndex - 1) * 2 + spriteCategory;
        string spriteName = null;
        if (mUnitHealthSpriteDict.TryGetValue(spriteIndex, out spriteName))
        {
            return spriteName;
        }
        return null;
    }
    /// <summary>
    /// The slot is 1 for red and 2 otherwise, raised by 2 for old soldiers; a blue old soldier
    /// reads slot 4. Returns null if nothing is registered there.
    /// </summary>
    protected string GetHpBGSprite() {
        int teamIndex = 1;
        if (!mRedTeam) {
            teamIndex = 2;
        }
        int spriteIndex = teamIndex;
        if (mIsOldSoldier) {
            spriteIndex += 2;
        }
        string spriteName = null;
        if (mUnitHealthBGSpriteDict.TryGetValue(spriteIndex, out spriteName))
        {
            return spriteName;
        }
        return null;

    }
    /// <summary>
    /// Uses the same slot scheme as GetHpBarSprite, read from the shield dictionary.
    /// </summary>
    protected string GetShieldBarSprite() {
        int teamIndex = 1;
        if (!mRedTeam) {
            teamIndex = 2;
        }
        int spriteCategory = 1;
        if (mIsMyUnit) {
            spriteCategory = 2;
        }
        int spriteIndex = (teamIndex - 1) * 2 + spriteCategory;
        string spriteName = null;
        if (mUnitHealthShieldSpriteDict.TryGetValue(spriteIndex, out spriteName))
        {
            return spriteName;
        }
        return null;
    }
    /// <summary>
    /// Sets the main fill to curPoint / maxPoint clamped to 0..1. When the fill dropped by more
    /// than mWhiteShowPercent, it places the white image just past the remaining fill and gives it
    /// the lost fraction as its fill. Example: with width 11, old fill 0.8 and new fill 0.5, the
    /// drop of 0.3 exceeds 0.05, so the white bar sits 5.5 to the right with fill 0.3. Healing
    /// gives a negative drop that clamps to 0, so no white bar appears.
    /// </summary>
    protected void SetHealthPointEfx(float curPoint, float maxPoint, BGCUFastDecalSprite mPointImg, BGCUFastDecalSprite mWhitePointImg) {
        // With no white image the method returns before touching the main fill as well.
        if (mWhitePointImg == null) return;
        // Read before it is overwritten, so the drop is measured against the fill left by the
        // previous call.
        float maskAmount = mPointImg.fillAmount;
        float percent = Mathf.Clamp01(curPoint / maxPoint);
        //遮罩程度
        mPointImg.fillAmount = percent;
        float percentChange = Mathf.Clamp01(maskAmount - percent);
        if (percentChange > mWhiteShowPercent) {
            //显示掉血白条
            float barWidth = mPointImg.size.x * percent;
            mWhitePointImg.anchoredPosition = mPointImg.anchoredPosition + new Vector2(barWidth, 0f);
            // A new hit replaces the white fill rather than adding to a trail that is still
            // shrinking.
            mWhitePointImg.fillAmount = percentChange;
            mWhitePointImg.SetActive(true);
        }
    }
    protected void SetFightAdvantage( BGCUFastDecalSprite mWhitePointImg, bool isFightAdvantage)
    {
        if (isFightAdvantage)
        {
            mWhitePointImg.color = advantageColor;
        }
        else
        {
            mWhitePointImg.color = normalColor;
        }
    }
    /// <summary>
    /// Shrinks the white fill by mWhiteMoveSpeed units per second, converted to a fraction of the
    /// image width. It hides the image once the unclamped result reaches zero or below. Example:
    /// speed 5, deltaTime 0.02 and width 11 remove 0.1 / 11, about 0.009 of fill, per call.
    /// </summary>
    protected void UpdateHealthPointEfx(BGCUFastDecalSprite hitImg) {
        if (hitImg == null) return;
        float moveStep = mWhiteMoveSpeed * Time.deltaTime;
        float moveStepPercent = moveStep / hitImg.size.x;
        float newAmount = hitImg.fillAmount - moveStepPercent;
        hitImg.fillAmount = Mathf.Clamp01(newAmount);
        if (newAmount <= 0f) {
            hitImg.SetActive(false);
        }
    }
    /// <summary>
    /// Acts only when barHeightInMain is crossed. Moving below it records whether the bar was meant
    /// to be shown and, if so, calls AppearHealthBar(false, false, true). Moving back above calls
    /// AppearHealthBar(true, false, true) only when the bar was shown at entry and still should be.
    /// Repeated calls on the same side do nothing, so each crossing triggers at most one call.
    /// </summary>
    public void FreshShowByPosInOutMainBar(Vector3 anchoredPos, float barHeightInMain) {
        // A y exactly at the threshold counts as outside the main bar.
        if (anchoredPos.y < barHeightInMain) {
            if (!mIsInMainBar) {
                mIsInMainBar = true;
                mPrePosMainMainBarShow = mCurNoMainBarPosShow;
                if (mPrePosMainMainBarShow) {
                    AppearHealthBar(false, false, true);
                }
            }
        } else {
            if (mIsInMainBar) {
                if (mPrePosMainMainBarShow && mCurNoMainBarPosShow) {
                    AppearHealthBar(true, false, true);
                }
                mIsInMainBar = false;
            }
        }
    }
}
