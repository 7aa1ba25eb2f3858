/*
 * Shows floating number popups under a UI camera: Create builds one from a pooled template, splits
 * the value into decimal digits drawn with sprites registered through AddFontSprite, tints it by
 * font type and places it at a screen position. Its "move" child then runs four queued phases,
 * rising and falling with fades, which Update advances each frame until the popup goes back to the
 * pool. The digit sprite table, the tuning values read once from config and the root transform are
 * static and shared by every instance. The popup list and the horizontal offset belong to each
 * instance.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class UIDisplayFlyFont : UIDisplayBase
{
    /// <summary>
    /// Digit sprites shared by all instances, keyed by digit value; InitFlyFont only looks up keys
    /// 0 to 9.
    /// </summary>
    private static Dictionary<int, Sprite> mFontSprte = new Dictionary<int, Sprite>();
    /// <summary>
    /// Number base used to split a value into digits, also the size limit checked by AddFontSprite.
    /// </summary>
    private const int NUMCOUNT = 10;

    public string StrFlyFontPath = "Prefab/UIPrefab/UIBattle/OverHead/battle_fly_font";
    public string StrTemplateFlyFont = "Prefab/UIPrefab/UIBattle/OverHead/template_fly_font";

    /// <summary>
    /// Reference resolution for DesignPosToScreenPos: design coordinates are scaled by the screen
    /// size divided by this.
    /// </summary>
    public Vector2 mDesignResolution = new Vector2(2048, 1536);

    /// <summary>
    /// Screen-space x shift set by the latest InitFlyFont and applied by SetFlyPos; ClearAllFlyFont
    /// resets it to zero.
    /// </summary>
    private Vector3 mOffsetPos = Vector3.zero;

    enum eEventType
    {
        eFontMove,
        eFontFade,
    };

    enum eFadeType
    {
        eFadeIn,
        eFadeOut,
    };

    enum eMoveDirection
    {
        eMoveUp,
        eMoveDown,
    };

    /// <summary>
    /// One animation step: either a move of rtTransform toward endRelatePoint driven by moveSpeed
    /// and accelerate, or a fade of image toward endAlpha over fadeTime; finish tells
    /// UpdateFlyAnimate to skip it.
    /// </summary>
    private class tagEventArgs
    {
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
    };

    /// <summary>
    /// A single popup: the pooled instance, its animated "move" child, the images that fade with
    /// it, its digits least significant first, and its phases as dictionaries keyed 1 to N.
    /// </summary>
    private class FlyFontItem
    {
        public Transform mFlyFontTransform;
        public Transform mNodeTransform;

        public RectTransform mNodeRectTransform;
        public RectTransform mMoveRectTransform;

        public List<Image> mFontImg;

        public List<int> mFlyNum;
        public List<Dictionary<int, tagEventArgs>> mFlyEvens;
    };

    /// <summary>
    /// Live popups in creation order; UpdateFlyAnimate removes each once all its phases are done.
    /// </summary>
    private List<FlyFontItem> mFlyFontObjs = new List<FlyFontItem>();

    /// <summary>
    /// Defaults for rise height, total duration, final alpha and the share of each half spent in
    /// the second step; the constructor may replace them from config.
    /// </summary>
    static float mEndPointY = 70f;
    static float mFlySeconds = 1.0f;
    static float mEndAlpha = 0.0f;
    static float mUpStayScale = 0.6f;
    static float mDownStayScale = 0.4f;
    static bool mIsReadConfData = false;

    /// <summary>
    /// Parent of every popup, built once and shared by all instances.
    /// </summary>
    static Transform FlyFontRoot = null;
    public UIDisplayFlyFont()
	{
        // Only the first instance built in the process reads config; later ones reuse the static
        // values.
        if (mIsReadConfData)
            return;

        mEndPointY = (float)U1G.BGConfigManager.TryGetDouble("cuui_flyfont_endvec_y", mEndPointY);
        mFlySeconds = (float)U1G.BGConfigManager.TryGetDouble("cuui_flyfont_seconds", mFlySeconds);
        mEndAlpha = (float)U1G.BGConfigManager.TryGetDouble("cuui_flyfont_alpha", mEndAlpha);

        mUpStayScale = (float)U1G.BGConfigManager.TryGetDouble("cuui_flyfont_up_stayscale", mUpStayScale);
        // The fall split mirrors the rise split, e.g. an up scale of 0.6 gives 0.4.
        mDownStayScale = 1.0f - mUpStayScale;

        mIsReadConfData = true;
    }

    public void AddFontSprite(int num, Sprite numImg)
    {
        // Once the table holds more than ten entries, further calls are ignored, overwrites of
        // existing keys included.
        if (mFontSprte.Count > UIDisplayFlyFont.NUMCOUNT)
            return;
        mFontSprte[num] = numImg;
    }

    public void Init()
    {
        // The root is built hidden and attached to the render canvas; Create shows it when a popup
        // is made.
        if( FlyFontRoot == null )
        {
            FlyFontRoot = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(StrFlyFontPath, "ui_health_bar", true, BGPoolEntry.ResType.RT_Unknown).transform;
            FlyFontRoot.gameObject.SetActive(false);
            SetRenderCanvas(FlyFontRoot);
        }
    }

    public void Create( Camera renderCamera, int count, int fontType, Vector3 beginPos = new Vector3() )
    {
        // Stored before building so SetFlyPos can turn the begin screen position into a world
        // position.
        mUICamera = renderCamera;
        Init();

        if (!FlyFontRoot.gameObject.activeSelf)
        {
            FlyFontRoot.gameObject.SetActive(true);
        }

        // Relative to the "move" child, which starts at the origin, so the popup rises mEndPointY
        // units and falls back.
        Vector3 endPoint = new Vector3 (0, mEndPointY, 0);
        CreateFlyFont(count, fontType, endPoint, mFlySeconds, mEndAlpha, mUpStayScale, mDownStayScale, beginPos);
    }

    public void Update( Vector3 vecScreenPos )
    {
        UpdateFlyAnimate();
    }

    public bool hasFlyFont()
    {
        return mFlyFontObjs.Count > 0;
    }

    public void Release()
    {
        ClearAllFlyFont();
    }

    private void ClearAllFlyFont()
    {
        for (int i = 0; i < mFlyFontObjs.Count; i++)
        {
            // ClearFlyFont doesn't remove entries, so the list is emptied afterwards.
            ClearFlyFont(i);
        }
        mFlyFontObjs.Clear();
        mOffsetPos = Vector3.zero;
    }

    /// <summary>
    /// Returns the popup's instance to the pool and drops its references; the caller must still
    /// remove it from mFlyFontObjs. Out-of-range indexes are ignored.
    /// </summary>
    private void ClearFlyFont( int itemIdx )
    {
        if (itemIdx < 0 || itemIdx >= mFlyFontObjs.Count)
            return;
        FlyFontItem flyfontItem = mFlyFontObjs[itemIdx];

        if (flyfontItem.mFlyFontTransform != null)
        {
            // Detached from the shared root before the pool takes it back.
            flyfontItem.mFlyFontTransform.SetParent(null);
            BGObjectPoolManager.Instance.Destroy(flyfontItem.mFlyFontTransform.gameObject, -1f);
        }
        flyfontItem.mFlyFontTransform = null;

        flyfontItem.mNodeRectTransform = null;
        flyfontItem.mMoveRectTransform = null;

        flyfontItem.mFontImg.Clear();

        flyfontItem.mFlyNum.Clear();
        flyfontItem.mFlyEvens.Clear();
    }

    private FlyFontItem InitFlyFont(int count, int fontType)
    {
        // Zero builds nothing; CreateFlyFont then skips positioning and FlyTo returns on the null
        // item.
        if (count == 0)
            return null;

        FlyFontItem flyfontItem = new FlyFontItem();

        flyfontItem.mFlyFontTransform = BGObjectPoolManager.Instance.InstantiateObejctFromBundle(StrTemplateFlyFont, "ui_health_bar", true, BGPoolEntry.ResType.RT_Unknown).transform;
        flyfontItem.mFlyFontTransform.SetParent(FlyFontRoot);
        flyfontItem.mFlyFontTransform.gameObject.SetActive(true);

        flyfontItem.mNodeRectTransform = flyfontItem.mFlyFontTransform.GetComponent<RectTransform>();
        flyfontItem.mNodeRectTransform.localScale = Vector3.one;

        flyfontItem.mMoveRectTransform = flyfontItem.mFlyFontTransform.Find("move").GetComponent<RectTransform>();
        flyfontItem.mMoveRectTransform.anchoredPosition3D = Vector3.zero;

        // Listed before its images and phases are filled in.
        mFlyFontObjs.Add(flyfontItem);

        int numCount = 0;

        if( flyfontItem.mFontImg == null )
            flyfontItem.mFontImg = new List<Image> ();


        if( flyfontItem.mFlyNum == null )
            flyfontItem.mFlyNum = new List<int> ();

        flyfontItem.mFontImg.Clear();

        // Digits come from the absolute value, least significant first: 305 or -305 gives 5, 0, 3
        // with numCount 3; the sign only affects colour. Math.Abs throws OverflowException for
        // int.MinValue.
        int tmpCount = System.Math.Abs(count);
        while (tmpCount > 0)
        {
            int num = (System.Math.Abs(tmpCount)) % UIDisplayFlyFont.NUMCOUNT;
            tmpCount = tmpCount / UIDisplayFlyFont.NUMCOUNT;
            flyfontItem.mFlyNum.Add(num);
            numCount++;
        }

        int numIndex = 1;
        Transform numTrans = null;

        // The first digit sits 25 units right of the move origin; each next one is placed after
        // the previous sprite's width.
        Vector3 numPos = new Vector3(25, 0, 0);

        float width = 0f;

        Transform move = flyfontItem.mFlyFontTransform.Find("move");
        Transform add = move.Find("num_add");
        Image addImg = add.GetComponent<Image>();
        // The sign image is always first in mFontImg, so it is faded with the digits even when
        // hidden.
        flyfontItem.mFontImg.Add(addImg);

        Transform moneyNum = move.Find("num_gold");
        Transform moneyImg = move.Find("img_mine");

        RectTransform moneyNumRT = moneyNum.GetComponent<RectTransform>();
        RectTransform moneyImgRT = moneyImg.GetComponent<RectTransform>();

        RectTransform moneyRectT = null;
        Image moneyIcon = null;

        // Type 1 shows the gold icon and sign in white, type 2 the other icon and sign in green;
        // every other type hides all three and uses green for positive counts and red otherwise.
        Color tmpColor = Color.white;
        //图片字体种类
        switch (fontType)
        {
            case 1://金币
                moneyNum.gameObject.SetActive(true);
                moneyImg.gameObject.SetActive(false);
                add.gameObject.SetActive(true);
                moneyRectT = moneyNumRT;
                moneyIcon = moneyNum.GetComponent<Image>();
                break;
            case 2://魔法值
                moneyNum.gameObject.SetActive(false);
                moneyImg.gameObject.SetActive(true);
                add.gameObject.SetActive(true);
                tmpColor = Color.green;
                moneyRectT = moneyImgRT;
                moneyIcon = moneyImg.GetComponent<Image>();
                break;
            case 3://伤害
            case 4://恢复
            default:
                moneyNum.gameObject.SetActive(false);
                moneyImg.gameObject.SetActive(false);
                add.gameObject.SetActive(false);

                if (count > 0)
                {
                    tmpColor = Color.green;
                }
                else
                {
                    tmpColor = Color.red;
                }

                break;
        }

        // Fills num1, num2, ... left to right from the most significant digit: with 5, 0, 3
        // stored, num1 shows 3 and num3 shows 5.
        for (int i = numCount - 1; i >= 0; i--)
        {
            string name = "num" + System.Convert.ToString(numIndex);
            Transform numT = move.Find(name);
            // A missing numN child is cloned from the previous digit's transform and parented
            // under move.
            if (numT == null)
            {
                numT = GameObject.Instantiate<Transform>(numTrans, Vector3.zero, Quaternion.identity);
                numT.SetParent(move);
            }
            numTrans = numT;
            Image img = numT.GetComponent<Image>();
            img.sprite = GetSpriteByNum(flyfontItem.mFlyNum[i]);
            flyfontItem.mFontImg.Add(img);

            numIndex++;

            RectTransform rt = numT.GetComponent<RectTransform>();
            rt.anchoredPosition3D = numPos;
            Rect imgRect = img.sprite.textureRect;
            // Each digit is sized to its sprite's texture rectangle, so widths can differ.
            rt.sizeDelta = new Vector2(imgRect.width, imgRect.height);

            width = imgRect.width;
            numPos = new Vector3(numPos.x + width, 0, 0);
        }

        if( moneyIcon != null )
        {
            // The icon sits right after the last digit.
            moneyRectT.anchoredPosition3D = numPos;
            flyfontItem.mFontImg.Add(moneyIcon);
        }
        
        // Half the popup width, estimated from the last digit's width times the digit count: three
        // digits 30 wide give 45, which on a 1024-pixel-wide screen becomes an x shift of -22.5.
        float fOffset = width * numCount * 0.5f;
        mOffsetPos = DesignPosToScreenPos(new Vector2(-fOffset,0.0f));

        // Shows num1 to numCount and hides every further numN child the template holds.
        Transform flyChild = move.Find("num1");
        int startIdx = 1;
        while ( flyChild != null )
        {
            if (startIdx > numCount)
            {
                flyChild.gameObject.SetActive(false);
            }
            else
            {
                flyChild.gameObject.SetActive(true);
            }
            startIdx += 1;
            string numName = "num" + System.Convert.ToString(startIdx);
            flyChild = move.Find(numName);
        }

        if( flyfontItem.mFlyEvens == null )
            flyfontItem.mFlyEvens = new List<Dictionary<int, tagEventArgs>>();
        
        flyfontItem.mFlyEvens.Clear();

        // Without includeInactive this skips the images hidden above, so only visible parts take
        // the tint.
        Image[] aImages = move.GetComponentsInChildren<Image>();
        for (int i = 0; i < aImages.Length; i++)
        {
            aImages[i].color = tmpColor;
        }

        return flyfontItem;
    }

    private Sprite GetSpriteByNum(int numValue)
    {
        Sprite numSprite = null;
        if (mFontSprte.TryGetValue(numValue, out numSprite))
            return numSprite;

        return null;
    }

    Vector2 DesignPosToScreenPos(Vector2 designPos)
    {
        Vector2 ret = Vector2.zero;
        Vector2 screenResolution = new Vector2(Screen.width, Screen.height);
        float scaleX = designPos.x / mDesignResolution.x;
        float scaleY = designPos.y / mDesignResolution.y;
        return new Vector2(screenResolution.x * scaleX, screenResolution.y * scaleY);
    }

    private void SetFlyPos(Transform nodeRectTrans, Vector3 vecHeadScreenPos)
    {
        if (nodeRectTrans == null)
        {
            return;
        }

        Vector3 screenPos;

        screenPos = new Vector3(vecHeadScreenPos.x + mOffsetPos.x, vecHeadScreenPos.y, vecHeadScreenPos.z);

        Vector3 worldPos = mUICamera.ScreenToWorldPoint(screenPos);
        nodeRectTrans.position = worldPos;
    }

    private void SetAllFlyPos(Vector3 vecHeadScreenPos)
    {
        for( int i = 0; i < mFlyFontObjs.Count; ++i )
        {
            
        }


    }

    /// <summary>
    /// Uses constant acceleration a = 2s/t², with s the movePoint and t the time, so the step
    /// covers s in t: upward starts at speed a·t and slows to zero, downward starts at rest.
    /// Example: s = 28, t = 0.2 gives a = 1400 and an upward start speed of 280.
    /// </summary>
    private tagEventArgs GetMoveEvent(RectTransform rt, eMoveDirection moveType, float time, Vector3 movePoint, Vector3 endPoint)
    {
        tagEventArgs evtArgs = new tagEventArgs();

        evtArgs.finish = false;
        evtArgs.type = eEventType.eFontMove;

        evtArgs.moveType = moveType;
        evtArgs.rtTransform = rt;

        evtArgs.endRelatePoint = endPoint;

        Vector3 s = 2.0f * movePoint;
        float t_2 = 1.0f / (time * time);
        evtArgs.accelerate = s * t_2;

        if (evtArgs.moveType == eMoveDirection.eMoveUp)
        {
            evtArgs.moveSpeed = evtArgs.accelerate * time;
        }
        else
        {
            evtArgs.moveSpeed = Vector3.zero;
        }

        return evtArgs;
    }

    /// <summary>
    /// Fade-in always targets alpha 1, fade-out the given endAlpha. The image is reset to opaque
    /// when the step is built, not when its phase starts.
    /// </summary>
    private tagEventArgs GetAlhpaEvent(Image img, eFadeType fadeType, float time, float endAlpha)
    {
        tagEventArgs evtArgs = new tagEventArgs();

        evtArgs.finish = false;
        evtArgs.type = eEventType.eFontFade;

        evtArgs.fadeType = fadeType;
        evtArgs.image = img;
        evtArgs.fadeTime = time;

        if (evtArgs.fadeType == eFadeType.eFadeIn)
        {
            evtArgs.endAlpha = 1.0f;
        }
        else
        {
            evtArgs.endAlpha = endAlpha;
        }

        //重置透明
        SetImgeFadeOut(evtArgs.image, 1.0f, 0.0f);

        return evtArgs;
    }

    /// <summary>
    /// Runs from last to first so RemoveAt doesn't shift popups not yet visited. Per popup only the
    /// first phase with pending steps runs; a step that finishes this frame still counts as
    /// pending, so the next phase starts a frame later, and the popup is removed on the first frame
    /// all steps were already done.
    /// </summary>
    private void UpdateFlyAnimate()
    {
        for (int i = mFlyFontObjs.Count - 1; i >= 0; --i)
        {
            FlyFontItem flyItem = mFlyFontObjs[i];
            if (flyItem.mFlyEvens.Count == 0)
            {
                // An empty phase list ends this frame's update for this popup and every earlier
                // one.
                return;
            }
            bool allFlyEvenFinish = true;
            for (int idx = 0; idx < flyItem.mFlyEvens.Count; idx++)
            {
                int evenCount = flyItem.mFlyEvens[idx].Count;

                bool OneEvenFinish = true;
                // Keys are read as 1 to Count, so each phase dictionary must use consecutive keys
                // from 1.
                for (int key = 1; key <= evenCount; key++)
                {
                    tagEventArgs flyEven = flyItem.mFlyEvens[idx][key];
                    if (flyEven.finish)
                        continue;

                    if (flyEven.type == eEventType.eFontMove)
                    {
                        if (flyEven.moveType == eMoveDirection.eMoveUp)
                        {
                            // Position moves by the current speed, then speed drops by accelerate
                            // times the frame time, so the rise slows.
                            flyEven.rtTransform.anchoredPosition3D += flyEven.moveSpeed * Time.deltaTime;
                            flyEven.moveSpeed -= flyEven.accelerate * Time.deltaTime;
                            // Ends on the first frame y reaches or passes the target; the position
                            // isn't snapped to it.
                            if (flyEven.rtTransform.anchoredPosition3D.y >= flyEven.endRelatePoint.y)
                            {
                                flyEven.finish = true;
                            }
                        }
                        else
                        {
                            flyEven.rtTransform.anchoredPosition3D -= flyEven.moveSpeed * Time.deltaTime;
                            flyEven.moveSpeed += flyEven.accelerate * Time.deltaTime;
                            if (flyEven.rtTransform.anchoredPosition3D.y <= flyEven.endRelatePoint.y)
                            {
                                flyEven.finish = true;
                            }
                        }
                    }
                    else if (flyEven.type == eEventType.eFontFade)
                    {
                        // Handed to SetImgeFadeOut once with target and duration and marked done
                        // at once, so it doesn't hold its phase for the fade's length.
                        SetImgeFadeOut(flyEven.image, flyEven.endAlpha, flyEven.fadeTime);
                        flyEven.finish = true;
                    }
                    OneEvenFinish = false;
                }
                if (!OneEvenFinish)
                {
                    allFlyEvenFinish = false;
                    break;
                }
            }
            if (allFlyEvenFinish)
            {
                ClearFlyFont( i );
                mFlyFontObjs.RemoveAt(i);
            }
        }


    }

    /// <summary>
    /// Queues four phases. With the defaults (end y 70, 1 second, up 0.6, down 0.4) the half is
    /// 0.5: phase one rises 28 in 0.2 s with fade-ins, phase two rises 42 more to y 70 in 0.3 s,
    /// phase three falls 28 to y 42 in 0.2 s, and phase four falls 42 to 0 in 0.3 s while fading to
    /// the end alpha.
    /// </summary>
    private void FlyToDetailLogic(Vector3 endPoint, float second, float fAlhpha, float fUpStayScale, float fDownStayScale, FlyFontItem fontItem)
    {
        float halfSecond = 0.5f * second;

        eMoveDirection moveType = eMoveDirection.eMoveUp;
        Vector3 movePoint = fUpStayScale * endPoint;
        Vector3 stayPoint1 = endPoint - movePoint;

        float time1 = halfSecond * fUpStayScale;
        float time2 = halfSecond - time1;
        Dictionary<int, tagEventArgs> upEvts = new Dictionary<int, tagEventArgs>();
        tagEventArgs size = GetMoveEvent(fontItem.mMoveRectTransform, moveType, time2, stayPoint1, stayPoint1);
        upEvts.Add(1, size);
        int upIdx = 1;
        for (int i = 0; i < fontItem.mFontImg.Count; i++)
        {
            Color tmpC = fontItem.mFontImg[i].color;
            // Alpha is forced to 1 before the fade step is built.
            tmpC.a = 1;
            fontItem.mFontImg[i].color = tmpC;

            tagEventArgs entry = GetAlhpaEvent(fontItem.mFontImg[i], eFadeType.eFadeIn, time2, fAlhpha);
            upIdx++;
            upEvts.Add(upIdx, entry);
        }
        fontItem.mFlyEvens.Add(upEvts);

        Dictionary<int, tagEventArgs> flyUpEvts = new Dictionary<int, tagEventArgs>();
        // Starts where phase one stopped and ends at the end point.
        tagEventArgs flyGrid = GetMoveEvent(fontItem.mMoveRectTransform, moveType, time1, movePoint, endPoint);
        flyUpEvts.Add(1, flyGrid);
        fontItem.mFlyEvens.Add(flyUpEvts);

        //////////////////////////////////flydown
        eMoveDirection moveType2 = eMoveDirection.eMoveDown;
        Vector3 movePoint2 = fDownStayScale * endPoint;
        Vector3 stayPoint3 = endPoint - movePoint2;

        float time3 = halfSecond * fDownStayScale;
        float time4 = halfSecond - time3;
        Dictionary<int, tagEventArgs> nextDownEvts = new Dictionary<int, tagEventArgs>();
        // Falls from the peak to stayPoint3, starting from rest.
        tagEventArgs nextDownGrid = GetMoveEvent(fontItem.mMoveRectTransform, moveType2, time3, movePoint2, stayPoint3);
        nextDownEvts.Add(1, nextDownGrid);
        fontItem.mFlyEvens.Add(nextDownEvts);

        Dictionary<int, tagEventArgs> downEvts = new Dictionary<int, tagEventArgs>();
        // Lands at the move origin; its fade-outs last time4.
        tagEventArgs downGrid = GetMoveEvent(fontItem.mMoveRectTransform, moveType2, time4, stayPoint3, Vector3.zero);
        downEvts.Add(1, downGrid);
        int downIdx = 1;
        for (int i = 0; i < fontItem.mFontImg.Count; i++)
        {
            Color tmpC = fontItem.mFontImg[i].color;
            tmpC.a = 1;
            fontItem.mFontImg[i].color = tmpC;

            tagEventArgs entry = GetAlhpaEvent(fontItem.mFontImg[i], eFadeType.eFadeOut, time4, fAlhpha);
            downIdx++;
            downEvts.Add(downIdx, entry);
        }
        fontItem.mFlyEvens.Add(downEvts);
    }

    private void CreateFlyFont(int count, int fontType, Vector3 endPoint, float second, float fAlhpha, float fUpStayScale, float fDownStayScale, Vector3 beginPos)
    {
        FlyFontItem flyfontItem = InitFlyFont(count, fontType);
        
        // Places the popup's root, not the move child, so the rise and fall are relative to the
        // begin position.
        if( flyfontItem != null )
            SetFlyPos(flyfontItem.mNodeRectTransform, beginPos);

        FlyTo(endPoint, second, fAlhpha, fUpStayScale, fDownStayScale, flyfontItem);
    }

    private void FlyTo(Vector3 endPoint, float second, float fAlhpha, float fUpStayScale, float fDownStayScale, FlyFontItem fontItem)
    {
        if (fontItem == null)
            return;

        if (fontItem.mNodeRectTransform == null)
            return;

        FlyToDetailLogic(endPoint, second, fAlhpha, fUpStayScale, fDownStayScale, fontItem);
    }
}
