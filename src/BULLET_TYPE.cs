/// <summary>
/// 子弹类型，NORM..REAL同时是BulletInstPool的池下标(0-4)
/// </summary>
public enum BULLET_TYPE
{
    NORM = 0,
    CURVE = 1,
    /// <summary>
    /// TACELESS_CURVE below reuses value 2, so it compares equal to TRACK.
    /// </summary>
    TRACK = 2,
    TAUNT = 3,
    REAL = 4,
    // 与技能阶段的stage_type比较：打向地点（不追踪目标）的曲线子弹
    TACELESS_CURVE = 2,
}
