using WELRODEX;

/// <summary>
/// 单位属性ID，同CSGSU2.CSATTR_*
/// </summary>
public static class CSCUnitC
{
    public const int EUnitC_MoveSpd = CSGSU2.CSATTR_MSPD;
}
