/*
 * Static helpers for materials. SetAlpha rewrites only the alpha of _Color.
 * SetupMaterialWithBlendMode switches a material between opaque and alpha-blended rendering by
 * setting its RenderType tag, blend factors, depth writes, keyword and render queue together.
 */
using UnityEngine;

// 标准材质的透明度与混合模式设置，与 BGCUMaterialController 的透明开关一致
public static class StandardShaderController
{
    public enum BlendMode
    {
        Opaque,
        Transparent
    }

    public static void SetAlpha(Material mat, float alpha)
    {
        if (mat == null)
        {
            return;
        }
        Color color = mat.GetColor("_Color");
        color.a = alpha;
        mat.SetColor("_Color", color);
    }

    // 只处理使用 shaderName 的材质
    public static void SetupMaterialWithBlendMode(Material mat, BlendMode blendMode, string shaderName)
    {
        // Materials with a null shader, or with a shader whose name differs from shaderName, are
        // left untouched; the name comparison is exact and case-sensitive.
        if (mat == null || mat.shader == null || mat.shader.name != shaderName)
        {
            return;
        }

        if (blendMode == BlendMode.Transparent)
        {
            mat.SetOverrideTag("RenderType", "Transparent");
            mat.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.SrcAlpha);
            mat.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
            mat.SetInt("_ZWrite", 0);
            mat.EnableKeyword("_ALPHABLEND_ON");
            mat.renderQueue = (int)UnityEngine.Rendering.RenderQueue.Transparent;
        }
        else
        {
            mat.SetOverrideTag("RenderType", string.Empty);
            mat.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.One);
            mat.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.Zero);
            mat.SetInt("_ZWrite", 1);
            mat.DisableKeyword("_ALPHABLEND_ON");
            // A value of -1 makes the material use its shader's own render queue.
            mat.renderQueue = -1;
        }
    }
}
