// Headless stand-in for the Unity engine: ParticleSystem. No particles are simulated (particleCount stays 0);
// it keeps its settings and its play state: playing from creation (playOnAwake) or Play until Stop, or, when not
// looping, until duration and start lifetime have passed.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ParticleSystemScalingMode { Hierarchy = 0, Local = 1, Shape = 2 }
    public enum ParticleSystemShapeMultiModeValue { Random = 0, Loop = 1, PingPong = 2, BurstSpread = 3 }
    public enum ParticleSystemStopBehavior { StopEmittingAndClear = 0, StopEmitting = 1 }

    public sealed class ParticleSystem : Component
    {
        float m_PlayStart;        // Time.time when play began (or the negative elapsed time while paused)
        bool m_Playing = true, m_Paused;

        public ParticleSystem() { m_PlayStart = Time.time; }

        public float duration { get; set; } = 5f;
        public bool loop { get; set; } = true;
        public bool playOnAwake { get; set; } = true;
        public float startDelay { get; set; }
        public float startLifetime { get; set; } = 5f;
        public float startSpeed { get; set; } = 5f;
        public float startSize { get; set; } = 1f;
        public float startRotation { get; set; }
        public Color startColor { get; set; } = Color.white;
        public float gravityModifier { get; set; }
        public float playbackSpeed { get; set; } = 1f;
        public float emissionRate { get; set; } = 10f;
        public int maxParticles { get; set; } = 1000;
        public ParticleSystemScalingMode scalingMode { get; set; } = ParticleSystemScalingMode.Local;
        public bool enableEmission { get { return emission.enabled; } set { var e = emission; e.enabled = value; } }
        public uint randomSeed { get; set; }
        public int particleCount { get { return 0; } }

        public MainModule main { get { return new MainModule(this); } }
        public EmissionModule emission { get { return new EmissionModule(this); } }
        internal bool m_Emission = true;

        public float time
        {
            get
            {
                if (!m_Playing) return 0f;
                float t = m_Paused ? -m_PlayStart : (Time.time - m_PlayStart) * playbackSpeed;
                return loop && duration > 0 ? t % duration : Mathf.Min(t, duration);
            }
            set { m_PlayStart = m_Paused ? -value : Time.time - value; }
        }
        public bool isPlaying { get { return m_Playing && !m_Paused && (loop || (Time.time - m_PlayStart) * playbackSpeed < startDelay + duration + startLifetime); } }
        public bool isStopped { get { return !isPlaying && !m_Paused; } }
        public bool isPaused { get { return m_Paused; } }
        public bool isEmitting { get { return isPlaying && m_Emission; } }

        IEnumerable<ParticleSystem> Family(bool withChildren)
        {
            if (!withChildren) return new[] { this };
            return GetComponentsInChildren<ParticleSystem>(true);
        }
        public void Play() { Play(true); }
        public void Play(bool withChildren) { foreach (var p in Family(withChildren)) { if (p.m_Paused) p.m_PlayStart = Time.time + p.m_PlayStart; else if (!p.isPlaying) p.m_PlayStart = Time.time; p.m_Playing = true; p.m_Paused = false; } }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { foreach (var p in Family(withChildren)) { p.m_Playing = false; p.m_Paused = false; } }
        public void Stop(bool withChildren, ParticleSystemStopBehavior stopBehavior) { Stop(withChildren); }
        public void Pause() { Pause(true); }
        public void Pause(bool withChildren) { foreach (var p in Family(withChildren)) if (p.isPlaying) { p.m_PlayStart = -(Time.time - p.m_PlayStart); p.m_Paused = true; } }
        public void Clear() { Clear(true); }
        public void Clear(bool withChildren) { }
        public void Simulate(float t) { Simulate(t, true, true); }
        public void Simulate(float t, bool withChildren, bool restart) { foreach (var p in Family(withChildren)) { float from = restart ? 0f : p.time; p.m_Playing = p.m_Paused = true; p.m_PlayStart = -(from + t); } }
        public void Emit(int count) { }
        public bool IsAlive() { return IsAlive(true); }
        public bool IsAlive(bool withChildren) { foreach (var p in Family(withChildren)) if (p.isPlaying || p.m_Paused) return true; return false; }

        public struct MainModule
        {
            readonly ParticleSystem m_PS;
            internal MainModule(ParticleSystem ps) { m_PS = ps; }
            public float duration { get { return m_PS.duration; } set { m_PS.duration = value; } }
            public bool loop { get { return m_PS.loop; } set { m_PS.loop = value; } }
            public float simulationSpeed { get { return m_PS.playbackSpeed; } set { m_PS.playbackSpeed = value; } }
            public ParticleSystemScalingMode scalingMode { get { return m_PS.scalingMode; } set { m_PS.scalingMode = value; } }
            public int maxParticles { get { return m_PS.maxParticles; } set { m_PS.maxParticles = value; } }
        }
        public struct EmissionModule
        {
            readonly ParticleSystem m_PS;
            internal EmissionModule(ParticleSystem ps) { m_PS = ps; }
            public bool enabled { get { return m_PS.m_Emission; } set { m_PS.m_Emission = value; } }
        }
    }
}
