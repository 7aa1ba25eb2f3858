/*
 * Once, at Start, turns off shadow casting for every renderer on this object and its children, and
 * also stops them receiving shadows when disableReceiveShadow is set. Renderers added later are
 * not affected.
 */
using UnityEngine;

/// <summary>
/// Diable renderer shadow.
/// </summary>
public class DiableRendererShadow: MonoBehaviour
{
    public bool disableReceiveShadow = true;

    void Start()
    {
        Renderer[] renderers = transform.GetComponentsInChildren<Renderer>();
        foreach (var renderer in renderers)
        {
            renderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;

            if (disableReceiveShadow)
            {
                renderer.receiveShadows = false;
            }
        }
    }
}
