/*
 * Preview helper whose two context-menu commands replay every ParticleSystem and legacy Animation
 * under this object, either looping or once.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ParticleAndAnimation : GSEMonoBehaviour
{
    public ParticleAndAnimation()
    {

    }
    // Use this for initialization
    void Start()
    {

    }

    [ContextMenu("Play Loop")]
    public void PlayLoop()
    {
        // Passing true also collects components on inactive children.
        ParticleSystem[] particles = GetComponentsInChildren<ParticleSystem>(true);
        for (int i = 0; i < particles.Length; i++)
        {
            // The loop flag is set before Play so that this playback uses the chosen mode.
            particles[i].loop = true;
            particles[i].Play();
        }
        Animation[] anims = GetComponentsInChildren<Animation>(true);
        for (int i = 0; i < anims.Length; i++)
        {
            anims[i].wrapMode = WrapMode.Loop;
            anims[i].Play();
        }
    }

    [ContextMenu("Play Once")]
    public void PlayOnce()
    {
        ParticleSystem[] particles = GetComponentsInChildren<ParticleSystem>(true);
        for (int i = 0; i < particles.Length; i++)
        {
            particles[i].loop = false;
            particles[i].Play();
        }
        Animation[] anims = GetComponentsInChildren<Animation>(true);
        for (int i = 0; i < anims.Length; i++)
        {
            // WrapMode.Once stops each animation after a single pass.
            anims[i].wrapMode = WrapMode.Once;
            anims[i].Play();
        }
    }

}
