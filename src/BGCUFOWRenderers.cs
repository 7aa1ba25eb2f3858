/*
 * Ties a unit to a FOWRenderers component on its object, adding one when missing, and follows the
 * element's enable state by switching that component on and off. isVisible counts a missing
 * component as visible. Destroying disables the component and drops the cache reference;
 * gameObject and transform stay set.
 */
using UnityEngine;

/// <summary>
/// 迷雾中的单位：使用迷雾插件的FOWRenderers组件，单位在迷雾中时关闭其（及挂在其上的特效的）渲染器
/// </summary>
public class BGCUFOWRenderers : BGCUCompElement
{
    private FOWRenderers fowRenderers;

    public BGCUFOWRenderers(BGCUCompCache compCache) : base(compCache)
    {
        fowRenderers = gameObject.GetComponent<FOWRenderers>();
        if (fowRenderers == null)
            fowRenderers = gameObject.AddComponent<FOWRenderers>();
    }

    public bool isVisible
    {
        get { return fowRenderers == null || fowRenderers.isVisible; }
    }

    public void Rebuild()
    {
        if (fowRenderers != null)
            fowRenderers.Rebuild();
    }

    public override void OnEnable()
    {
        if (fowRenderers != null)
            fowRenderers.enabled = true;
    }

    public override void OnDisable()
    {
        if (fowRenderers != null)
            fowRenderers.enabled = false;
    }

    public override void OnDestroy()
    {
        OnDisable();
        compCache = null;
    }

    public void OnLateUpdate()
    {
    }
}
