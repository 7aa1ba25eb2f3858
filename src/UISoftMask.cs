/*
 * A UI Mask that writes a rectangular soft-edged area into child graphics' materials. Whenever the
 * mask is enabled or its RectTransform size changes, ChangeMaskArea walks every MaskableGraphic on
 * this object and its children. It swaps softMaskMat onto graphics whose shader is not the soft
 * mask shader, then sets _MaskArea and _MaskSoftness. Nothing happens while softMaskMat is
 * unassigned, and ExecuteInEditMode makes this run in the editor too.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class UISoftMask : Mask
{
    public Material softMaskMat;
    public Rect maskRect;
    public float softness = 0.1f;

    //记录使用该Mask的Materil
    class MaterilCache
    {
        public Material newMat;
        public Material baseMat;
        public Component graphic;
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        ChangeMaskArea();
    }

    protected override void OnDisable()
    {
        base.OnDisable();
    }

    protected override void OnRectTransformDimensionsChange()
    {
        base.OnRectTransformDimensionsChange();
        ChangeMaskArea();
    }

    //修改遮罩区域范围
    private void ChangeMaskArea()
    {
        if (softMaskMat == null)
            return;
        MaskableGraphic[] graphics = this.gameObject.GetComponentsInChildren<MaskableGraphic>();  //获取Mask下的图片组件
        for (int i = 0; i < graphics.Length; i++)
        {
            //如果组件不是软遮罩类型，替换默认的UI shader
            if (graphics[i].material.shader.name != "U1/UI/SoftMask")
            {
                graphics[i].material = this.softMaskMat;
            }
            if (graphics[i].material != null)
            {
                // maskRect is packed as (x, y, width, height), so a rect at (10, 20) sized 100 by
                // 50 becomes (10, 20, 100, 50).
                Vector4 maskArea = new Vector4(maskRect.x, maskRect.y, maskRect.width, maskRect.height);
                graphics[i].material.SetVector("_MaskArea", maskArea);
                graphics[i].material.SetFloat("_MaskSoftness", softness); //设置羽化值
            }
        }
    }
}
