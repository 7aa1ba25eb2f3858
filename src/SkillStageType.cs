/// <summary>
/// 技能阶段类型（CSCSkillStageDesc.stage_type）：1 延时命中单位，2 延时命中记录的地点，3 真实子弹
/// </summary>
public enum SkillStageType
{
    STRAIGHT_BULLET_POINT = 1,
    CURVE_BULLET_POINT = 2,
    SHOOT_POINT = 3,
}

/// <summary>
/// 子弹事件的阶段类型（同SkillStageType的1、2）
/// </summary>
public enum SKILL_EVENT_TYPE
{
    EVENT_BULLET_TRACK = SkillStageType.STRAIGHT_BULLET_POINT,
    EVENT_BULLET_SHOOT = SkillStageType.CURVE_BULLET_POINT,
}
