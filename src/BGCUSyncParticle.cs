/*
 * Gives every listed particle system the same random seed. OnEnable applies the stored seed, and
 * the first Update after forceNewSeed is set draws a fresh seed, applies it to all of them and
 * clears the flag.
 */
using UnityEngine;

[ExecuteInEditMode]
class BGCUSyncParticle : MonoBehaviour
{
    public ParticleSystem[] seedParticlesList;

    public uint particleSeed = 1180991488u;
    public bool forceNewSeed = true;

    void OnEnable()
    {
        if (seedParticlesList.Length > 0)
        {
            for (int i = 0; i < seedParticlesList.Length; i++)
            {
                seedParticlesList[i].randomSeed = particleSeed;
            }
        }
    }

    void Update()
    {

        if (forceNewSeed)
        {
            particleSeed = (uint)Random.Range(0, int.MaxValue);
            if (seedParticlesList.Length > 0)
            {
                for (int i = 0; i < seedParticlesList.Length; i++)
                {
                    seedParticlesList[i].randomSeed = particleSeed;
                }
            }
            forceNewSeed = false;
        }
    }
}
