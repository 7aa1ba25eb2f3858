/*
 * Records the original size, speed, delay and maximum particle count of every ParticleSystem below
 * a root, then either applies toggled overrides to all of them or restores the recorded values.
 * RefreshSubParicles fills the cache, ApplyProperty and ResetSubParticles read it, and ClearCache
 * empties it so that new originals can be recorded.
 */
using UnityEngine;
using System.Collections.Generic;

public class ParticleGroupPropertyTool : MonoBehaviour
{
    public class ParticlePropertyInfo
    {
        public ParticleSystem ps;
        public float startSize;
        public float startSpeed;
        public float startDelay;
        public int maxParticles;
    }


    public bool scaleToggle = false;
    public bool startDelayToggle = false;
    public float startDelay = 0;
    public bool modifyDelayToggle = false;
    public float deltaDelay = 0;
    public bool maxParticlesToggle = false;

    public float scale = 1f;
    public int maxParticles = 100;

    /// <summary>
    /// Keyed by transform. A system that is already cached keeps its first recorded values, so
    /// repeated applies scale from the originals instead of compounding.
    /// </summary>
    Dictionary<Transform, ParticlePropertyInfo> particles = new Dictionary<Transform, ParticlePropertyInfo>();

    public void ClearCache()
    {
        particles.Clear();
    }

    public void RefreshSubParicles(Transform root)
    {
        // Only children are visited, recursively, so a ParticleSystem on the root itself is not
        // recorded.
        foreach (Transform child in root)
        {
            ParticleSystem particle = child.GetComponent<ParticleSystem>();
            if (particle != null)
            {
                ParticlePropertyInfo info;
                if (!particles.TryGetValue(child, out info))
                {
                    info = new ParticlePropertyInfo();
                    info.ps = particle;
                    info.startSize = particle.startSize;
                    info.startSpeed = particle.startSpeed;
                    info.startDelay = particle.startDelay;
                    info.maxParticles = particle.maxParticles;
                    particles.Add(child, info);
                }
            }

            RefreshSubParicles(child);
        }
    }

    public void ResetSubParticles()
    {
        foreach (var pair in particles)
        {
            pair.Value.ps.startSize = pair.Value.startSize;
            pair.Value.ps.startSpeed = pair.Value.startSpeed;
            pair.Value.ps.startDelay = pair.Value.startDelay;
            pair.Value.ps.maxParticles = pair.Value.maxParticles;
        }
    }

    public void ApplyProperty()
    {
        foreach (var pair in particles)
        {
            if (scaleToggle)
            {
                pair.Value.ps.startSize = pair.Value.startSize * scale;
                pair.Value.ps.startSpeed = pair.Value.startSpeed * scale;
            }
            if (startDelayToggle)
            {
                pair.Value.ps.startDelay = startDelay;
            }
            if (modifyDelayToggle)
            {
                // This overrides the fixed delay set above: with startDelay 1 and deltaDelay 0.2
                // the result is 1.2, and with only this toggle and a recorded delay of 0.5 it is
                // 0.7.
                pair.Value.ps.startDelay = (startDelayToggle ? startDelay : pair.Value.startDelay) + deltaDelay;
            }
            if (maxParticlesToggle)
            {
                pair.Value.ps.maxParticles = maxParticles;
            }
        }
    }
}
