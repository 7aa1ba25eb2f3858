/*
 * Shows floating number popups, built from per-digit sprites, above soldiers on a shared
 * camera-space canvas, and animates them up and back down. Create builds the shared root if
 * needed, projects the soldier's head to a screen point, takes a pooled or new item, lays out its
 * digits and icon, places it and queues two phases: a rise with fade-in, then a fall with
 * fade-out. Each Update runs the phases of every live item in order, keeps non-dead items
 * horizontally on their soldier, and moves finished items into the pool. Motion constants are
 * static and read from config on the first Awake, and digit sprites must be registered through
 * AddFontSprite beforehand.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

public class UIBattleFlyFontMgr : GSEMonoBehaviour
{
    public string StrFlyFontPath = "Prefab/UIPrefab/UIBattle/OverHead/battle_fly_font";
    public string StrTemplateFlyFont = "Prefab/UIPrefab/UIBattle/OverHead/template_fly_font";
    public Vector2 mDesignResolution = new Vector2(2048.0f, 1536.0f);

    /// <summary>
    /// Digit sprites keyed 0–9 and shared by every instance; a digit without an entry is skipped
    /// during layout.
    /// </summary>
    static Dictionary<int, Sprite> mFontSprte = new Dictionary<int, Sprite>();

    /// <summary>
    /// These defaults are replaced by config values on the first InitBaseInfo call, and every
    /// instance shares the result.
    /// </summary>
    static float mEndPointY = 70.0f;
    static float mFlySeconds = 1.0f;
    static float mEndAlpha = 0.0f;
    static float mFadeScale = 0.6f; //淡入淡出所用时间比例
    static float mStayScale = 0.4f; //停留时间比例

    /// <summary>
    /// The derived motion values below are computed in InitBaseInfo, and this flag makes that
    /// happen only once.
    /// </summary>
    static bool mIsReadConfData = false;
    static Vector3 mAccelerate = Vector3.zero;
    static Vector3 mSpeed = Vector3.zero;
    static float mOneMoveTime = 0.0f;
    static float mMoveFadeTime = 0.0f;
    static Vector3 mMoveRelatePos = Vector3.zero;

    private enum eEventType
    {
        eFontMove,
        eFontFade,
    }

    private enum eFadeType
    {
        eFadeIn,
        eFadeOut,
    }

    private enum eMoveDirection
    {
        eMoveUp,
        eMoveDown,
    }

    //--------数据结构---------
    private class tagEventArgs
    {
        /// <summary>
        /// One queued animation step, either a move of rtTransform or a fade of image; once finish
        /// is set, later passes skip it.
        /// </summary>
        public bool finish;
        public eEventType type;
        public eMoveDirection moveType;
        public eFadeType fadeType;
        public RectTransform rtTransform;
        public Vector3 moveSpeed;
        public Vector3 endRelatePoint;
        public Image image;
        public float fadeTime;
        public float endAlpha;
        public Vector3 accelerate;
        public Vector3 originPos;
    }

    /// <summary>
    /// A pooled popup: the template instance, its "move" child that carries the vertical motion,
    /// the soldier it follows and its queued phases. mFlyEvens holds one dictionary per phase,
    /// keyed 1..n, with the move event at key 1.
    /// </summary>
    private class FlyFontItem
    {
        /// <summary>
        /// Set by NotifyDead; the popup then stops following its soldier but still finishes its
        /// animation.
        /// </summary>
        public bool mIsDead;
        public Transform mFlyFontTransform;
        public Transform mNodeTransform;
        public RectTransform mNodeRectTransform;

        public RectTransform mMoveRectTransform;
        public int mNetID;
        public Transform mSoldierTr;
        public float mBaseHight;
        public float mOverHeadPixel;

        public List<Image> mFontImg;
        public List<int> mFlyNum;
        public List<Dictionary<int, tagEventArgs>> mFlyEvens;
        public Vector3 mOffsetPos;
    }
    //---------------------

    Vector3 mOffsetPos = Vector3.zero;

    /// <summary>
    /// Root canvas shared by all instances; it is created in Init and destroyed in Release.
    /// </summary>
    static Transform FlyFontRoot = null;
    List<FlyFontItem> mFlyFontObjs = new List<FlyFontItem>();
    List<FlyFontItem> mNoUseFlyObjs = new List<FlyFontItem>();

    /// <summary>
    /// Assigned only in the Init call that creates FlyFontRoot.
    /// </summary>
    private Camera mUICamera;

    const int NUMCOUNT = 10;

    void Awake()
    {
        InitBaseInfo();
    }

    /// <summary>
    /// Solves for a decelerating rise that covers mEndPointY in half of mFlySeconds and stops
    /// there: a = 2h/t² and v = a·t. With the defaults h = 70 and T = 1, t = 0.5, a = 560 and v =
    /// 280, and 280·0.5 − 0.5·560·0.25 = 70.
    /// </summary>
    static void InitBaseInfo()
    {
        if (!mIsReadConfData)
        {
            mEndPointY = (float)U1G.BGConfigManager.TryGetDouble("cuui_flyfont_endvec_y", mEndPointY);
            mFlySeconds = (float)U1G.BGConfigManager.TryGetDouble("cuui_flyfont_seconds", mFlySeconds);
            mEndAlpha = (float)U1G.BGConfigManager.TryGetDouble("cuui_flyfont_alpha", mEndAlpha);
            mFadeScale = (float)U1G.BGConfigManager.TryGetDouble("cuui_flyfont_up_stayscale", mFadeScale);

            mStayScale = 1.0f - mFadeScale;

            float halfSeconds = mFlySeconds * 0.5f;
            Vector3 relativePos = new Vector3(0.0f, mEndPointY, 0.0f);
            mAccelerate = relativePos * 2.0f / (halfSeconds * halfSeconds);

            mIsReadConfData = true;

            mSpeed = mAccelerate * halfSeconds;
            mOneMoveTime = mFlySeconds * 0.5f;
            // mMoveRelatePos is the height left after falling from rest for (half time − fade
            // time). With the defaults (0.3 s fade, 0.2 s fall) that is 70 − 0.5·560·0.04 = 58.8.
            // Fade-out starts when the fall passes this height, so it spans the last 0.3 s of the
            // fall.
            mMoveFadeTime = mOneMoveTime * mFadeScale;
            float phaseTations = mOneMoveTime - mMoveFadeTime;
            mMoveRelatePos = relativePos - 0.5f * mAccelerate * phaseTations * phaseTations;
        }
    }

    /// <summary>
    /// Entries, new or replaced, are written only while the shared table holds at most NUMCOUNT
    /// entries; GetSpriteByNum looks up keys 0–9.
    /// </summary>
    public void AddFontSprite(int num, Sprite numImg)
    {
        if(mFontSprte.Count > NUMCOUNT)
        {
            return;
        }

        mFontSprte[num] = numImg;
    }

    /// <summary>
    /// Builds the shared root once. It is fetched through the pool manager, hidden until the first
    /// Create, switched to ScreenSpaceCamera and bound to the UI camera found at a fixed scene
    /// path.
    /// </summary>
    void Init()
    {
        if (FlyFontRoot == null)
        {
            FlyFontRoot = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(StrFlyFontPath, "ui_health_bar", true, BGPoolEntry.ResType.RT_Unknown).transform;
            FlyFontRoot.gameObject.SetActive(false);

            Canvas flyCanvas = FlyFontRoot.GetComponent<Canvas>();
            flyCanvas.renderMode = RenderMode.ScreenSpaceCamera;

            GameObject uiCamera = GameObject.Find("/u1_uiroot/uiCamera");
            mUICamera = uiCamera.transform.GetComponent<Camera>();

            flyCanvas.worldCamera = mUICamera;
        }
    }

    /// <summary>
    /// The magnitude of count gives the digits, and its sign picks green or red for the default
    /// font type; fontType 1–3 choose an icon and a fixed color. A non-zero netID lets NotifyDead
    /// stop the popup from following the soldier.
    /// </summary>
    public void Create(int count, int fontType, Transform soldierTr, int netID = 0, float baseHight = 0.0f, float overHeadPixel = 0.0f)
    {
        Init();

        Vector3 screenPos = GetSoldierHeadWorldPos(soldierTr, baseHight, overHeadPixel);

        if(!FlyFontRoot.gameObject.activeSelf)
        {
            FlyFontRoot.gameObject.SetActive(true);
        }

        // The up move finishes once the "move" child has risen this far above its start.
        Vector3 relative = new Vector3(0.0f, mEndPointY, 0.0f);
        CreateFlyFont(count, fontType, relative, mFlySeconds, mEndAlpha, mFadeScale, mStayScale, screenPos, netID, soldierTr, baseHight, overHeadPixel);
    }

    //消除精度问题导致的锯齿
    private Vector3 FixPrec(Vector3 v)
    {
        // Rounds each component to a whole pixel by adding 0.5 and truncating toward zero: 3.6 → 4
        // and 3.4 → 3, but −1.7 → −1.
        return new Vector3((int)(v.x + 0.5f), (int)(v.y + 0.5f), (int)(v.z + 0.5f));
    }

    /// <summary>
    /// Returns a screen point, not a world point. The soldier position is raised by baseHight in
    /// world units, projected by the main camera, raised by overHeadPixel screen pixels and then
    /// rounded.
    /// </summary>
    private Vector3 GetSoldierHeadWorldPos(Transform soldierTrans, float baseHight, float overHeadPixel)
    {
        Vector3 pos = new Vector3(soldierTrans.position.x, soldierTrans.position.y + baseHight, soldierTrans.position.z);
        Vector3 screenPos = Camera.main.WorldToScreenPoint(pos);

        screenPos = new Vector3(screenPos.x, screenPos.y + overHeadPixel, screenPos.z);

        return FixPrec(screenPos);
    }

    void Update()
    {
        if (mFlyFontObjs.Count == 0)
        {
            return;
        }

        UpdateFlyAnimate();
    }

    /// <summary>
    /// netID 0 marks popups that are never tracked for death, so it is ignored; every live popup
    /// with a matching ID is flagged.
    /// </summary>
    public void NotifyDead(int netID)
    {
        if (netID == 0)
        {
            return;
        }

        for (int i = 0; i < mFlyFontObjs.Count; ++i)
        {
            if (mFlyFontObjs[i].mNetID == netID)
            {
                mFlyFontObjs[i].mIsDead = true;
                continue;
            }
        }
    }

    /// <summary>
    /// Destroys the active and pooled popups, then the shared root, so the next Create rebuilds
    /// everything through Init.
    /// </summary>
    public void Release()
    {
        ClearAllFlyFont();

        if (FlyFontRoot != null)
        {
            BGObjectPoolManager.Instance.Destroy(FlyFontRoot.gameObject, -1f);
            FlyFontRoot = null;
        }
    }

    /// <summary>
    /// Empties both the live list and the pool; items here are destroyed rather than recycled.
    /// </summary>
    void ClearAllFlyFont()
    {
        foreach (var it in mFlyFontObjs)
        {
            ClearFlyFont(it);
        }
        mOffsetPos = Vector3.zero;

        mFlyFontObjs.Clear();

        for (int it = 0; it < mNoUseFlyObjs.Count; ++it)
        {
            ClearFlyFont(mNoUseFlyObjs[it]);
        }
        mNoUseFlyObjs.Clear();
    }

    /// <summary>
    /// Detaches the instance before handing it to the pool manager, then drops the references, so
    /// GetFlyItem can no longer use this item.
    /// </summary>
    void ClearFlyFont(FlyFontItem flyBar)
    {
        if (flyBar == null)
        {
            return;
        }

        if (flyBar.mFlyFontTransform != null)
        {
            flyBar.mFlyFontTransform.SetParent(null);
            BGObjectPoolManager.Instance.Destroy(flyBar.mFlyFontTransform.gameObject, -1f);
        }
        flyBar.mFlyFontTransform = null;
        flyBar.mNodeRectTransform = null;
        flyBar.mMoveRectTransform = null;

        flyBar.mFontImg.Clear();
        flyBar.mFlyNum.Clear();
        flyBar.mFlyEvens.Clear();
    }

    /// <summary>
    /// Hides the instance and parks the item in the pool, emptying its lists so InitFlyFont can
    /// refill them. Items without an instance are dropped.
    /// </summary>
    void DisappearItem(FlyFontItem flyBar)
    {
        if (flyBar.mFlyFontTransform != null)
        {
            flyBar.mFlyFontTransform.gameObject.SetActive(false);

            flyBar.mFontImg.Clear();
            flyBar.mFlyNum.Clear();
            flyBar.mFlyEvens.Clear();
            mNoUseFlyObjs.Add(flyBar);
        }
    }

    /// <summary>
    /// Reuses the oldest pooled item when there is one; if that item's node reference is gone,
    /// returns null and leaves it in the pool. Otherwise it instantiates the template under the
    /// shared root.
    /// </summary>
    FlyFontItem GetFlyItem()
    {
        FlyFontItem flyBar = null;
        if (mNoUseFlyObjs.Count > 0)
        {
            flyBar = mNoUseFlyObjs[0];
            if(flyBar.mNodeRectTransform == null)
            {
                return null;
            }

            mNoUseFlyObjs.RemoveAt(0);

            flyBar.mNodeRectTransform.localScale = Vector3.one;
            flyBar.mFlyFontTransform.gameObject.SetActive(true);
        }
        else
        {
            flyBar = new FlyFontItem();

           flyBar.mFlyFontTransform = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(StrTemplateFlyFont, "ui_health_bar", true, BGPoolEntry.ResType.RT_Unknown).transform;
           flyBar.mFlyFontTransform.SetParent(FlyFontRoot);

            flyBar.mNodeRectTransform = flyBar.mFlyFontTransform.GetComponent<RectTransform>();
            flyBar.mNodeRectTransform.localScale = Vector3.one;

            flyBar.mMoveRectTransform = flyBar.mFlyFontTransform.Find("move").GetComponent<RectTransform>();
            flyBar.mMoveRectTransform.anchoredPosition3D = Vector3.zero;

            flyBar.mFontImg = new List<Image>();
            flyBar.mFlyNum = new List<int>();
            flyBar.mFlyEvens = new List<Dictionary<int, tagEventArgs>>();
        }
        return flyBar;
    }

    /// <summary>
    /// Returns null for a zero count or when no item is available. Otherwise the item is already in
    /// the live list before FlyTo queues its phases.
    /// </summary>
    FlyFontItem InitFlyFont(int count, int fontType, int netID, Transform mSoldierTr, float baseHight, float overHeadPixel)
    {
        if (count == 0)
        {
            return null;
        }

        FlyFontItem flyBar = GetFlyItem();
        if (flyBar == null)
        {
            return null;
        }

        flyBar.mIsDead = false;
        flyBar.mNetID = netID;
        flyBar.mSoldierTr = mSoldierTr;
        flyBar.mBaseHight = baseHight;
        flyBar.mOverHeadPixel = overHeadPixel;

        mFlyFontObjs.Add(flyBar);

        int digitCount = 0;
        // Digits are collected least significant first: −305 gives mFlyNum = [5, 0, 3] and
        // digitCount 3. The sign is never drawn.
        int tempCount = Math.Abs(count);
        while (tempCount > 0)
        {
            int mod = Math.Abs(tempCount) % NUMCOUNT;
            tempCount = tempCount / NUMCOUNT;
            flyBar.mFlyNum.Add(mod);
            ++digitCount;
        }

        int numIndex = 1;
        Transform numTrans = null;
        // Digits are laid out left to right from x = 25 inside "move", each advanced by its sprite
        // width.
        Vector3 curPos = new Vector3(25.0f, 0.0f, 0.0f);
        float width = 0.0f;

        // Resets the animated child to its rest position, so pooled items start from zero; the
        // events capture this as their origin.
        Transform moveTrans = flyBar.mFlyFontTransform.Find("move");
        RectTransform mr = moveTrans as RectTransform;
        if(mr != null)
        {
            mr.anchoredPosition = Vector3.zero;
        }
        else
        {
            moveTrans.localPosition = Vector3.zero;
        }

        Transform flyAddNum = moveTrans.Find("num_add");
        Image flyImg = flyAddNum.GetComponent<Image>();
        // num_add is always the first image to be faded, even when the default case hides it.
        flyBar.mFontImg.Add(flyImg);

        Transform flyGoldIcon = moveTrans.Find("num_gold");
        Transform flyMineIcon = moveTrans.Find("img_mine");
        Transform flyPopuIcon = moveTrans.Find("img_popu");

        RectTransform flyGold = flyGoldIcon.GetComponent<RectTransform>();
        RectTransform flyMine = flyMineIcon.GetComponent<RectTransform>();
        RectTransform flyPopu = flyPopuIcon.GetComponent<RectTransform>();

        RectTransform flyIconRT = null;
        Image flyIconImg = null;

        flyGoldIcon.gameObject.SetActive(false);
        flyMineIcon.gameObject.SetActive(false);
        flyPopuIcon.gameObject.SetActive(false);

        Color color = Color.white;
        switch (fontType)
        {
            case 1:// 矿机金币
                flyGoldIcon.gameObject.SetActive(true);
                flyAddNum.gameObject.SetActive(true);
                color = new Color(1.0f, 0.90588236f, 0.5019608f);
                flyIconRT = flyGold;
                flyIconImg = flyGoldIcon.GetComponent<Image>();
                break;
            case 2:// 矿机升级
                flyMineIcon.gameObject.SetActive(true);
                flyAddNum.gameObject.SetActive(true);
                color = new Color(0.3215686f, 1.0f, 0.5137255f);
                flyIconRT = flyMine;
                flyIconImg = flyMineIcon.GetComponent<Image>();
                break;
            case 3:// 兵营兵种人口
                flyPopuIcon.gameObject.SetActive(true);
                flyAddNum.gameObject.SetActive(true);
                color = new Color(0.4235294f, 0.9176471f, 1.0f);
                flyIconRT = flyPopu;
                flyIconImg = flyPopuIcon.GetComponent<Image>();
                break;
            // Any unlisted type behaves like 4: no icon, green for positive counts and red
            // otherwise.
            case 4://战斗减血回血
            default:
                flyAddNum.gameObject.SetActive(false);
                if (count > 0)
                {
                    color = Color.green;
                }
                else
                {
                    color = Color.red;
                }
                break;
        }

        flyImg.color = color;

        // Walks mFlyNum from its end so the most significant digit lands in num1; for −305 the
        // nodes get 3, 0 and 5.
        for (int i = digitCount - 1; i >= 0; --i)
        {
            string str = "num" + Convert.ToString(numIndex);
            Transform moveChild = moveTrans.Find(str);
            if (moveChild == null)
            {
                // Missing slots are cloned from the previous slot, so the template must already
                // contain num1, because numTrans is still null for the first digit.
                moveChild = UnityEngine.Object.Instantiate(numTrans, Vector3.zero, Quaternion.identity);
                moveChild.SetParent(moveTrans);
                moveChild.name = str;
            }

            numTrans = moveChild;

            Image img = moveChild.GetComponent<Image>();
            if (img == null)
            {
                // When the Image or its sprite is missing, numIndex does not advance, so the next
                // digit is written into the same slot.
                continue;
            }

            img.sprite = GetSpriteByNum(flyBar.mFlyNum[i]);
            if (img.sprite == null)
            {
                continue;
            }

            flyBar.mFontImg.Add(img);
            ++numIndex;

            RectTransform rt = moveChild.GetComponent<RectTransform>();
            rt.anchoredPosition3D = curPos;

            Rect rect = img.sprite.textureRect;
            rt.sizeDelta = new Vector2(rect.width, rect.height);
            width = rect.width;
            curPos = new Vector3(curPos.x + width, 0.0f, 0.0f);

            img.color = color;
        }

        // The icon sits right after the last digit.
        if(flyIconImg != null)
        {
            flyIconRT.anchoredPosition3D = curPos;
            flyBar.mFontImg.Add(flyIconImg);
        }

        // Multiplies the last digit's width by the digit count, which gives half the row width
        // when all digit sprites share one width. For example, 3 digits of 30 design px give
        // halfWidth 45, and on a 1024-px-wide screen the offset is −45 / 2048 · 1024 = −22.5 px.
        float halfWidth = width * (float)digitCount * 0.5f;
        mOffsetPos = DesignPosToScreenPos(new Vector2(-halfWidth, 0.0f));
        flyBar.mOffsetPos = mOffsetPos;

        //只显示需要显示的节点, 其他隐藏
        Transform flyChild = moveTrans.Find("num1");
        // Shows num1 through num(digitCount) and hides any higher slots left over from a longer
        // number.
        int showIndex = 1;
        while (flyChild != null)
        {
            if (showIndex > digitCount)
            {
                flyChild.gameObject.SetActive(false);
            }
            else
            {
                flyChild.gameObject.SetActive(true);
            }
            ++showIndex;

            string str = "num" + Convert.ToString(showIndex);
            flyChild = moveTrans.Find(str);
        }

        return flyBar;
    }

    Sprite GetSpriteByNum(int numValue)
    {
        Sprite sp = null;

        if(mFontSprte.TryGetValue(numValue, out sp))
        {
            return sp;
        }

        return null;
    }

    /// <summary>
    /// Scales design-resolution pixels to current screen pixels on each axis separately.
    /// </summary>
    Vector2 DesignPosToScreenPos(Vector2 designPos)
    {
        Vector2 pos = Vector2.zero;

        Vector2 size = new Vector2(Screen.width, Screen.height);
        float widthRatio = designPos.x / mDesignResolution.x;
        float heightRatio = designPos.y / mDesignResolution.y;

        return new Vector2(size.x * widthRatio, size.y * heightRatio);
    }

    /// <summary>
    /// Places the node at the screen point shifted by mOffsetPos.x, converted through the UI
    /// camera. After the first placement only x is updated, so the node follows the soldier
    /// sideways while its height stays fixed; vertical motion comes from the "move" child.
    /// </summary>
    void SetFlyPos(bool isFirst, Transform nodeRectTrans, Vector3 vecHeadScreenPos)
    {
        if (nodeRectTrans == null)
        {
            return;
        }

        Vector3 screenPos = new Vector3(vecHeadScreenPos.x + mOffsetPos.x, vecHeadScreenPos.y, vecHeadScreenPos.z);
        Vector3 uiPos = mUICamera.ScreenToWorldPoint(screenPos);
        if (isFirst)
        {
            nodeRectTrans.position = uiPos;
        }
        else
        {
            nodeRectTrans.position = new Vector3(uiPos.x, nodeRectTrans.position.y, nodeRectTrans.position.z);
        }
    }

    /// <summary>
    /// Up moves start at mSpeed and decelerate by mAccelerate, while down moves start at rest and
    /// speed up by the same amount. originPos is the child's position at the time the event is
    /// built.
    /// </summary>
    tagEventArgs GetMoveEvent(RectTransform rt, eMoveDirection moveType, float time, Vector3 endPoint)
    {
        tagEventArgs arg = new tagEventArgs();
        arg.finish = false;
        arg.type = eEventType.eFontMove;
        arg.moveType = moveType;
        arg.rtTransform = rt;
        arg.originPos = rt.anchoredPosition3D;
        arg.endRelatePoint = endPoint;
        arg.accelerate = mAccelerate;
        if (arg.moveType == eMoveDirection.eMoveUp)
        {
            arg.moveSpeed = mSpeed;
        }
        else
        {
            arg.moveSpeed = Vector3.zero;
        }
        return arg;
    }

    /// <summary>
    /// endRelatePoint holds mMoveRelatePos, the height that triggers the fade-out. Building the
    /// event also snaps the image's cross-fade alpha to 1 immediately.
    /// </summary>
    tagEventArgs GetAlhpaEvent(RectTransform rt, Image img, eFadeType fadeType, float time, float endAlpha)
    {
        tagEventArgs arg = new tagEventArgs();
        arg.finish = false;
        arg.type = eEventType.eFontFade;
        arg.fadeType = fadeType;
        arg.image = img;
        arg.fadeTime = time;
        arg.rtTransform = rt;
        arg.originPos = rt.anchoredPosition3D;
        arg.endRelatePoint = mMoveRelatePos;
        if (arg.fadeType == eFadeType.eFadeIn)
        {
            arg.endAlpha = 1.0f;
        }
        else
        {
            arg.endAlpha = endAlpha;
        }
        SetImgeFadeOut(arg.image, 1.0f, 0.0f);
        return arg;
    }

    /// <summary>
    /// With ignoreTimeScale and useAlpha both true, CrossFadeColor tweens the CanvasRenderer color,
    /// alpha included, over unscaled time; the Image color itself is left unchanged.
    /// </summary>
    void SetImgeFadeOut(Image img, float endAlhpa, float fadeTime)
    {
        if (img == null)
        {
            return;
        }
        Color toColor = new Color(img.color.r, img.color.g, img.color.b, endAlhpa);
        img.CrossFadeColor(toColor, fadeTime, true, true);
    }

    /// <summary>
    /// Walks the live list backwards so RemoveAt keeps the remaining indices valid. An item with no
    /// phases ends the whole pass for this frame.
    /// </summary>
    void UpdateFlyAnimate()
    {
        for (int pnl = mFlyFontObjs.Count - 1; pnl >= 0; --pnl)
        {
            FlyFontItem flyBar = mFlyFontObjs[pnl];
            if (flyBar.mFlyEvens.Count == 0)
            {
                return;
            }

            if (!flyBar.mIsDead)
            {
                // SetFlyPos reads the shared mOffsetPos, so each item's own offset is loaded
                // first.
                mOffsetPos = flyBar.mOffsetPos;
                SetFlyPos(false, flyBar.mNodeRectTransform, GetSoldierHeadWorldPos(flyBar.mSoldierTr, flyBar.mBaseHight, flyBar.mOverHeadPixel));
            }

            bool allMixFinish = true;
            // Phases run strictly in order: the loop stops at the first unfinished phase, so the
            // fall starts only after every rise event is done.
            for (int b = 0; b < flyBar.mFlyEvens.Count; ++b)
            {
                int key = flyBar.mFlyEvens[b].Count;
                bool finish = true;

                // Keys run from 1 to Count because FlyToDetailLogic numbers them contiguously.
                for (int k = 1; k <= key; ++k)
                {
                    tagEventArgs ev = flyBar.mFlyEvens[b][k];
                    if (!ev.finish)
                    {
                        if (ev.type == eEventType.eFontMove)
                        {
                            if (ev.moveType == eMoveDirection.eMoveUp)
                            {
                                ev.rtTransform.anchoredPosition3D += ev.moveSpeed * Time.deltaTime;
                                ev.moveSpeed -= ev.accelerate * Time.deltaTime;
                                // Only the y component is checked, and movement is applied per
                                // frame, so the child can pass the target slightly.
                                if (ev.rtTransform.anchoredPosition3D.y - ev.originPos.y >= ev.endRelatePoint.y)
                                {
                                    ev.finish = true;
                                }
                            }
                            else
                            {
                                ev.rtTransform.anchoredPosition3D -= ev.moveSpeed * Time.deltaTime;
                                ev.moveSpeed += ev.accelerate * Time.deltaTime;
                                if (ev.rtTransform.anchoredPosition3D.y - ev.originPos.y <= ev.endRelatePoint.y)
                                {
                                    ev.finish = true;
                                }
                            }
                        }
                        else if (ev.type == eEventType.eFontFade)
                        {
                            if (ev.fadeType == eFadeType.eFadeOut)
                            {
                                // Fade-out starts once the falling child drops to mMoveRelatePos
                                // or below; the event is then marked done while the tween keeps
                                // running.
                                if (ev.rtTransform.anchoredPosition3D.y - ev.originPos.y <= ev.endRelatePoint.y)
                                {
                                    SetImgeFadeOut(ev.image, ev.endAlpha, ev.fadeTime);
                                    ev.finish = true;
                                }
                            }

                            if (ev.fadeType == eFadeType.eFadeIn)
                            {
                                // Fade-in is issued on the first pass and marked done at once.
                                SetImgeFadeOut(ev.image, ev.endAlpha, ev.fadeTime);
                                ev.finish = true;
                            }
                        }

                        // A phase still counts as unfinished on the frame its last event
                        // completes, so the next phase begins one frame later.
                        finish = false;
                    }
                }

                if (!finish)
                {
                    allMixFinish = false;
                    break;
                }
            }

            // Every phase has finished, so the item is hidden and pooled.
            if (allMixFinish)
            {
                DisappearItem(flyBar);
                mFlyFontObjs.RemoveAt(pnl);
            }
        }
    }

    /// <summary>
    /// Queues two phases on the item: a rise to endPoint.y with every image faded in, then a fall
    /// back to the start with every image faded out. In each phase, key 1 is the move and keys 2
    /// onward hold one fade per image, in mFontImg order.
    /// </summary>
    void FlyToDetailLogic(Vector3 endPoint, float second, float fAlhpha,
        float fUpStayScale, float fDownStayScale, FlyFontItem fontItem)
    {
        // 浮动到上面的事件队列
        Dictionary<int, tagEventArgs> moveArgs = new Dictionary<int, tagEventArgs>();
        tagEventArgs arg = GetMoveEvent(fontItem.mMoveRectTransform, eMoveDirection.eMoveUp, mOneMoveTime, endPoint);
        moveArgs.Add(1, arg);

        int mixKey = 1;
        for (int a = 0; a < fontItem.mFontImg.Count; ++a)
        {
            Color imgColor = fontItem.mFontImg[a].color;
            // Sets the Image's own alpha to 1; the fade tweens are applied on top of it.
            imgColor.a = 1.0f;
            fontItem.mFontImg[a].color = imgColor;

            tagEventArgs arg2 = GetAlhpaEvent(fontItem.mMoveRectTransform,
                fontItem.mFontImg[a], eFadeType.eFadeIn, mMoveFadeTime, fAlhpha);
            ++mixKey;
            moveArgs.Add(mixKey, arg2);
        }

        // 保存该队列到Node中
        fontItem.mFlyEvens.Add(moveArgs);

        // 浮动到下面的事件队列
        Dictionary<int, tagEventArgs> moveDownArgs = new Dictionary<int, tagEventArgs>();
        // The fall ends when the child returns to y = 0 relative to its start.
        tagEventArgs downArg = GetMoveEvent(fontItem.mMoveRectTransform, eMoveDirection.eMoveDown, mOneMoveTime, Vector3.zero);
        moveDownArgs.Add(1, downArg);

        mixKey = 1;
        for (int a = 0; a < fontItem.mFontImg.Count; ++a)
        {
            Color imgColor = fontItem.mFontImg[a].color;
            imgColor.a = 1.0f;
            fontItem.mFontImg[a].color = imgColor;

            tagEventArgs downArg2 = GetAlhpaEvent(fontItem.mMoveRectTransform,
                fontItem.mFontImg[a], eFadeType.eFadeOut, mMoveFadeTime, fAlhpha);
            ++mixKey;
            moveDownArgs.Add(mixKey, downArg2);
        }


        // 保存该队列到Node中
        fontItem.mFlyEvens.Add(moveDownArgs);
    }

    /// <summary>
    /// beginPos is the rounded head screen point; the node is placed there once before the phases
    /// are queued.
    /// </summary>
    void CreateFlyFont(int count, int fontType, Vector3 endPoint, float second, float fAlhpha,
        float fUpStayScale, float fDownStayScale, Vector3 beginPos, int netID, Transform soldierTr, float baseHight, float overHeadPixel)
    {
        FlyFontItem flyItem = InitFlyFont(count, fontType, netID, soldierTr, baseHight, overHeadPixel);
        if (flyItem != null)
        {
            SetFlyPos(true, flyItem.mNodeRectTransform, beginPos);
            FlyTo(endPoint, second, fAlhpha, fUpStayScale, fDownStayScale, flyItem);
        }
    }

    /// <summary>
    /// Items without a node transform get no phases.
    /// </summary>
    void FlyTo(Vector3 endPoint, float second, float fAlhpha,
        float fUpStayScale, float fDownStayScale, FlyFontItem fontItem)
    {
        if (fontItem == null)
        {
            return;
        }

        if (fontItem.mNodeRectTransform == null)
        {
            return;
        }

        FlyToDetailLogic(endPoint, second, fAlhpha, fUpStayScale, fDownStayScale, fontItem);
    }
}
