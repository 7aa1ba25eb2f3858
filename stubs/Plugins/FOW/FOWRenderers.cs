// Stand-in for the fog-of-war plug-in's FOWRenderers component: each LateUpdate it asks FOWSystem whether its
// object's position is visible and switches the object's renderers off while it is fogged; disabled, it shows them
// again. No fog is drawn.
using System.Collections.Generic;
using UnityEngine;

public class FOWRenderers : MonoBehaviour
{
    public bool isVisible = true;

    List<Renderer> mRenderers = new List<Renderer>();

    public void Rebuild()
    {
        GetComponentsInChildren<Renderer>(true, mRenderers);
    }

    void OnEnable()
    {
        isVisible = true;
        Rebuild();
    }

    void OnDisable()
    {
        SetVisible(true);
    }

    void LateUpdate()
    {
        bool visible = FOWSystem.instance == null || FOWSystem.instance.IsVisible(transform.position);
        if (visible != isVisible)
            SetVisible(visible);
    }

    void SetVisible(bool visible)
    {
        isVisible = visible;
        for (int i = 0; i < mRenderers.Count; i++)
        {
            if (mRenderers[i] != null)
                mRenderers[i].enabled = visible;
        }
    }
}
