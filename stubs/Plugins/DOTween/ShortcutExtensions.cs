// Stand-in for the DOTween tweening plug-in: the shortcut tweens on engine objects that this project's files use.
// Each tween has its object as target, so DOTween.Kill(object) stops it.
using DG.Tweening.Core;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        static T On<T>(T t, object target) where T : Tween { t.target = target; return t; }

        public static TweenerCore<Vector3> DOLocalMove(this Transform target, Vector3 endValue, float duration)
        {
            return On(DOTween.To(() => target.localPosition, x => target.localPosition = x, endValue, duration), target);
        }
        public static TweenerCore<float> DOLocalMoveX(this Transform target, float endValue, float duration)
        {
            return On(DOTween.To(() => target.localPosition.x, x => { var p = target.localPosition; p.x = x; target.localPosition = p; }, endValue, duration), target);
        }
        public static TweenerCore<float> DOLocalMoveY(this Transform target, float endValue, float duration)
        {
            return On(DOTween.To(() => target.localPosition.y, y => { var p = target.localPosition; p.y = y; target.localPosition = p; }, endValue, duration), target);
        }
        public static TweenerCore<Vector2> DOSizeDelta(this RectTransform target, Vector2 endValue, float duration)
        {
            return On(DOTween.To(() => target.sizeDelta, x => target.sizeDelta = x, endValue, duration), target);
        }
        public static TweenerCore<float> DOFloat(this Material target, float endValue, string property, float duration)
        {
            return On(DOTween.To(() => target.GetFloat(property), x => target.SetFloat(property, x), endValue, duration), target);
        }
        public static TweenerCore<float> DOFade(this CanvasGroup target, float endValue, float duration)
        {
            return On(DOTween.To(() => target.alpha, x => target.alpha = x, endValue, duration), target);
        }
        public static TweenerCore<float> DOFade(this Text target, float endValue, float duration)
        {
            return On(DOTween.To(() => target.color.a, a => { var c = target.color; c.a = a; target.color = c; }, endValue, duration), target);
        }
        public static TweenerCore<Color> DOColor(this Image target, Color endValue, float duration)
        {
            return On(DOTween.To(() => target.color, x => target.color = x, endValue, duration), target);
        }
        public static TweenerCore<float> DOFillAmount(this Image target, float endValue, float duration)
        {
            return On(DOTween.To(() => target.fillAmount, x => target.fillAmount = x, Mathf.Clamp01(endValue), duration), target);
        }
        /// <summary>
        /// richTextEnabled, scrambleMode and scrambleChars are ignored in this stub. In DOTween,
        /// rich-text tags are kept whole as the text is revealed, and a scramble mode fills the
        /// part not yet revealed with random characters.
        /// </summary>
        public static TweenerCore<string> DOText(this Text target, string endValue, float duration, bool richTextEnabled = true, ScrambleMode scrambleMode = ScrambleMode.None, string scrambleChars = null)
        {
            return On(DOTween.To(() => target.text, x => target.text = x, endValue, duration), target);
        }
    }
}
