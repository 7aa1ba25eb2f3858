// Headless stand-in for the Unity engine: UnityEngine.Playables (timeline playback). No graph is evaluated; the
// director keeps its asset, bindings and play state, its time running with game time while it plays.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct PropertyName
    {
        readonly string m_Name;
        public PropertyName(string name) { m_Name = name ?? ""; }
        public static implicit operator PropertyName(string name) { return new PropertyName(name); }
        public override bool Equals(object o) { return o is PropertyName p && p.m_Name == m_Name; }
        public override int GetHashCode() { return (m_Name ?? "").GetHashCode(); }
        public override string ToString() { return m_Name ?? ""; }
    }
}

namespace UnityEngine.Playables
{
    public enum PlayState { Paused = 0, Playing = 1 }
    public enum DirectorWrapMode { Hold = 0, Loop = 1, None = 2 }
    public enum DirectorUpdateMode { DSPClock = 0, GameTime = 1, UnscaledGameTime = 2, Manual = 3 }

    public struct PlayableBinding
    {
        public string streamName { get; set; }
        public Object sourceObject { get; set; }
    }
    public struct PlayableGraph { }

    /// <summary>A timeline asset. Its duration and output tracks are its data, set by whoever makes the asset.</summary>
    public class PlayableAsset : ScriptableObject
    {
        public virtual double duration { get; set; }
        public virtual IEnumerable<PlayableBinding> outputs { get; set; } = new PlayableBinding[0];
    }

    public class PlayableDirector : Behaviour
    {
        // Lists, so that Instantiate gives a copy its own.
        List<KeyValuePair<Object, Object>> m_Bindings = new List<KeyValuePair<Object, Object>>();
        List<KeyValuePair<PropertyName, Object>> m_References = new List<KeyValuePair<PropertyName, Object>>();
        double m_Time;
        float m_Stamp;

        public PlayableAsset playableAsset { get; set; }
        /// <summary>
        /// Always the default graph, where Unity gives the graph the director has built.
        /// </summary>
        public PlayableGraph playableGraph { get { return default(PlayableGraph); } }
        public DirectorWrapMode extrapolationMode { get; set; }
        public DirectorUpdateMode timeUpdateMode { get; set; } = DirectorUpdateMode.GameTime;
        public bool playOnAwake { get; set; } = true;
        public double initialTime { get; set; }
        public double duration { get { return playableAsset != null ? playableAsset.duration : 0d; } }
        public PlayState state { get; private set; }
        public double time
        {
            get
            {
                // DSPClock and UnscaledGameTime advance here with scaled Time.time just like
                // GameTime, unlike Unity, which follows the audio clock or unscaled time.
                double t = state == PlayState.Playing && timeUpdateMode != DirectorUpdateMode.Manual ? m_Time + (Time.time - m_Stamp) : m_Time;
                if (t <= duration) return t;
                return extrapolationMode == DirectorWrapMode.Loop && duration > 0 ? t % duration : extrapolationMode == DirectorWrapMode.Hold ? duration : 0d;
            }
            set { m_Time = value; m_Stamp = Time.time; }
        }

        public void Play() { time = initialTime; state = PlayState.Playing; }
        public void Play(PlayableAsset asset) { playableAsset = asset; Play(); }
        public void Play(PlayableAsset asset, DirectorWrapMode mode) { extrapolationMode = mode; Play(asset); }
        public void Stop() { time = initialTime; state = PlayState.Paused; }
        public void Pause() { time = time; state = PlayState.Paused; }
        public void Resume() { time = time; state = PlayState.Playing; }
        /// <summary>
        /// Evaluate, DeferredEvaluate and RebuildGraph have empty bodies, whereas Unity evaluates
        /// or rebuilds the playable graph and so updates the bound objects.
        /// </summary>
        public void Evaluate() { }
        public void DeferredEvaluate() { }
        public void RebuildGraph() { }

        public void SetGenericBinding(Object key, Object value) { if (key == null) return; m_Bindings.RemoveAll(b => b.Key == key); m_Bindings.Add(new KeyValuePair<Object, Object>(key, value)); }
        public Object GetGenericBinding(Object key) { return m_Bindings.Find(b => key != null && b.Key == key).Value; }
        public void SetReferenceValue(PropertyName id, Object value) { ClearReferenceValue(id); m_References.Add(new KeyValuePair<PropertyName, Object>(id, value)); }
        public Object GetReferenceValue(PropertyName id, out bool idValid) { int i = m_References.FindIndex(r => r.Key.Equals(id)); idValid = i >= 0; return idValid ? m_References[i].Value : null; }
        public void ClearReferenceValue(PropertyName id) { m_References.RemoveAll(r => r.Key.Equals(id)); }
    }
}

namespace UnityEngine
{
    public struct ExposedReference<T> where T : Object
    {
        public PropertyName exposedName;
        public Object defaultValue;
    }
}

namespace UnityEngine.Timeline
{
    /// <summary>A clip on a timeline track; its asset is the track's data.</summary>
    public class TimelineClip
    {
        public Object asset { get; set; }
        public double start { get; set; }
        public double duration { get; set; }
    }

    public class PlayableTrack : Playables.PlayableAsset
    {
        public System.Collections.Generic.List<TimelineClip> clips { get; set; } = new System.Collections.Generic.List<TimelineClip>();
        public System.Collections.Generic.IEnumerable<TimelineClip> GetClips() { return clips; }
    }
}
