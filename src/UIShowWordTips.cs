/*
 * Shows a pooled word-tip popup while the pointer rests on this UI element, with its text,
 * offsets, delay and follow-mouse mode read from a config entry keyed by UIWordTipsID. Text can
 * also be supplied directly through SetUIWordTipsContent. Start resolves the UI camera, the root
 * transform and the nearest ancestor Canvas, then computes an aspect ratio factor. Pointer enter
 * arms a delay timer, and Update counts it down before calling ShowTips, which creates the popup,
 * sizes it and positions it. Update then keeps the popup under the mouse if follow mode is on.
 * HideTips destroys the popup and is called on exit, pointer down, disable, destroy and ID change.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIShowWordTips : GSEMonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerDownHandler
{
    public int UIWordTipsID;

    //value in tips config
    private string mTextTips = string.Empty;
    private float mOffsetX;
    private float mOffsetY;
    private float mDelayTime;
    private int mFollowMouse;
    private bool mUseSetContent;//use function SetUIWordTipsContent to set text
    private int mDisable;

    private GameObject mUIObj;

    private float mTimer;//when to appear

    #region

    private int mLastUIWordTipsID;

    private bool mIsTipsShowing;

    private Transform mUiRoot;

    private float mTipsWidth;
    private float mTipsHeight;

    private float mRatioX = 1.0f;
    private float mRatioY = 1.0f;

    #endregion

    #region 新的调用方式
    public void SetUIWordTipsID(int id)
    {
        UIWordTipsID = id;
        // Switching back to an ID stops custom text from overriding the config content.
        mUseSetContent = false;

        //to refresh by ID
        HideTips();
    }

    /// <summary>
    /// 仅用来显示文字
    /// </summary>
    /// <param name="content"></param>
    public void SetUIWordTipsContent(string content)
    {
        mTextTips = content;
        mUseSetContent = true;
    }
    #endregion

    Camera uiCamera;

    Transform uiRootTrans;

    void Start () 
	{
        uiCamera = GameObject.Find("/u1_uiroot/uiCamera").GetComponent<Camera>();
        uiRootTrans = GameObject.Find("u1_uiroot").transform;

        GetUiRoot();

        GetResolutionRatio();

        InitByDesc();
    }

    private void GetUiRoot()
    {
            mUiRoot = transform;
            // Walks up the parents to the nearest Transform that has a Canvas; this ends as null
            // if no ancestor has one.
            while (mUiRoot != null)
            {
                if (mUiRoot.GetComponent<Canvas>() != null)
                {
                    break;
                }
                mUiRoot = mUiRoot.parent;
            }
    }

    private void GetResolutionRatio()
    {
        if (!mUiRoot)
        {
            return;
        }
        CanvasScaler scaler = mUiRoot.GetComponent<CanvasScaler>();
        float width = scaler.referenceResolution.x;
        float height = scaler.referenceResolution.y;
        float curRicoAspect = width / height;
        float curScreenAspect = (float)Screen.width / (float)Screen.height;

        // Divides the reference aspect by the screen aspect. A 1920x1080 reference on a 4:3 screen
        // gives 1.778/1.333, about 1.333, so later widths become 1920/1.333, or 1440 canvas units.
        // Height is never scaled.
        mRatioX = curRicoAspect / curScreenAspect;

        mRatioY = 1.0f;
    }

    void InitByDesc()
    {
        CSCUIWordTipsDesc cscUIWordTipsDesc = CSCGameDB.GetInstance().GetUIWordTipsDesc(UIWordTipsID);
        if (cscUIWordTipsDesc == null)
        {
            // When the config entry is missing, a placeholder error text is used unless custom
            // content was set, and every setting falls back to zero.
            if (!mUseSetContent)
            {
                mTextTips = string.Format("UI Word Tips Error {0}", UIWordTipsID);
            }
            mOffsetX = 0.0f;
            mOffsetY = 0.0f;
            mDelayTime = 0.0f;
            mFollowMouse = 0;
            mDisable = 0;
        }
        else
        {
            if (!mUseSetContent)
            {
                mTextTips = cscUIWordTipsDesc.content;
            }
            mOffsetX = cscUIWordTipsDesc.offset_x;
            mOffsetY = cscUIWordTipsDesc.offset_y;
            mDelayTime = cscUIWordTipsDesc.delay_time;
            mFollowMouse = cscUIWordTipsDesc.follow_mouse;
            mDisable = cscUIWordTipsDesc.disable;
        }
    }

    void Update()
    {
        // Reloads the config whenever UIWordTipsID changes, including changes made directly to the
        // public field.
        if (mLastUIWordTipsID != UIWordTipsID)
        {
            InitByDesc();
            mLastUIWordTipsID = UIWordTipsID;
        }
        float deltaT = Time.deltaTime;

        if (mTimer > 0.0f)
        {
            mTimer -= deltaT;
            // The tip appears on the frame where the countdown drops below zero.
            if (mTimer < 0.0f)
            {
                ShowTips();
                mTimer = 0.0f;
            }
        }

        if (mIsTipsShowing && mFollowMouse == 1)
        {
            CanvasScaler scaler = mUIObj.GetComponent<CanvasScaler>();
            float width = scaler.referenceResolution.x;
            float height = scaler.referenceResolution.y;

            width /= mRatioX;
            height /= mRatioY;

            // Blends the width and height scale factors by matchWidthOrHeight to turn mouse pixels
            // into canvas units. Subtracting half the size then moves the origin from the
            // bottom-left corner to the canvas centre.
            float rate = Screen.width / width * (1 - scaler.matchWidthOrHeight) + Screen.height / height * scaler.matchWidthOrHeight;

            var screenSpacePos = new Vector2(Input.mousePosition.x / rate, Input.mousePosition.y / rate);
            screenSpacePos.x -= width / 2;
            screenSpacePos.y -= height / 2;
            screenSpacePos.y += mTipsHeight;
            screenSpacePos.x += mOffsetX;
            screenSpacePos.y += mOffsetY;

            AdjustTipsPos(ref screenSpacePos);

            RectTransform rectTrans = mUIObj.transform.Find("msg_bg").GetComponent<RectTransform>();
            rectTrans.anchoredPosition = screenSpacePos;
        }
    }

    void OnDisable()
    {
        HideTips();
    }

    void OnDestroy()
    {
        HideTips();
        mUiRoot = null;
    }

    #region IPointerEnter 和 IPointerExit接口实现
    public void OnPointerEnter(PointerEventData eventData)
    {
        mTimer = mDelayTime;
        // A zero or negative delay becomes a tiny positive value, because Update only counts down
        // and shows the tip while mTimer is above zero.
        if (mTimer <= 0.0f)
        {
            mTimer = 0.001f;
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        HideTips();
    }
    #endregion

    public void OnPointerDown(PointerEventData eventData)
    {
        HideTips();
    }

    public void ShowTips()
    {
        // Tips are shown only when the platform string is "win".
        if ( LuaUtil.GetPlatform() != "win")
        {
            return;
        }
        if (mDisable == 1)
        {
            return;
        }

        CanvasScaler scaler1 = mUiRoot.GetComponent<CanvasScaler>();

        //横屏
        if (scaler1.matchWidthOrHeight == 1.0f)
        {
            mUIObj = BGObjectPoolManager.Instance.InstantiateObejctFromBundle("Prefab/UIPrefab/Comm/ui_tips_word", "ui_comm3", true, BGPoolEntry.ResType.RT_Unknown);
        }
        else//竖屏不缩放
        {
            mUIObj = BGObjectPoolManager.Instance.InstantiateObejctFromBundle("Prefab/UIPrefab/Comm/ui_tips_word2", "ui_comm3", true, BGPoolEntry.ResType.RT_Unknown);
        }

        mUIObj.transform.SetParent(uiRootTrans);

        Canvas canvas = mUIObj.GetComponent<Canvas>();
        canvas.sortingLayerID = SortingLayer.GetLayerValueFromName("UIL_MAX");

        Transform msgBgTrans = mUIObj.transform.Find("msg_bg");
        RectTransform rectTrans = msgBgTrans.GetComponent<RectTransform>();
        Text txtMsg = msgBgTrans.Find("txt_msg").GetComponent<Text>();

        txtMsg.text = mTextTips;

        int textFontSize = txtMsg.fontSize;

        LayoutElement activeLayout = msgBgTrans.GetComponent<LayoutElement>();
        if (StringMapUtil.CurLanguageType == 10)
        {
            textFontSize = textFontSize / 2;
        }
        int width = 0;
        // Width is estimated as character count times font size. Text wider than 576 gets a fixed
        // preferred width of 576; shorter text gets a preferred height of 90 instead.
        int txtWidth = mTextTips.Length * textFontSize;
        if (txtWidth > 576)
        {
            width = 576;
            activeLayout.preferredWidth = 576;
        }
        else
        {
            width = txtWidth;
            activeLayout.preferredHeight = 90;
        }

        HorizontalLayoutGroup activeLayoutGroup = msgBgTrans.GetComponent<HorizontalLayoutGroup>();
        RectOffset rcOffset = activeLayoutGroup.padding;

        // The stored tip width adds the horizontal padding, and AdjustTipsPos uses it for edge
        // clamping.
        mTipsWidth = width + rcOffset.left + rcOffset.right;

        mTipsHeight = rectTrans.sizeDelta.y;

        CanvasScaler scaler0 = mUiRoot.GetComponent<CanvasScaler>();
        CanvasScaler scaler = mUIObj.GetComponent<CanvasScaler>();
        //两个缩放方式应该一致
        scaler.matchWidthOrHeight = scaler0.matchWidthOrHeight;
        if (mFollowMouse == 0)
        {
            Vector2 tipPos;
            // Converts this element's world position to screen space and then into the root
            // canvas's local space, so the tip is anchored beside the element.
            RectTransformUtility.ScreenPointToLocalPointInRectangle(mUiRoot.GetComponent<RectTransform>(), (Vector2)uiCamera.WorldToScreenPoint(transform.position), uiCamera, out tipPos);
            tipPos.x += mOffsetX;
            tipPos.y += mOffsetY;

            AdjustTipsPos(ref tipPos);

            rectTrans.anchoredPosition = tipPos;
        }

        mIsTipsShowing = true;
    }

    public void HideTips()
    {
        mIsTipsShowing = false;
        mTimer = 0.0f;

        if (mUIObj)
        {
            Destroy(mUIObj);
        }

        mUIObj = null;
    }

    private void AdjustTipsPos(ref Vector2 pos)
    {
        CanvasScaler scaler = mUIObj.GetComponent<CanvasScaler>();
        float width = scaler.referenceResolution.x;
        float height = scaler.referenceResolution.y;
        
        width /= mRatioX;
        height /= mRatioY;

        // The x value is treated as the tip's left edge, so with an effective width of 1920 it is
        // kept within -960 to 960 minus mTipsWidth.
        if (pos.x < -width / 2)
        {
            pos.x = -width / 2;
        }
        if (pos.x + mTipsWidth > width / 2)
        {
            pos.x = width / 2 - mTipsWidth;
        }

        // Vertically, half the tip height must stay above the bottom edge, and pos.y itself may
        // not go above the top edge.
        if (pos.y - mTipsHeight / 2 < -height / 2)
        {
            pos.y = -height / 2 + mTipsHeight / 2;
        }
        if (pos.y > height / 2)
        {
            pos.y = height / 2;
        }
    }
}
