/// <summary>
/// 隐身表现方式（CSCUnitCDesc.inv_disp_type）
/// </summary>
public enum BGCUInvisibleDisplayType
{
    FadeOriginal = 0,
    QpaqueRiginal = 1,
}
