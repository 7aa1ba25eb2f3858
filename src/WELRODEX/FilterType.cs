/*
 * Holds both the grades of a hate target and unit-type numbers in one enum;
 * FightingDefine.FilterType exposes two of its values as int constants.
 */
namespace WELRODEX
{
    /// <summary>
    /// 仇恨目标筛选结果，及筛选所用的单位类型（同 CSConst.UNIT_TYPE_*）
    /// </summary>
    public enum FilterType
    {
        NORM = 0,
        LATE_CONSIDER = 1,
        NO_CONSIDER = 2,

        UT_BUILDING = CSConst.UNIT_TYPE_BUILDING,
        UT_TREASURY = CSConst.UNIT_TYPE_RESOURCE,
        UT_HOLE = 64,
        UT_CORPSE = 128,
        BUILDING_OBSTACLE = 256,
    }
}
