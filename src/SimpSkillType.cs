/*
 * Mirrors CSGSU2 constants under client names. SimpSkillType members take the SIMP_SKILL_TYPE_*
 * values and the CSScene constants take the ST_TYPE_* values, so numbers from either source can be
 * cast or compared directly.
 */
using WELRODEX;

namespace U1
{
    /// <summary>
    /// 简易技能模板类型，与CSGSU2.SIMP_SKILL_TYPE_*同值
    /// </summary>
    public enum SimpSkillType
    {
        /// <summary>
        /// Enum values are bound to CSGSU2 constants rather than literals, so the numbers
        /// themselves are defined only there.
        /// </summary>
        SimpSkillTypeMeleeAttack = CSGSU2.SIMP_SKILL_TYPE_MELEE,
        SimpSkillTypeShootAttack = CSGSU2.SIMP_SKILL_TYPE_SHOOT,
        SimpSkillTypeLightning = CSGSU2.SIMP_SKILL_TYPE_LIGHTING,
        SimpSkillTypeMultShootAttack = CSGSU2.SIMP_SKILL_TYPE_MULTISHOOT,
        SimpSkillTypeCurveShoot = CSGSU2.SIMP_SKILL_TYPE_CURVESHOOT,
        SimpSkillTypeGuideShootAttack = CSGSU2.SIMP_SKILL_TYPE_GUIDE_SHOOT,
        SimpSkillTypeGather = CSGSU2.SIMP_SKILL_TYPE_GATHER,
        SimpSkillTypeRealShootAttack = CSGSU2.SIMP_SKILL_TYPE_REAL_SHOOT,
    }

    /// <summary>
    /// 技能类（CSCSkillCDesc.skillClass），与CSGSU2.ST_TYPE_*同值
    /// </summary>
    public static class CSScene
    {
        /// <summary>
        /// These are declared const, so they can serve as switch case labels when matching
        /// CSCSkillCDesc.skillClass.
        /// </summary>
        public const int CSST_MELEEATK = CSGSU2.ST_TYPE_MELEE;
        public const int CSST_SHOOTATK = CSGSU2.ST_TYPE_SHOOT;
        public const int CSST_LIGHTNING = CSGSU2.ST_TYPE_LIGHTING;
        public const int CSST_GATHER = CSGSU2.ST_TYPE_GATHER;
        public const int CSST_CURVE = CSGSU2.ST_TYPE_CURVESHOOT;
        public const int CSST_REALSHOOTATK = CSGSU2.ST_TYPE_REAL_SHOOT;
        public const int CSST_MULTSHOOTATK = CSGSU2.ST_TYPE_MULTISHOOT;
        public const int CSST_GUIDESHOOTATK = CSGSU2.ST_TYPE_GUIDE_SHOOT;
    }
}
