/*
 * Records each descendant ParticleSystem's original start size and speed once, keyed by transform.
 * ApplyScale sets both to the recorded value times scale, so a size of 2 with scale 1.5 becomes 3
 * however often it is applied. A system on the root itself is not recorded.
 */
using UnityEngine;
using System.Collections.Generic;

public class ParticleScalerTool : MonoBehaviour
{
    public class ParticleScaleInfo
    {
        public ParticleSystem ps;
        public float startSize;
        public float startSpeed;
    }

    public float scale = 1f;

    Dictionary<Transform, ParticleScaleInfo> particles = new Dictionary<Transform, ParticleScaleInfo>();

    public void RefreshSubParicles(Transform root)
    {
        foreach (Transform child in root)
        {
            ParticleSystem particle = child.GetComponent<ParticleSystem>();
            if (particle != null)
            {
                ParticleScaleInfo info;
                if (!particles.TryGetValue(child, out info))
                {
                    info = new ParticleScaleInfo();
                    info.ps = particle;
                    info.startSize = particle.startSize;
                    info.startSpeed = particle.startSpeed;
                    particles.Add(child, info);
                }
            }

            // The recursion walks the whole subtree, so nested systems are included.
            RefreshSubParicles(child);
        }
    }

    public void ApplyScale()
    {
        foreach (var pair in particles)
        {
            pair.Value.ps.startSize = pair.Value.startSize * scale;
            pair.Value.ps.startSpeed = pair.Value.startSpeed * scale;
        }
    }
}
