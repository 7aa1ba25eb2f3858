using UnityEngine;

public class BGCUFakeShadowGlobalCtrl : GSEMonoBehaviour
{
    /// <summary>
    /// 影子全局角度，制作光线斜照射效果
    /// </summary>
    public float GlobalAngle = 0.0f;

    /// <summary>
    /// 影子浓淡程度，保证暗色部分最小浓度不能过低到完全不可见
    /// </summary>
    public float ColorScale = 1.0f;

    /// <summary>
    /// 影子大小缩放，保证影子不会过大或者过小
    /// </summary>
    public float SizeScale = 1.0f;

    /// <summary>
    /// 影子长度缩放，保证影子不会拉长或者过短失去方向效果
    /// </summary>
    public float LengthScale = 1.0f;

    /// <summary>
    /// 影子偏移（抵消影子根节点不在影子中心的偏移量）
    /// </summary>
    public Vector2 CenterOffset = new Vector2(0f, 0f);
}
