/*
 * Static UI helpers that measure rect sizes, hit-test the mouse against panels, fill resolution
 * and language dropdowns, place UI over world objects, blend layout vectors by screen aspect
 * ratio, shorten text to a pixel width, and forward effect calls to a UIEffectPlayController on a
 * hang node. Resolutions flow in two steps: SetSupportedResolutionToDropDownOption builds the
 * array and the dropdown together, and AddSpecifyResolution takes that array and returns a new
 * one, so array index and option index stay matched. Among the effect helpers, only PlayUIEffect
 * creates the controller; the others are no-ops on a node until it has run. Shared static state is
 * the design resolution, the over-model camera request table and two public flags.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.Rendering;
using UnityEngine.Rendering.PostProcessing;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using UnityEngine.Video;

public  class LuaUIUtil
{
    /// <summary>
    /// Reference layout size in pixels; GetScreenPos scales design-space sizes by the ratio of the
    /// real screen to this size on each axis.
    /// </summary>
    private static Vector2 mDesignResolutionPixel = new Vector2(2048,1536);

    /// <summary>
    /// Casting the transform to RectTransform throws InvalidCastException for objects with a plain
    /// Transform. rect is in local space, so parent or own scale does not change the result.
    /// </summary>
    public static float GObjRectGetWidth(GameObject obj)
    {
        RectTransform trans  = (RectTransform)(obj.transform);
        return trans.rect.width;
    }

    public static float GObjRectGetHeight(GameObject obj)
    {
        RectTransform trans = (RectTransform)(obj.transform);
        return trans.rect.height;
    }

    public static float TransformRectGetWidth(Transform transform)
    {
        RectTransform trans  = (RectTransform)(transform);
        return trans.rect.width;
    }
    
    public static float TransformRectGetHeight(Transform transform)
    {
        RectTransform trans = (RectTransform)(transform);
        return trans.rect.height;
    }

    /// <summary>
    /// Converts a design-space vector to screen pixels per axis and keeps z. For example, on a
    /// 1024x768 screen both factors are 0.5, so (200,100) becomes (100,50).
    /// </summary>
    private static Vector3 GetScreenPos(Vector3 vecDesignPos)
    {
        float x = Screen.width / mDesignResolutionPixel.x;
        float y = Screen.height / mDesignResolutionPixel.y;
        Vector3 vecScreenPos = new Vector3(vecDesignPos.x * x, vecDesignPos.y * y, vecDesignPos.z);
        return vecScreenPos;
    }


    /// <summary>
    /// A caption only changes the displayed caption text and adds no option; otherwise a new option
    /// is appended at the end of the existing list.
    /// </summary>
    public static void AddDropdownItem(Dropdown drop, string itemName, bool isCaption)
    {
        if (isCaption)
        {
            drop.captionText.text = itemName;
        }
        else
        {
            Dropdown.OptionData data = new Dropdown.OptionData();
            data.text = itemName;
            drop.options.Add(data);
        }
    }

    /// <summary>
    /// Returns the screen coordinate of the low (isMax false) or high edge of a span on one axis
    /// from its pivot coordinate and size. Pivots of 0, 0.5 and 1 are matched within float.Epsilon.
    /// Example: pivot 0.5 at 400 with size 100 gives 350 and 450; pivot 1 at 400 gives 300 and 400.
    /// </summary>
    static float GetRectEdgeValue(float pivotValue, float posValue, float sizeValue, bool isMax)
    {
        float value = 0;
        if (Mathf.Abs(pivotValue) <= float.Epsilon)
        {
            if (isMax)
            {
                value = posValue + sizeValue;
            }
            else
            {
                value = posValue;
            }
        }
        else if (Mathf.Abs(pivotValue - 0.5f) <= float.Epsilon)
        {
            if (isMax)
            {
                value = posValue + 0.5f * sizeValue;
            }
            else
            {
                value = posValue - 0.5f * sizeValue;
            }
        }
        else if (Mathf.Abs(pivotValue - 1) <= float.Epsilon)
        {
            if (isMax)
            {
                value = posValue;
            }
            else
            {
                value = posValue - sizeValue;
            }
        }

        return value;
    }

    /// <summary>
    /// Uses the world position, sizeDelta and pivot of the panel, so a panel stretched by anchors
    /// is tested with its sizeDelta rather than its full rect.
    /// </summary>
    public static bool IsPointInPanel(Camera uiCamera, RectTransform panelTrans)
    {
        if (panelTrans == null)
        {
            return false;
        }
       
        return IsPointInPanel(uiCamera, panelTrans.position, panelTrans.sizeDelta, panelTrans.pivot);
    }

    /// <summary>
    /// Projects the pivot to the screen with the UI camera and scales the size from design space
    /// with GetScreenPos, then checks the mouse against all four edges, inclusive. Example: on a
    /// 1024x768 screen a 200x100 panel with centered pivot projected to (400,300) covers x 350..450
    /// and y 275..325.
    /// </summary>
    public static bool IsPointInPanel(Camera uiCamera, Vector3 RtPos, Vector2 RtSize, Vector2 RtPivot)
    {
        if (uiCamera == null)
        {
            return false;
        }

        Vector2 pivot = uiCamera.WorldToScreenPoint(RtPos);

        Vector2 sizeDelta = GetScreenPos(RtSize);

        if (Input.mousePosition.x >= GetRectEdgeValue(RtPivot.x, pivot.x, sizeDelta.x, false))
        {
            if (Input.mousePosition.x <= GetRectEdgeValue(RtPivot.x, pivot.x, sizeDelta.x, true))
            {
                if (Input.mousePosition.y >= GetRectEdgeValue(RtPivot.y, pivot.y, sizeDelta.y, false))
                {
                    if (Input.mousePosition.y <= GetRectEdgeValue(RtPivot.y, pivot.y, sizeDelta.y, true))
                    {
                        return true;
                    }
                }
            }
        }

        return false;
    }

    public static void RegToggleValueChangeCallBack()
    {
    }

    /// <summary>
    /// Accepts aspect ratios from 4/3 down to 0.03 below it, up to 0.03 above the upper bound. For
    /// example, 1920x1080 (1.78) passes, while 1280x1024 (1.25) falls below 1.30 and is rejected.
    /// </summary>
    public static bool IsSupportedResolution(Resolution res)
    {
        float aspectRatio = (float)res.width / (float) res.height;
        const float tolerance = 0.03f;
        if (aspectRatio - 4f / 3f >= -tolerance
            && 2.3888888f - aspectRatio >= -tolerance)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Builds a Resolution value by hand so fallback and extra entries can be made without the
    /// display reporting them.
    /// </summary>
    private static Resolution GenResolution(int width, int height, int rate)
    {
        var res = new Resolution();
        res.width = width;
        res.height = height;
        res.refreshRate = rate;
        return res;
    }
    // 设置支持的显示比例,设置到选项按钮上面
    public static Resolution[] SetSupportedResolutionToDropDownOption(Dropdown dropDown)
    {
        // Screen.resolutions hands back an array, and it is reversed in place before filtering, so
        // accepted modes keep that reversed order.
        var screenRes = Screen.resolutions;
        System.Array.Reverse(screenRes);
        List<Resolution> supportedRes = new List<Resolution>();
        for (int i = 0; i < screenRes.Length; ++i)
        {
            if (IsSupportedResolution(screenRes[i]))
            {
                bool exist = false;
                // Removes duplicates by comparing width, height and refresh rate; the first
                // occurrence in the reversed order is kept.
                for (int j = 0; j < supportedRes.Count; ++j)
                {
                    if (supportedRes[j].width == screenRes[i].width && 
                        supportedRes[j].height == screenRes[i].height &&
                        supportedRes[j].refreshRate == screenRes[i].refreshRate)
                    {
                        exist = true;
                        break;
                    }
                }

                if (!exist)
                {
                    supportedRes.Add(screenRes[i]);
                }
            }
        }

        // The fixed list is used only when the display reported modes but none passed the aspect
        // filter; when the display reports none, the result stays empty.
        if (supportedRes.Count == 0 && screenRes.Length > 0)
        {
            supportedRes.Add(GenResolution(2560, 1440, 60));
            supportedRes.Add(GenResolution(1920, 1080, 60));
            supportedRes.Add(GenResolution(1600, 900, 60));
            supportedRes.Add(GenResolution(1280, 720, 60));
            supportedRes.Add(GenResolution(2560, 1600, 60));
            supportedRes.Add(GenResolution(1920, 1200, 60));
            supportedRes.Add(GenResolution(1600, 1050, 60));
            supportedRes.Add(GenResolution(1440, 900, 60));
            supportedRes.Add(GenResolution(1280, 800, 60));
            supportedRes.Add(GenResolution(2560, 2048, 60));
            supportedRes.Add(GenResolution(1280, 1024, 60));
            supportedRes.Add(GenResolution(1600, 1200, 60));
            supportedRes.Add(GenResolution(1440, 1050, 60));
            supportedRes.Add(GenResolution(1024, 768, 60));
            supportedRes.Add(GenResolution(800, 600, 60));
            // Sorts by width descending only; List.Sort is not stable, so entries of equal width,
            // such as the three 2560-wide ones, may end in any order.
            supportedRes.Sort((Resolution a, Resolution b) => b.width.CompareTo(a.width));
        }
        
        var dropOptions = new List<Dropdown.OptionData>();
        for (int i = 0; i < supportedRes.Count; ++i)
        {
            // Option labels come from Resolution.ToString, one per entry, so the returned array
            // index matches the dropdown option index.
            dropOptions.Add(new Dropdown.OptionData(supportedRes[i].ToString()));
        }

        if (dropDown != null)
        {
            dropDown.options = dropOptions;
        }

        return supportedRes.ToArray();
    }

    /// <summary>
    /// Returns the input array itself, and leaves the dropdown untouched, when an entry with the
    /// same width, height and refresh rate already exists.
    /// </summary>
    public static Resolution[] AddSpecifyResolution(Dropdown dropDown, 
        Resolution[] supportedResolution, 
        int width, 
        int height, 
        int refreshRate)
    {
        for (int i = 0; i < supportedResolution.Length; ++i)
        {
            if (width == supportedResolution[i].width 
            && height == supportedResolution[i].height
            && refreshRate == supportedResolution[i].refreshRate)
            {
                return supportedResolution;
            }
        }

        var res = new List<Resolution>(supportedResolution);

        res.Add(GenResolution(width, height, refreshRate));

        // After the new entry is added, the whole list is sorted by width descending, so earlier
        // entries can move and the caller must use the returned array for index lookups.
        res.Sort((Resolution a, Resolution b) => b.width.CompareTo(a.width));

        var dropOptions = new List<Dropdown.OptionData>();
        for (int i = 0; i < res.Count; ++i)
        {
            dropOptions.Add(new Dropdown.OptionData(res[i].ToString()));
        }

        if (dropDown != null)
        {
            dropDown.options = dropOptions;
        }

        return res.ToArray();
    }

    /// <summary>
    /// Replaces all options with the names from StringMapUtil.VaildLanguageList, in list order, so
    /// option index equals list index.
    /// </summary>
    public static void SetSupportLanguageToDropOption(Dropdown dropDown)
    {
        var supportLanguage = StringMapUtil.VaildLanguageList;
        var dropOptions = new List<Dropdown.OptionData>();
        for (int i = 0; i < supportLanguage.Count; ++i)
        {
            dropOptions.Add(new Dropdown.OptionData(supportLanguage[i].name));
        }
        dropDown.options = dropOptions;
    }

    //开始截图
    public static void CaptureBlurUIBegin()
    {
       UIBlurCapture.BeginCapture();
    }

    //结束截图
    public static bool CaptureBlurUIIsDone()
    {
        return  UIBlurCapture.IsCaptureDone();
    }

    /// <summary>
    /// Matches any character in the CJK Unified Ideographs range U+4E00 to U+9FA5; punctuation and
    /// other scripts do not count. Regex.IsMatch throws ArgumentNullException for a null string.
    /// </summary>
    public static bool HasChinese(string str)
    {
        return System.Text.RegularExpressions.Regex.IsMatch(str, @"[\u4e00-\u9fa5]");
    }

    /// <summary>
    /// Takes the numeric KeyCode value as a uint and casts it, so callers pass the enum value
    /// rather than a key name.
    /// </summary>
    public static bool GetKeyDown(uint code)
    {
        return Input.GetKeyDown((KeyCode)code);
    }

    public static bool GetKeyUp(uint code)
    {
        return Input.GetKeyUp((KeyCode)code);
    }

    public static bool GetKey(uint code)
    {
        return Input.GetKey((KeyCode)code);
    }

    /// <summary>
    /// Reads Event.current, which Unity sets only while IMGUI events are being processed, such as
    /// inside OnGUI. Only a mouse-down event with a click count of 2 counts.
    /// </summary>
    public static bool GetDoubleClick()
    {
        Event e = Event.current;
        if (e.isMouse && (e.type == EventType.MouseDown) && (e.clickCount == 2))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Projects the world object with Camera.main, not uiCamera, then maps that screen point back
    /// through uiCamera. Adding 0.5 and casting to int rounds non-negative values to the nearest
    /// pixel (12.6 to 13, 12.4 to 12). The z distance is rounded as well and sets the depth of the
    /// unprojection, and xOffset is added after rounding, in screen pixels.
    /// </summary>
    public static void SetUIPosFromWorldObj(Camera uiCamera, Transform worldObjTr, Transform uiTr,  float xOffset = 0)
    {
        Vector3 screenPos = Camera.main.WorldToScreenPoint(worldObjTr.position);
            
        Vector3 worldPos = new Vector3((int)(screenPos.x + 0.5f) + xOffset,(int)(screenPos.y + 0.5f), (int)(screenPos.z + 0.5f));
        uiTr.position = uiCamera.ScreenToWorldPoint(worldPos);
    }

    /// <summary>
    /// Same projection and rounding as SetUIPosFromWorldObj, without an offset, returning the world
    /// position instead of assigning it.
    /// </summary>
    public static Vector3 GetUIScreenPosFromObj(Camera uiCamera, Transform worldObjTr)
    {
        Vector3 screenPos = Camera.main.WorldToScreenPoint(worldObjTr.position);
        
        Vector3 worldPos = new Vector3((int)(screenPos.x + 0.5f),(int)(screenPos.y + 0.5f), (int)(screenPos.z + 0.5f));
        return uiCamera.ScreenToWorldPoint(worldPos);
    }
    
    public static void SetTransScale(Transform uiTr, float scale)
    {
        uiTr.localScale = new Vector3(scale, scale, scale);
    }

    //根据当前分辨率计算坐标系
    public static Vector3 GetLinearInterpVecForCurResolution(Vector3 vecIn4Over3, Vector3 vecIn16Over9)
    {
        const float v4Over3 = 4.0f / 3;

        const float fInterpLen = 16.0f/9 - 4.0f/3;
        const double tVlaue = 1e-05;//1.3333333280不是4/3，设置0.00001作为差精度

        float curResolution = 1.0f * Screen.width / Screen.height;
        if (Mathf.Abs(curResolution - v4Over3) <= tVlaue) //4/3
        {
            return vecIn4Over3;
        }
        else if (Mathf.Abs(curResolution - 16.0f/9) <= tVlaue) //16/9
        {
            return vecIn16Over9;
        }

        Vector3 screenSplitVector = (vecIn16Over9 - vecIn4Over3) / fInterpLen;
        Vector3 finalSplitVector = vecIn4Over3 + (curResolution - v4Over3) * screenSplitVector;

        return finalSplitVector;
    }

  
    //获取pc和手机的适配方式，先分switch，再用GetLinearInterpVecForCurResolution获取坐标
    public static Vector3 GetLinearInterpWithPCMobile(Vector3 vecPCIn4Over3, Vector3 vecPCIn16Over9, Vector3 vecMobileIn4Over3, Vector3 vecMobileIn16Over9)
    {
        // Application.isMobilePlatform picks which pair of vectors is blended; the blending itself
        // is the same for both.
        if (Application.isMobilePlatform)
            return GetLinearInterpVecForCurResolution(vecMobileIn4Over3, vecMobileIn16Over9);
        else
            return GetLinearInterpVecForCurResolution(vecPCIn4Over3, vecPCIn16Over9);
    }

    //获取点击位置在两个UI中间的比例
    public static float GetClickPointRateBetweenUI(Camera uiCamera, Transform uiStartTr, Transform uiEndTr, bool isHorizontal)
    {
        // The starting value of 1 is what is returned when uiCamera is null or the two points
        // coincide on the chosen axis.
        float rate = 1f;
        if (uiCamera != null)
        {
            Vector3 worldPosStart = uiCamera.WorldToScreenPoint(uiStartTr.position);
            Vector3 worldPosEnd = uiCamera.WorldToScreenPoint(uiEndTr.position);
            float mousePosition = Input.mousePosition.x;
            float worldPositionStart = worldPosStart.x;
            float worldPositionEnd = worldPosEnd.x;
            if (!isHorizontal)
            {
                mousePosition = Input.mousePosition.y;
                worldPositionStart = worldPosStart.y;
                worldPositionEnd = worldPosEnd.y;
            }
            // The mouse is clamped between the two projected points whatever their order, so the
            // rate always lies in 0..1. Example: start x 100, end 300, mouse 250 gives 0.75; with
            // start 300 and end 100 the same mouse gives 0.25.
            mousePosition = Mathf.Clamp(mousePosition, Mathf.Min(worldPositionStart, worldPositionEnd), Mathf.Max(worldPositionStart, worldPositionEnd));
            if (Math.Abs(worldPositionEnd - worldPositionStart) > 0.000001f)
            {
                rate = (mousePosition - worldPositionStart) / (worldPositionEnd - worldPositionStart);
            }
            
        }
        rate = Mathf.Clamp01(rate);
        return rate;
    }

    /// <summary>
    /// Walks the hierarchy depth first with an explicit stack, starting with the root itself.
    /// GetChild also returns inactive children, so they are included too.
    /// </summary>
    public static void AddPolygonImageComp(GameObject uiObj)
    {
        Stack<Transform> checkLinearStack = new Stack<Transform>();

        checkLinearStack.Push(uiObj.transform);

        while (checkLinearStack.Count > 0)
        {
            Transform curTransform = checkLinearStack.Pop();
            var img = curTransform.GetComponent<Image>();
            if (img != null && img.sprite != null)
            {
                // Only Simple images that have a sprite get a PolygonImage, and an existing one is
                // never added twice, so calling this again on the same tree is harmless.
                if (img.type == Image.Type.Simple && img.GetComponent<PolygonImage>() == null)
                {
                    img.gameObject.AddComponent<PolygonImage>();
                }
            }

            for (int i = 0; i < curTransform.childCount; i++)
            {
                checkLinearStack.Push(curTransform.GetChild(i));
            }
        }
    }

    /// <summary>
    /// 在目标UI上播放特效
    /// </summary>
    /// <param name="hangNode">特效在指定UI下挂载；null会提示错误</param>
    /// <param name="strPath">特效资源名</param>
    /// <param name="isMultEfx">同一个hangNode节点挂载多个特效，需要在调用Scale、Sort等修改特效的函数参数指明对应的特效名</param>
    public static void PlayUIEffect(Transform hangNode, string strPath, Vector3 vecPosOffset, float fScale, bool bHeightAdapterResolution, int orderLayer, bool isMultEfx = false, FuncCallBack callBack = null)
    {
        // A null hang node logs the path, when one is given, and returns without playing anything.
        if (hangNode == null)
        {
            if(strPath != null)
                GSELog.LogInfo("PlayUIEffect hangNode == null, strPath:" + strPath);
            return ;
        }

        // The controller is created on first use here and then reused, so all effects on one node
        // share a single controller.
        var effectPlayController = hangNode.GetComponent<UIEffectPlayController>();
        if (effectPlayController == null)
        {
            effectPlayController = hangNode.gameObject.AddComponent<UIEffectPlayController>();
        }

        effectPlayController.Play(hangNode, strPath, vecPosOffset, fScale, bHeightAdapterResolution, orderLayer, isMultEfx, callBack);
    }

    /// <summary>
    /// Finds the controller without creating one, so every helper that uses it does nothing on a
    /// node where PlayUIEffect has never run.
    /// </summary>
    static UIEffectPlayController GetUIEffectCtrl(Transform hangNode, string strPath)
    {
        if (hangNode == null)
        {
            if (strPath != null)
                GSELog.LogInfo("hangNode == null, strPath:" + strPath);
            return null;
        }

        var effectPlayController = hangNode.GetComponent<UIEffectPlayController>();
        if (effectPlayController == null)
        {
            return null;
        }

        return effectPlayController;
    }

    /// <summary>
    /// 激活或停用hangNode下的strPath特效
    /// </summary>
    /// <param name="hangNode">特效挂节点，null则提示错误</param>
    /// <param name="strPath">特效名字；null则不会执行停用激活操作，但会报错</param>
    public static void ActvieUIEffect(Transform hangNode, bool active, string strPath = "")
    {
        var effectPlayController = GetUIEffectCtrl(hangNode, strPath);
        if (effectPlayController != null)
        {
            effectPlayController.Active(hangNode, active, strPath);
        }
    }

    public static bool IsActiveEffect(Transform hangNode, string strPath)
    {
        var effectPlayController = GetUIEffectCtrl(hangNode, strPath);
        if (effectPlayController != null)
        {
            return effectPlayController.IsActive(hangNode, strPath);
        }

        return false;
    }

    public static void ScaleUIEffect(Transform hangNode, string strPath, float scale, bool bScaleHangNode)
    {
        var effectPlayController = GetUIEffectCtrl(hangNode, strPath);
        if (effectPlayController != null)
        {
            effectPlayController.Scale(hangNode, strPath, scale, bScaleHangNode);
        }
    }

    //缩放UI特效上层挂载的根节点
    public static void ScaleUIEffectRoot(Transform hangNode, string strPath, float scale)
    {
        var effectPlayController = GetUIEffectCtrl(hangNode, strPath);
        if (effectPlayController != null)
        {
            effectPlayController.ScaleRoot(hangNode, strPath, scale);
        }
    }

    /// <summary>
    /// maskLayer defaults to 0 and is forwarded unchanged together with the sort and order layers.
    /// </summary>
    public static void SortUIEffect(Transform hangNode, string strPath, int sortLayer, int orderLayer, int maskLayer = 0)
    {
        var effectPlayController = GetUIEffectCtrl(hangNode, strPath);
        if (effectPlayController != null)
        {
            effectPlayController.Sort(hangNode, strPath, sortLayer, orderLayer, maskLayer);
            return; 
        }
    }

    public static void HideAllUIEfx(Transform hangNode)
    {
        // string.Empty stands in for the effect name because this call covers every playing effect
        // on the node.
        var effectPlayController = GetUIEffectCtrl(hangNode, string.Empty);
        if (effectPlayController != null)
        {
            effectPlayController.HideAllPlayingEfx();
        }
    }

    /// <summary>
    /// 强制删除特效
    /// </summary>
    public static void RemovePlayingEfx(Transform hangNode, string strPath)
    {
        var effectPlayController = GetUIEffectCtrl(hangNode, strPath);
        if (effectPlayController != null)
        {
            effectPlayController.RemovePlayingEfx(hangNode, strPath);
        }
    }

    ///当特效的父控件改变缩放系数时，实时修改特效的播放速度，使特效看起来大小不变
    public static void ResetParticleSizeWhenScalingHierarchy(Transform hangNode, string strPath, float parentScale)
    {
        var effectPlayController = GetUIEffectCtrl(hangNode, strPath);
        if (effectPlayController != null)
        {
            effectPlayController.ResetParticleSizeWhenScalingHierarchy(hangNode, strPath, parentScale);
        }
    }

    /// <summary>
    /// The int is cast to TextAnchor, whose values run from 0 (UpperLeft) to 8 (LowerRight), row by
    /// row.
    /// </summary>
    public static void SetTextAlgin(Text textCom, int alignValue)
    {
        if (textCom == null)
        {
            return;
        }

        textCom.alignment = (TextAnchor)alignValue;
    }

    /// <summary>
    /// When the text fits within maxWidth it is shown unchanged with no suffix; otherwise the
    /// budget is cut by the width of "..." and characters are kept while they fit. The first
    /// character that overflows is kept if that overshoots by less than stopping short: with budget
    /// 100 and 96 used, a 6-wide character (102) is kept, a 10-wide one (106) is dropped. The
    /// result can therefore end slightly wider than maxWidth.
    /// </summary>
    public  static void SetShorterStrByWith(Text text, string str, int maxWidth)
    {
        string suffixStr = "...";
        int suffixLen = CalculateLengthOfText(suffixStr, text);
        int strLen = CalculateLengthOfText(str, text);

        if (strLen > maxWidth)
        {
            maxWidth -= suffixLen;
            int calLen = 0;
            Font myFont = text.font;
            myFont.RequestCharactersInTexture(str, text.fontSize, text.fontStyle);
            CharacterInfo characterInfo = new CharacterInfo();
            char[] arrayChar = str.ToCharArray();
            int n = 0;
            foreach (char t in arrayChar)
            {
                myFont.GetCharacterInfo(t, out characterInfo, text.fontSize);
                int curLen = calLen + characterInfo.advance;
                if (curLen > maxWidth)
                {
                    if (Mathf.Abs(curLen - maxWidth) > Mathf.Abs(maxWidth - calLen))
                    {
                        break;
                    }
                    else
                    {
                        calLen = curLen;
                        n++;
                        break;
                    }
                }
                else
                {
                    calLen += characterInfo.advance;
                    n++;
                }
            }
            text.text = str.Substring(0, n) + suffixStr;
        }
        else
        {
            text.text = str;
        }
    }

    /// <summary>
    /// Widths are sums of glyph advances at the text's font size and style.
    /// RequestCharactersInTexture runs first so the dynamic font has the glyphs that
    /// GetCharacterInfo reads.
    /// </summary>
    public static int CalculateLengthOfText(string str, Text text)
    {
        int total_length = 0;
        Font myFont = text.font;
        myFont.RequestCharactersInTexture(str, text.fontSize, text.fontStyle);
        CharacterInfo characterInfo = new CharacterInfo();
        char[] arrayChar = str.ToCharArray();
        foreach (char t in arrayChar)
        {
            myFont.GetCharacterInfo(t, out characterInfo, text.fontSize);
            total_length += characterInfo.advance;
        }

        return total_length;
    }

#region 主C“界面透出模型”客户端需求，增加一个界面摄像机，渲染此类UI

    /// <summary>
    /// Keyed by caller name; a key set to false stays in the table, and the camera stays on while
    /// any key holds true.
    /// </summary>
    private static Dictionary<string, bool> overModelCameraShowParam = new Dictionary<string, bool>();
    /// <summary>
    /// 客户端增加一个界面摄像机，渲染透出模型的UI：UIOverModelCamera
    /// 这里默认摄像机不激活，如果需要激活，传递相应显示参数
    /// </summary>
    /// <param name="enable">是否激活或不激活摄像机</param>
    /// <param name="name">各类名字，比如倒剑客伴侣类型</param>
    public static void EnableOverModelCamera(bool enable, string name)
    {
        // Each caller sets only its own key, then the camera's enabled state is recomputed from
        // all keys. Example: A true, then B true, then A false leaves the camera enabled because
        // of B. The camera is touched only when U1SceneObjs.UIOverModelCamera is set.
        overModelCameraShowParam[name] = enable;

        bool vaildCameraRender = false;
        foreach (var tempPair in overModelCameraShowParam)
        {
            if (tempPair.Value == true)
            {
                vaildCameraRender = true;
                break;
            }
        }

        if (U1SceneObjs.UIOverModelCamera != null)
        {
            U1SceneObjs.UIOverModelCamera.enabled = vaildCameraRender;
        }
    }

#endregion

#region OpenTouchScreenKeyboard

    public static TouchScreenKeyboard OpenTouchScreenKeyboard(string text, string textPlaceholder)
    {
        // Opens the default keyboard with autocorrection, multiline, secure and alert all turned
        // off, showing textPlaceholder as its placeholder.
        return  TouchScreenKeyboard.Open(text, TouchScreenKeyboardType.Default, false, false, false, false, textPlaceholder);
    }
#endregion

    /// <summary>
    /// Public mutable flags, true by default; nothing in this class reads them.
    /// </summary>
    public static bool mIsActiveUnitHarmTips = true;
    public static bool mIsActiveUnitHealthBar = true;
}
