// 材质属性事件(BaseMaterialPropertyEvent)驱动的材质控制器接口
public interface IMaterialPropertyController
{
    void ChangeMainAlpha(float alpha);

    void DisableTransparent();

    /// <summary>
    /// The property is identified by an int id, not a name string.
    /// </summary>
    void SetMaterialPropertyFloat(int property, float value);
}
