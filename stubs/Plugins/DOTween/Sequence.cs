// Stand-in for the DOTween tweening plug-in: Sequence, a timeline of tweens and callbacks. Append places after the end,
// Join at the place of the last insertion (an appended interval counts as one), InsertCallback at a given time.
// A tween in a sequence starts (reads its start value) when the timeline reaches it and completes when it passes it.
using System.Collections.Generic;
using DG.Tweening.Core;

namespace DG.Tweening
{
    public sealed class Sequence : Tween
    {
        sealed class Item { public float time; public Tween tween; public TweenCallback callback; }

        readonly List<Item> m_Items = new List<Item>();
        float m_LastInsertTime;
        float m_Applied = -1f;

        internal Sequence() { easeType = Ease.Linear; }

        internal Sequence Insert(float time, Tween t)
        {
            if (t == null || t.isSequenced) return this;
            DOTween.Remove(t);
            t.active = true;
            t.isSequenced = true;
            m_Items.Add(new Item { time = time, tween = t });
            m_LastInsertTime = time;
            float length = t.delay + t.duration * (t.loops < 0 ? 1 : t.loops);
            if (time + length > duration) duration = time + length;
            return this;
        }
        public Sequence Append(Tween t) { return Insert(duration, t); }
        public Sequence Join(Tween t) { return Insert(m_LastInsertTime, t); }
        public Sequence AppendInterval(float interval) { m_LastInsertTime = duration; duration += interval; return this; }
        public Sequence AppendCallback(TweenCallback callback) { return InsertCallback(duration, callback); }
        public Sequence InsertCallback(float atPosition, TweenCallback callback)
        {
            if (callback == null) return this;
            m_Items.Add(new Item { time = atPosition, callback = callback });
            if (atPosition > duration) duration = atPosition;
            return this;
        }

        internal override void Startup() { }
        internal override void Restarted()
        {
            // A new loop goes back to the start: the tweens in it are set back to their start values.
            for (int i = m_Items.Count - 1; i >= 0; i--)
            {
                var it = m_Items[i];
                if (it.tween != null && it.tween.started) { it.tween.completed = false; it.tween.ApplyAt(0, false); }
            }
            m_Applied = -1f;
        }
        internal override void ApplyAt(float time, bool backwards)
        {
            if (backwards) time = duration - time;
            foreach (var it in m_Items.ToArray())
            {
                if (!active) return;
                if (it.callback != null)
                {
                    if (time >= it.time && m_Applied < it.time) it.callback();
                    continue;
                }
                var t = it.tween;
                float local = time - it.time - t.delay;
                if (local < 0 || (t.completed && local >= t.duration)) continue;
                if (!t.started) { t.started = true; t.Startup(); t.onStart?.Invoke(); }
                float full = t.duration * (t.loops < 0 ? 1 : t.loops);
                bool done = local >= full;
                local = System.Math.Min(local, full);
                int loop = t.duration > 0 ? (int)(local / t.duration) : 0;
                if (done && loop > 0) loop--;
                float within = done ? t.duration : local - loop * t.duration;
                t.ApplyAt(within, t.loopType == LoopType.Yoyo && loop % 2 == 1);
                t.onUpdate?.Invoke();
                if (done && !t.completed) { t.completed = true; t.onComplete?.Invoke(); }
            }
            m_Applied = time;
        }
    }
}
