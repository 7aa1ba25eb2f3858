// Headless stand-in for the Unity engine: AudioSource and AudioClip. No sound is played; the source keeps its clip
// and settings, and plays for the clip's length from Play.
namespace UnityEngine
{
    /// <summary>A sound asset. Its length is its data, set by whoever makes the asset.</summary>
    public class AudioClip : Object
    {
        public float length { get; set; }
    }

    public class AudioSource : Behaviour
    {
        float m_Start = float.NegativeInfinity;
        bool m_Playing;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }
        public bool isPlaying { get { return m_Playing && clip != null && (loop || Time.time - m_Start < clip.length); } }
        public void Play() { m_Start = Time.time; m_Playing = true; }
        public void Stop() { m_Playing = false; }
    }
}
