// Stand-in for the DOTween tweening plug-in: a tweener of one value, read through a getter when it starts and written
// through a setter as it runs (floats, ints, vectors and colours interpolate; a string is written out character by
// character from the start text to the end text).
using UnityEngine;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public class TweenerCore<T> : Tweener
    {
        readonly DOGetter<T> m_Getter;
        readonly DOSetter<T> m_Setter;
        readonly System.Func<T, T, float, T> m_Lerp;
        internal T startValue, endValue;

        internal TweenerCore(DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration, System.Func<T, T, float, T> lerp)
        {
            m_Getter = getter; m_Setter = setter; this.endValue = endValue; this.duration = duration; m_Lerp = lerp;
        }

        internal override void Startup() { startValue = m_Getter(); }
        internal override void ApplyAt(float time, bool backwards)
        {
            float t = duration > 0 ? Mathf.Clamp01(time / duration) : 1f;
            if (backwards) t = 1f - t;
            m_Setter(m_Lerp(startValue, endValue, EaseCurves.Evaluate(easeType, t)));
        }
    }
}
