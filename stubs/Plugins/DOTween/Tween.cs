// Stand-in for the DOTween tweening plug-in (namespace DG.Tweening), written from its callers in this project:
// Tween, the base of tweeners and sequences. A tween runs on the game time that DOTween's player loop hands it:
// it waits for its delay, starts (onStart), advances, loops (restart or yoyo), and completes (onComplete),
// after which it is killed.
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum LoopType { Restart = 0, Yoyo = 1 }

    public abstract class Tween
    {
        internal object target;
        internal float delay;
        internal float duration;
        internal int loops = 1;
        internal LoopType loopType = LoopType.Restart;
        internal Ease easeType = Ease.OutQuad;
        internal TweenCallback onStart, onUpdate, onComplete, onKill;
        internal bool active = true;
        internal bool isSequenced;
        internal bool started, completed;
        float m_DelayElapsed, m_Position;
        int m_CompletedLoops;

        /// <summary>Runs dt seconds of an independent tween.</summary>
        internal void Advance(float dt)
        {
            if (!active || completed) return;
            if (m_DelayElapsed < delay)
            {
                m_DelayElapsed += dt;
                if (m_DelayElapsed < delay) return;
                dt = m_DelayElapsed - delay;
            }
            if (!started) { started = true; Startup(); onStart?.Invoke(); }
            m_Position += dt;
            while (duration > 0 && m_Position >= duration && (loops < 0 || m_CompletedLoops < loops - 1))
            {
                ApplyAt(duration, (m_CompletedLoops % 2 == 1) && loopType == LoopType.Yoyo);
                m_Position -= duration;
                m_CompletedLoops++;
                if (loopType == LoopType.Restart) Restarted();
            }
            bool done = loops >= 0 && (duration <= 0 || m_Position >= duration);
            ApplyAt(done ? duration : m_Position, (m_CompletedLoops % 2 == 1) && loopType == LoopType.Yoyo);
            onUpdate?.Invoke();
            if (done && active)
            {
                completed = true;
                onComplete?.Invoke();
                DOTween.Remove(this);
                onKill?.Invoke();
            }
        }

        /// <summary>Called once when the tween first plays (a tweener reads its start value here).</summary>
        internal abstract void Startup();
        /// <summary>Sets the tween at a time within one loop; backwards for the odd loops of a yoyo.</summary>
        internal abstract void ApplyAt(float time, bool backwards);
        /// <summary>Called when a loop starts again from the start.</summary>
        internal virtual void Restarted() { }

        /// <summary>Stops the tween for good.</summary>
        public void Kill(bool complete = false)
        {
            if (!active) return;
            if (complete && !completed)
            {
                if (!started) { started = true; Startup(); }
                ApplyAt(duration, loopType == LoopType.Yoyo && loops > 0 && loops % 2 == 0);
                completed = true;
                onComplete?.Invoke();
            }
            DOTween.Remove(this);
            onKill?.Invoke();
        }
    }

    public abstract class Tweener : Tween { }
}
