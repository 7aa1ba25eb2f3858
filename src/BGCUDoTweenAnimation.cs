/*
 * Drives DOTween animations for UI elements, material floats and fill amounts, with most methods
 * building a tween or sequence in a single call and then returning. Shared settings live in
 * fields: ease is applied to most of the tweens, and onComplete and onUpdate are attached by the
 * HP, bullet, hero-HP and size methods. Other methods take their completion callback as an
 * argument instead. KillAnimation stops tweens whose target is a given object or any of its
 * components. The task-item method plays start and end sound events through the UI camera, which
 * Start looks up.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class BGCUDoTweenAnimation : GSEMonoBehaviour
{
    public Ease ease = Ease.Linear;                  // 动画样式（分类）
    /// <summary>
    /// The HP, bullet, hero-HP and size methods read this delegate when they build the tween.
    /// Assigning it or calling ResetOnComplete later changes later animations only, not ones
    /// already built.
    /// </summary>
    public TweenCallback onComplete;                 // 动画完毕回调函数（只支持无参）
    public TweenCallback onUpdate;                   // 动画更新回调函数（只支持无参）

    public string animStartAudio = string.Empty;     // 动画开始音效
    public string animEndAudio = string.Empty;       // 动画结束音效

    public TweenCallback callbackFun;
    GameObject uiCameraObj;
    void Start()
    {
        // If no object is found at this path, uiCameraObj stays null and CreateTaskItemAnimation
        // skips its sounds.
        uiCameraObj = GameObject.Find("/u1_uiroot/uiCamera");
    }

    // 重置回调
    public void ResetOnComplete()
    {
        onComplete = null;
    }

    public void ResetOnUpdate()
    {
        onUpdate = null;
    }

    public void ResetCallbackFun()
    {
        callbackFun = null;
    }

    // 杀死动画
    public void KillAnimation(GameObject tagObj)
    {
        // Tweens created with shortcut extensions use the component as their target, for example a
        // CanvasGroup for DOFade. That is why each component is killed as well as the object
        // itself. Tweens built here with DOTween.To are given no target, so this call does not
        // reach them.
        DOTween.Kill(tagObj);
        if (tagObj != null)
        {
            foreach (var comp in tagObj.GetComponents<Component>())
                DOTween.Kill(comp);
        }
    }

    // 进度条动画
    public void CreateFillAmountAnimation(Image tagImage, float startValue, float endValue, float duration, TweenCallback completeFun)
    {
        // The start value is written before the tween is created so the getter reads startValue as
        // the starting point.
        tagImage.fillAmount = startValue;
        Tweener Tween = DOTween.To(() => tagImage.fillAmount, x => tagImage.fillAmount = x, endValue, duration).SetEase(ease);
        Tween.OnComplete(completeFun);
    }

    // 闪烁动画
    public void CreateBlinkAnimation(Image tagImage, Color endValue, float duration, TweenCallback completeFun)
    {
        // With loops set to -1 the yoyo never finishes. completeFun is attached through OnKill, so
        // it runs only when the tween is killed, for example through KillAnimation.
        tagImage.DOColor(endValue, duration).SetEase(ease).OnKill(completeFun).SetLoops(-1, LoopType.Yoyo);
    }

    // 血条特制动画
    public void CreateHpAnimation(Image hpBgImg, float startValue, float endValue, float duration)
    {
        hpBgImg.fillAmount = startValue;

        Sequence Seq = DOTween.Sequence();

        // The background flashes to a pale colour and then to dark red, taking 0.1s each, before
        // the fill changes. The whole sequence lasts 0.2 + duration seconds.
        Tweener Tween1 = DOTween.To(() => hpBgImg.color, x => hpBgImg.color = x, new Color(1.0f, 1.0f, 0.74f, 1.0f), 0.1f).SetEase(ease);
        Tweener Tween2 = DOTween.To(() => hpBgImg.color, x => hpBgImg.color = x, new Color(0.655f, 0.05f, 0.05f, 1.0f), 0.1f).SetEase(ease);
        Tweener Tween3 = DOTween.To(() => hpBgImg.fillAmount, x => hpBgImg.fillAmount = x, endValue, duration).SetEase(ease);
        Seq.Append(Tween1);
        Seq.Append(Tween2);
        Seq.Append(Tween3);
        Seq.OnComplete(this.onComplete);
        Seq.OnUpdate(this.onUpdate);
    }
    // 子弹条特制动画
    public void CreateBulletAnimation(Image hpBgImg, float startValue, float endValue, float duration)
    {
        hpBgImg.fillAmount = startValue;

        Sequence Seq = DOTween.Sequence();

        Tweener Tween3 = DOTween.To(() => hpBgImg.fillAmount, x => hpBgImg.fillAmount = x, endValue, duration).SetEase(ease);
        Seq.Append(Tween3);
        Seq.OnComplete(this.onComplete);
        Seq.OnUpdate(this.onUpdate);
    }
    // 英雄血条特制动画
    public void CreateHeroHpAnimation(RectTransform hpTran, CanvasGroup hpBgAlpha, Vector2 startValue, Vector2 endValue, float startAlpha, float endAlpha, float duration, float stayTime)
    {
        hpTran.sizeDelta = startValue;
        hpBgAlpha.alpha = startAlpha;

        Sequence Seq = DOTween.Sequence();

        // This size tween has no ease of its own. The sequence ease set at the end shapes the
        // whole timeline: resize, then wait stayTime, then fade. The total is 2*duration +
        // stayTime.
        Tweener Tween1 = hpTran.DOSizeDelta(endValue, duration);
        Tweener Tween2 = DOTween.To(() => hpBgAlpha.alpha, x => hpBgAlpha.alpha = x, endAlpha, duration).SetEase(ease);
        Seq.Append(Tween1);
        Seq.AppendInterval(stayTime);
        Seq.Append(Tween2);
        Seq.OnComplete(this.onComplete);
        Seq.OnUpdate(this.onUpdate);
        Seq.SetEase(ease);
    }

    // 修改控件尺寸大小
    public void CreateSizeAnimation(RectTransform tagTran, Vector2 endSize, float duration)
    {
        Tweener Tween = tagTran.DOSizeDelta(endSize, duration);
        Tween.OnComplete(this.onComplete);
        Tween.OnUpdate(this.onUpdate);
        Tween.SetEase(ease);
    }

    // 文字渐出
    public void CreateTextAnimation(Text tagTxt, string strContent, float duration, TweenCallback completeFun)
    {
        tagTxt.text = string.Empty;
        // DOText with richText true reveals strContent character by character, starting from the
        // emptied text.
        Tweener Tween = tagTxt.DOText(strContent, duration, true, ScrambleMode.None).SetEase(ease);
        Tween.OnComplete(completeFun);
    }

    // 位置移动循环播放
    public void CreateLocalMoveYLoopAnimation(RectTransform tagTran, float posy, float duration)
    {
        if (tagTran == null)
            return;
        Tweener Tween = tagTran.DOLocalMoveY(posy, duration);
        // -1 loops forever with the default restart mode, so each cycle starts again from the
        // starting position.
        Tween.SetLoops(-1);
    }

    // 文字渐入渐出
    public void CreateTextFadeOutFadeIn(Text tagTran, string strTips, float duration)
    {
        if (tagTran == null)
            return;
        Sequence Seq = DOTween.Sequence();
        // The text is swapped when the fade-out ends, while it is invisible, and then faded back
        // in. The total is 2*duration seconds.
        Seq.Append(tagTran.DOFade(0, duration).OnComplete(delegate () { tagTran.text = strTips; }));
        Seq.Append(tagTran.DOFade(1, duration));
    }

    // 切换动画1/2
    public void CreateSwitchAnimation(Transform tagTran1, Transform tagTran2, float dTime1, float dTime2, TweenCallback callbackFun)
    {
        if (tagTran1 == null || tagTran2 == null)
            return;
        CanvasGroup tagCag1 = tagTran1.GetComponent<CanvasGroup>();
        CanvasGroup tagCag2 = tagTran2.GetComponent<CanvasGroup>();
        Sequence Seq = DOTween.Sequence();
        Seq.Append(tagCag1.DOFade(0, dTime1).SetEase(ease));
        // The callback fires at dTime1, when the first fade ends. Alphas are reset to 1 and 0 only
        // if callbackFun is non-null.
        Seq.InsertCallback(dTime1, delegate ()
        {
            if (callbackFun != null)
            {
                callbackFun();

                tagCag1.alpha = 1;
                tagCag2.alpha = 0;
            }
        });

        Seq.Append(tagCag2.DOFade(1, dTime2).SetEase(ease));
    }

    // 数字加减
    public void CreateJumpNumAnimation(Text txtTag, int stValue, int edValue, string prefix, float duration)
    {
        // The getter always returns stValue while the setter only writes text, so the integer is
        // interpolated from stValue to edValue. The text ends as prefix + edValue.
        DOTween.To(() => stValue, x => txtTag.text = prefix + x.ToString(), edValue, duration);
    }

    // 播放任务项动画
    public void CreateTaskItemAnimation(int state, CanvasGroup tagCag, Transform imgComBg, Image imgCom, TweenCallback completeFun)
    {
        if (tagCag == null || imgComBg == null || imgCom == null)
            return;
        // State 1 fades tagCag in over 0.7s. State 2 fills imgCom over 0.6s and then waits 0.2s.
        // State 3 fades out and fills together over 0.63s. Any other state builds nothing and
        // never calls completeFun.
        switch (state)
        {
            case 1:         // 显示
                tagCag.alpha = 0;
                Sequence seqShow = DOTween.Sequence();
                seqShow.AppendCallback(() =>
                {
                    // The sound plays only when a sound name was set and the UI camera was found
                    // in Start.
                    if (animStartAudio != string.Empty && uiCameraObj != null)
                        LuaUtil.PlaySoundEvent(animStartAudio, uiCameraObj);
                });
                seqShow.Append(tagCag.DOFade(1, 0.7f));
                seqShow.OnComplete(completeFun);
                break;
            case 2:         // 完成
                imgComBg.localScale = Vector3.one;
                Sequence seqCom = DOTween.Sequence();
                seqCom.AppendCallback(() =>
                {
                    if (animEndAudio != string.Empty && uiCameraObj != null)
                        LuaUtil.PlaySoundEvent(animEndAudio, uiCameraObj);
                });
                seqCom.Append(imgCom.DOFillAmount(1, 0.6f));
                seqCom.AppendInterval(0.2f);
                seqCom.OnComplete(completeFun);
                break;
            case 3:         // 消失
                imgComBg.localScale = Vector3.one;
                Sequence seqEscape = DOTween.Sequence();
                seqEscape.Append(tagCag.DOFade(0, 0.63f));
                seqEscape.Join(imgCom.DOFillAmount(1, 0.63f));
                seqEscape.OnComplete(completeFun);
                break;
            default:
                break;
        }
    }

    // 循环左右摇摆
    public void CreateLocalMoveXLoop(RectTransform tagTran, float posX, float duration, float stay)
    {
        if (tagTran == null)
            return;
        Sequence Seq = DOTween.Sequence();
        // Each loop takes 1 + duration + stay seconds. Restart looping returns the element to the
        // position it had when the loop began.
        Seq.AppendInterval(1.0f);
        Tweener Tween = tagTran.DOLocalMoveX(posX, duration);
        Seq.Append(Tween);
        Seq.AppendInterval(stay);
        Seq.SetLoops(-1);
    }

    // 移动至指定位置
    public void CreateLocalMove(RectTransform tagTran, Vector3 pos, float duration)
    {
        if (tagTran != null)
        {
            tagTran.DOLocalMove(pos, duration).SetEase(ease);
        }
    }

    // 箭头淡出
    public void DoFadeArrow(RectTransform transform, float interval, float durationIn)
    {
        if (transform)
        {

            var cg = transform.GetComponent<CanvasGroup>();
            // The element drops to invisible in 0.1s, stays hidden for interval seconds, then
            // fades in over durationIn.
            var tweener1 = cg.DOFade(0, 0.1f);
            var tweener2 = cg.DOFade(1, durationIn);
            DOTween.Sequence().Append(tweener1).AppendInterval(interval).Append(tweener2);
        }
    }

    //箭头运动后消失
    public void MoveAndFade(RectTransform transform, float interval1, Vector3 pos, float durationMov, float durationOut)
    {
        if (transform)
        {
            // The destination is read from a sibling named "point1" under the same parent.
            var endPosTransform = transform.transform.parent.Find("point1");
            var tweener1 = transform.DOLocalMove(endPosTransform.localPosition, durationMov);
            var cg = transform.GetComponent<CanvasGroup>();
            var tweener2 = cg.DOFade(0, durationOut);
            // Join runs the fade-out alongside the move, so both start after interval1.
            DOTween.Sequence().AppendInterval(interval1).Append(tweener1).Join(tweener2);
        }
    }

    public void DoMaterialFlotaAnim(Material mat, string strName, float startValue, float endValue, float duration)
    {
        if (mat == null)
            return;
        // The start value is applied first so DOFloat animates the named shader property from
        // startValue to endValue.
        mat.SetFloat(strName, startValue);
        mat.DOFloat(endValue, strName, duration);
    }
}
