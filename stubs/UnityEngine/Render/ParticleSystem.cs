// Headless stand-in for the Unity engine: ParticleSystem. No particles are simulated (particleCount stays 0);
// it keeps its settings and its play state: playing from creation (playOnAwake) or Play until Stop, or, when not
// looping, until duration and start lifetime have passed.
namespace UnityEngine
{
    public enum ParticleSystemScalingMode { Hierarchy = 0, Local = 1, Shape = 2 }
    public enum ParticleSystemShapeMultiModeValue { Random = 0, Loop = 1, PingPong = 2, BurstSpread = 3 }

    public sealed class ParticleSystem : Component
    {
        float m_PlayStart;  // Time.time when play began
        bool m_Playing = true;

        public ParticleSystem() { m_PlayStart = Time.time; }

        public float duration { get; set; } = 5f;
        public bool loop { get; set; } = true;
        public float startDelay { get; set; }
        public float startLifetime { get; set; } = 5f;
        public float startSpeed { get; set; } = 5f;
        public float startSize { get; set; } = 1f;
        public Color startColor { get; set; } = Color.white;
        public float playbackSpeed { get; set; } = 1f;
        public float emissionRate { get; set; } = 10f;
        public int maxParticles { get; set; } = 1000;
        public ParticleSystemScalingMode scalingMode { get; set; } = ParticleSystemScalingMode.Local;
        public uint randomSeed { get; set; }
        public EmissionModule emission { get { return new EmissionModule(this); } }
        internal bool m_Emission = true;

        float Elapsed { get { return (Time.time - m_PlayStart) * playbackSpeed; } }
        public float time
        {
            get { return !m_Playing ? 0f : loop && duration > 0 ? Elapsed % duration : Mathf.Min(Elapsed, duration); }
            set { m_PlayStart = Time.time - value / (playbackSpeed != 0f ? playbackSpeed : 1f); }
        }
        public bool isPlaying { get { return m_Playing && (loop || Elapsed < startDelay + duration + startLifetime); } }
        public bool isStopped { get { return !isPlaying; } }

        ParticleSystem[] Family(bool withChildren) { return withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this }; }
        public void Play() { Play(true); }
        public void Play(bool withChildren) { foreach (var p in Family(withChildren)) { if (!p.isPlaying) p.m_PlayStart = Time.time; p.m_Playing = true; } }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { foreach (var p in Family(withChildren)) p.m_Playing = false; }
        public void Clear() { Clear(true); }
        public void Clear(bool withChildren) { }
        /// <summary>
        /// Emits nothing here, whereas Unity spawns the given number of particles at once.
        /// </summary>
        public void Emit(int count) { }

        public struct EmissionModule
        {
            readonly ParticleSystem m_PS;
            internal EmissionModule(ParticleSystem ps) { m_PS = ps; }
            public bool enabled { get { return m_PS.m_Emission; } set { m_PS.m_Emission = value; } }
        }
    }
}
