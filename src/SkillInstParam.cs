/*
 * A class, so every holder of one instance shares the same values.
 */
using WELRODEX;

/// <summary>
/// 一次技能命中的参数：技能ID、技能实例序号、目标点
/// </summary>
public class SkillInstParam
{
    public int SkillID;
    public int SkillInstIdx;
    public CSPoint2D targetPos;
}
