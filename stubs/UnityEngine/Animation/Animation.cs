// Headless stand-in for the Unity engine: legacy Animation, its states and AnimationClip. No pose is sampled; each
// state keeps its clip, wrap mode, speed and weight, and a playing state's time advances with game time.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

    /// <summary>An animation clip asset. Its length and wrap mode are its data, set by whoever makes the asset.</summary>
    public class AnimationClip : Object
    {
        public float length { get; set; }
        public WrapMode wrapMode { get; set; }
    }

    public class AnimationState
    {
        float m_Time, m_Stamp;
        bool m_Enabled;
        internal AnimationState(AnimationClip clip, string name) { this.clip = clip; this.name = name; }
        internal object Copy() { return MemberwiseClone(); }

        public AnimationClip clip { get; private set; }
        public string name { get; set; }
        public float length { get { return clip != null ? clip.length : 0f; } }
        public WrapMode wrapMode { get; set; }
        public float weight { get; set; }
        public float speed { get { return m_Speed; } set { time = time; m_Speed = value; } }
        float m_Speed = 1f;
        public bool enabled
        {
            get
            {
                var mode = wrapMode != WrapMode.Default ? wrapMode : clip != null ? clip.wrapMode : WrapMode.Default;
                return m_Enabled && (mode == WrapMode.Loop || mode == WrapMode.PingPong || mode == WrapMode.ClampForever || time < length);
            }
            set { m_Time = time; m_Stamp = Time.time; m_Enabled = value; }
        }
        public float time
        {
            get { return m_Enabled ? m_Time + (Time.time - m_Stamp) * m_Speed : m_Time; }
            set { m_Time = value; m_Stamp = Time.time; }
        }
        public static implicit operator bool(AnimationState s) { return s != null; }
        public float normalizedTime { get { return length > 0f ? time / length : 0f; } set { time = value * length; } }
    }

    public class Animation : Behaviour, IEnumerable
    {
        List<AnimationState> m_List;
        int m_Owner;
        AnimationClip m_Clip;
        // A copy made by Instantiate gets its own states at its first use.
        List<AnimationState> m_States
        {
            get
            {
                if (m_Owner == GetInstanceID()) return m_List;
                var l = new List<AnimationState>();
                if (m_List != null) foreach (var s in m_List) l.Add((AnimationState)s.Copy());
                m_Owner = GetInstanceID();
                return m_List = l;
            }
        }

        public AnimationClip clip { get { return m_Clip; } set { m_Clip = value; if (value != null && this[value.name] == null) AddClip(value, value.name); } }
        public WrapMode wrapMode { get; set; }
        public bool isPlaying { get { foreach (var s in m_States) if (s.enabled) return true; return false; } }
        public AnimationState this[string name] { get { return m_States.Find(s => s.name == name); } }
        public void AddClip(AnimationClip clip, string newName)
        {
            m_States.RemoveAll(s => s.name == newName);
            m_States.Add(new AnimationState(clip, newName) { wrapMode = wrapMode });
        }

        public bool Play() { return m_Clip != null && Play(m_Clip.name); }
        public bool Play(string animation)
        {
            var st = this[animation];
            if (st == null) return false;
            foreach (var s in m_States) if (s != st) { s.enabled = false; s.weight = 0f; }
            if (!st.enabled) st.time = 0f;
            st.weight = 1f;
            st.enabled = true;
            return true;
        }
        /// <summary>Plays the state once what plays now has run to its end (at once if nothing plays).</summary>
        public AnimationState PlayQueued(string animation)
        {
            var st = this[animation];
            if (st == null) return null;
            float wait = 0f;
            foreach (var s in m_States) if (s != st && s.enabled) wait = Mathf.Max(wait, s.length - s.time);
            if (wait <= 0f) { Play(animation); return st; }
            st.time = -wait; st.weight = 1f; st.enabled = true;
            return st;
        }
        /// <summary>
        /// Unlike Unity, which fades the new state in over fadeLength while the other states fade
        /// out, both CrossFade overloads switch at once through Play, so weights jump straight to 1
        /// and 0.
        /// </summary>
        public void CrossFade(string animation) { Play(animation); }
        public void CrossFade(string animation, float fadeLength) { Play(animation); }
        public void Stop() { foreach (var s in m_States) { s.enabled = false; s.time = 0f; } }
        public void Stop(string name) { var s = this[name]; if (s != null) { s.enabled = false; s.time = 0f; } }
        /// <summary>
        /// Unity's Sample applies the current state of the animations to the object; this stub's
        /// body is empty and changes nothing.
        /// </summary>
        public void Sample() { }
        public IEnumerator GetEnumerator() { return new List<AnimationState>(m_States).GetEnumerator(); }
    }
}
