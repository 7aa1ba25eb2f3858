/// <summary>
/// BGCUCompCache的初始化类型
/// </summary>
public enum U1UnitCompType
{
    BattleUnit = 0,
    Bullet = 1,
}
