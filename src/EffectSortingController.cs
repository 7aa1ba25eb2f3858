/*
 * Puts all renderers in this hierarchy into one sorting layer and order, so particle effects draw
 * in the right place among UI. The sorting layer comes from the nearest parent Canvas or the named
 * default layer, or else from an id the caller supplies. The renderers are collected into
 * particleRenderers again on every call, and the object and its descendants are moved to one
 * GameObject layer. Renderers then get either the same order or an order that grows with their
 * position in the list.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 特效优先级刷新逻辑.
/// 都是默认的2000，2001
/// NGUI 2000 3000 组件 2000
/// 添加组建手动控制特效层级就可以解决
/// 支持两种模式
/// 琐碎的效果在同一个2000层级下，只会去修改一下OrderMaskLayer的生效层级，令效果在背景或者正面显示
/// 大块效果在任意层级，会将当预制体在也一个层级下，这样就可以随便摆放了
/// 在自定义层级下有自动修改的模式.
/// </summary>
public class EffectSortingController: GSEMonoBehaviour
{
    /// <summary>
    /// The sorting level.
    /// </summary>
    private int sortingLayerID;

    public SortingLayer layer;

    /// <summary>
    /// The order mask level.
    /// </summary>
    public int orderInLayer;

    /// <summary>
    /// The GameObject layer index applied to the hierarchy; it stays -1 until Awake sets the UI
    /// layer.
    /// </summary>
    private int uiMaskLayer = -1;

    /// <summary>
    /// 如果不指定表现层级.
    /// </summary>
    public string defaultSortingLayerName = "UIL_PARTICLE";

    List<Renderer> particleRenderers = new List<Renderer>();

    void Awake()
    {
        uiMaskLayer = LayerMask.NameToLayer("UI");
    }
    
    /// <summary>
    /// Cache the particle information for later UI sorting usage.
    /// </summary>
    /// <param name="root">Root.</param>
    private void CacheParticles(Transform root)
    {
        // Sets the layer on root and, through the recursion, on every descendant. The caller
        // caches root's own renderer separately.
        root.gameObject.layer = uiMaskLayer;
        for (int i = 0; i < root.childCount; i++)
        {
            var trans = root.GetChild(i);

            CacheTransformRenderer(trans);

            CacheParticles(trans);
        }
    }

    private void CacheTransformRenderer(Transform trans)
    {
        var renderer = trans.GetComponent<Renderer>();
        if(renderer == null)
        {
            return;
        }

        particleRenderers.Add(renderer);
    }

    /// <summary>
    /// 不增长orderInLayer.
    /// </summary>
    private void ApplySortingOrder()
    {
        for (int i = 0; i < particleRenderers.Count; i++)
        {
            particleRenderers[i].sortingLayerID = sortingLayerID;
            particleRenderers[i].sortingOrder = orderInLayer;
        }
    }

    /// <summary>
    /// 在orderInLayer上逐个renderer增长.
    /// </summary>
    private void ApplySortingOrderIncrease()
    {
        for (int i = 0; i < particleRenderers.Count; i++)
        {
            // 为了处理类似护盾和护盾树的排序问题，为每个renderer增加一个偏移量
            particleRenderers[i].sortingLayerID = sortingLayerID;
            // Example: orderInLayer 10 with three renderers gives orders 10, 11 and 12, in
            // depth-first child order with this object's own renderer first.
            particleRenderers[i].sortingOrder = orderInLayer + i;
        }
    }

    /// <summary>
    /// 递归找到根节点有无canvas
    /// </summary>
    /// <returns>0 表示没找到，也不在canvas范围内</returns>
    private int GetParentSortingLayerID(Transform root)
    {
        // The search starts at the parent, so a Canvas on this object itself is ignored.
        var p = root.parent;
        if(p != null)
        {
            var canvas = p.GetComponent<Canvas>();
            if(canvas != null)
            {
                return canvas.sortingLayerID;
            }
            else
            {
                return GetParentSortingLayerID(p);
            }
        }
        else
        {
            // 0 is also returned when the canvas found is on the Default sorting layer, whose id
            // is 0, and that case is treated the same as no canvas.
            return 0;
        }
    }

    private void SortingLayerLogic()
    {
        int canvasSortingLayerID = GetParentSortingLayerID(this.transform);

        // In these modes the layer applied to the hierarchy is the object's current layer, not the
        // UI layer read in Awake.
        uiMaskLayer = this.transform.gameObject.layer;

        if (canvasSortingLayerID == 0)
        {
            this.sortingLayerID = SortingLayer.NameToID(defaultSortingLayerName);
        }
        else
        {
            this.sortingLayerID = canvasSortingLayerID;
        }

        particleRenderers.Clear();

        this.CacheTransformRenderer(this.transform);
        this.CacheParticles(this.transform);
    }

    public void UseParentCanvasSortingLayer()
    {
        this.SortingLayerLogic();
        this.ApplySortingOrder();
    }

    /// <summary>
    /// 释放的范围性技能.
    /// </summary>
    public void UseIncreaseSortingLayer()
    {
        this.SortingLayerLogic();
        this.ApplySortingOrderIncrease();
    }

    /// <summary>
    /// 其他自定义特效
    /// </summary>
    /// <param name="sortLevel">Sort level.</param>
    /// <param name="orderLevel">Order level.</param>
    /// <param name="maskLayer">Mask layer.</param>
    public void UseCustomSortingLayer(int sortLevel, int orderLevel, int maskLayer = 0)
    {
        // A maskLayer of 0 is treated as not given and replaced with the UI layer.
        if(maskLayer == 0)
        {
            this.uiMaskLayer = LayerMask.NameToLayer("UI");
        }
        else
        {
            this.uiMaskLayer = maskLayer;
        }

        this.sortingLayerID = sortLevel;
        this.orderInLayer = orderLevel;

        particleRenderers.Clear();

        this.CacheTransformRenderer(this.transform);
        this.CacheParticles(this.transform);

        ApplySortingOrder();
    }

}
