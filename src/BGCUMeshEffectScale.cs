/*
 * Stretches each listed mesh to the size of the parent RectTransform multiplied by scaleFactor,
 * rounding up. Every frame it compares the parent's size with the cached size and rescales only
 * when they differ.
 */
using UnityEngine;

/// <summary>
/// 按父节点尺寸缩放的效果网格体
/// </summary>
public class BGCUMeshEffectScale : MonoBehaviour
{
    /// <summary>
    /// 网格体集合
    /// 效果的平面网格体
    /// </summary>
    [SerializeField]
    private MeshFilter[] meshFilters;

    private RectTransform rectParent;
    [SerializeField]
    private Vector2 scaleFactor = Vector2.one;
    private Vector2 vcParentSize = Vector2.zero;

    private void Start()
    {
        // If the parent is not a RectTransform, Start returns early and Update never rescales
        // anything.
        rectParent = transform.parent as RectTransform;
        
        if (rectParent == null)
        {
            return;
        }
        
        UpdateMeshFiltersScale(rectParent.sizeDelta);
    }
    
    private void UpdateMeshFiltersScale(Vector2 size)
    {
        vcParentSize = size;
        
        for (int i = 0; i < meshFilters.Length; i++)
        {
            MeshFilter meshFilter = meshFilters[i];
            if (meshFilter == null)
            {
                continue;
            }
            
            // Y scale is zero, which flattens each mesh; for example, size (101.2, 50) with factor
            // (1, 1) gives scale (102, 0, 50).
            meshFilter.transform.localScale = new Vector3(Mathf.Ceil(size.x * scaleFactor.x), 0f, Mathf.Ceil(size.y * scaleFactor.y));;
        }
    }

    private void Update()
    {
        if (rectParent != null && vcParentSize != rectParent.sizeDelta)
        {
            UpdateMeshFiltersScale(rectParent.sizeDelta);
        }
    }
}
