/*
 * Constant tables for skill data: one skill-stage effect type id, and one damage range type taken
 * from WELRODEX.CSGSU2.
 */
namespace csv
{
    public static class skill_stage
    {
        public static class EFFECT_TYPE
        {
            public const int LEAP_TO_TARGET = 35;
        }
    }

    public static class common
    {
        public static class DMG_RANGE_TYPE
        {
            public const int ATTACKER_RADIUS = WELRODEX.CSGSU2.SKILLDMGRTYPE_LONG;
        }
    }
}
