// Stand-in for the DOTween tweening plug-in: DOTween, which makes the tweens and runs them. The independent tweens are
// advanced each frame by a hidden MonoBehaviour ("[DOTween]") made on first use, with the frame's game time; when the
// player destroys it (a reset), the tweens go with it.
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        static readonly List<Tween> s_Tweens = new List<Tween>();
        static DOTweenComponent s_Component;

        public static TweenerCore<float> To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return Add(new TweenerCore<float>(getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t));
        }
        public static TweenerCore<int> To(DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration)
        {
            return Add(new TweenerCore<int>(getter, setter, endValue, duration, (a, b, t) => (int)System.Math.Round(a + (b - a) * t)));
        }
        public static TweenerCore<Vector2> To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration)
        {
            return Add(new TweenerCore<Vector2>(getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t));
        }
        public static TweenerCore<Vector3> To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            return Add(new TweenerCore<Vector3>(getter, setter, endValue, duration, (a, b, t) => a + (b - a) * t));
        }
        public static TweenerCore<Color> To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
        {
            return Add(new TweenerCore<Color>(getter, setter, endValue, duration,
                (a, b, t) => new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t)));
        }
        public static TweenerCore<string> To(DOGetter<string> getter, DOSetter<string> setter, string endValue, float duration)
        {
            return Add(new TweenerCore<string>(getter, setter, endValue ?? "", duration, WriteOut));
        }
        // The end text written over the start text, as far as the progress has come.
        internal static string WriteOut(string from, string to, float t)
        {
            from = from ?? "";
            int n = (int)System.Math.Round(to.Length * t);
            return to.Substring(0, n) + (from.Length > n ? from.Substring(n) : "");
        }

        public static Sequence Sequence() { return Add(new Sequence()); }

        /// <summary>Kills the tweens whose target is the given object; returns how many.</summary>
        public static int Kill(object targetOrId, bool complete = false)
        {
            int n = 0;
            foreach (var t in s_Tweens.ToArray()) if (t.active && Equals(t.target, targetOrId)) { t.Kill(complete); n++; }
            return n;
        }
        public static int KillAll(bool complete = false)
        {
            var all = s_Tweens.ToArray();
            foreach (var t in all) t.Kill(complete);
            return all.Length;
        }

        internal static T Add<T>(T t) where T : Tween
        {
            if (s_Component == null)
            {
                var go = new GameObject("[DOTween]");
                Object.DontDestroyOnLoad(go);
                s_Component = go.AddComponent<DOTweenComponent>();
            }
            s_Tweens.Add(t);
            return t;
        }
        internal static void Remove(Tween t) { t.active = false; s_Tweens.Remove(t); }

        internal static void Update(DOTweenComponent from, float dt)
        {
            if (from != s_Component) return;
            foreach (var t in s_Tweens.ToArray())
            {
                if (!t.active || t.isSequenced) continue;
                // A tween whose target fails (destroyed, say) is killed, and the others run on.
                try { t.Advance(dt); }
                catch (System.Exception e) { Debug.LogWarning("DOTween: a tween failed and was killed: " + e.Message); Remove(t); }
            }
        }
        internal static void Destroyed(DOTweenComponent from)
        {
            if (from != s_Component) return;
            s_Component = null;
            foreach (var t in s_Tweens) t.active = false;
            s_Tweens.Clear();
        }
    }

    /// <summary>The hidden behaviour that runs the tweens each frame.</summary>
    public class DOTweenComponent : MonoBehaviour
    {
        void Update() { DOTween.Update(this, Time.deltaTime); }
        void OnDestroy() { DOTween.Destroyed(this); }
    }

    public enum ScrambleMode { None = 0 }
}
