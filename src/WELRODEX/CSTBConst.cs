/*
 * Fixes the slot numbers and lengths of the arrays shared with Lua. BUCLuaSharedDataIdx names the
 * CSConst pin slot of each array, CSTBConst gives each array's length, and MovementDataIdx and
 * BULLETDATAIDX give 1-based positions inside the movement and bullet arrays.
 */
namespace WELRODEX
{
    // 与 Lua 共享的数组：槽位（同 CSConst.PIN_TB_*）与大小
    public static class BUCLuaSharedDataIdx
    {
        public const int UNIT_ATTRS = CSConst.PIN_TB_ATTR_COMNTAINER;
        public const int UNIT_STATES = CSConst.PIN_TB_STATE;
        public const int SIMPLE_STATES = CSConst.PIN_TB_SIMP_STATE;
        public const int MOVEMENT = CSConst.PIN_TB_MOVEMENT;
        public const int TARGET_PROC = CSConst.PIN_TB_TARGETLOGIC;
        public const int CURRENT_BUFFERS = CSConst.PIN_TB_CUR_BUFF_DATA;
        public const int SKILLINSTPOOLDATA = CSConst.PIN_TB_SKILLINSTPOOL;
        public const int MULTTARGET_PROC = CSConst.PIN_TB_MULTTARGETLOGIC;
        public const int CSHARP_EVENT_QUEUE = CSConst.PIN_TB_EVENTQUEUE;
        public const int SPECIAL_STATES = CSConst.PIN_TB_SPECIAL_STATE;
        public const int UNIT_ATTRS_TRD = CSConst.PIN_TB_ATTR_TRD;
        public const int BULLET_SHARE = CSConst.PIN_TB_BULLET_DATA;
    }

    public static class CSTBConst
    {
        /// <summary>
        /// These are static fields rather than constants, so they can be reassigned at run time,
        /// unlike every other value in this file, which is const.
        /// </summary>
        public static int unitAttrSize = CSGSU2.CSATTR_MAX;
        public static int unitAttrSizeTrd = 16;
        public static int unitStateSize = CSConst.CSBUS_MAX;
        public static int unitSimpleStateSize = CSGSU2.UNITSS_MAX;
        public static int unitSpecialStateSize = 8;
        public static int movementDataSize = 5;
        public static int targetProcSize = 4;
        public static int multTargetProcSize = CSConst.MULT_TARGET_MAX_CHARP + 1;
        /// <summary>
        /// Two entries per buff plus one; for example, with UNIT_MAX_BUFF_NUM = 10 the array holds
        /// 21 entries.
        /// </summary>
        public static int currentBufferSize = 2 * CSConst.UNIT_MAX_BUFF_NUM + 1;
        public static int bulletShareSize = 4;
        public static int shareSkillObjSize = 8;
        public static int csharpEventQueueSize = 100000;
    }

    public static class MovementDataIdx
    {
        /// <summary>
        /// Positions start at 1. MOVE_MODE = 5 is the last position and equals movementDataSize.
        /// </summary>
        public const int POS_X = 1;
        public const int POS_Y = 2;
        public const int DIR_X = 3;
        public const int DIR_Y = 4;
        public const int MOVE_MODE = 5;
    }

    public static class BULLETDATAIDX
    {
        /// <summary>
        /// HERO_BULLET_TYPE.HBT_NORMAL reuses this index.
        /// </summary>
        public const int HERO_CURRENT_BULLET_NUM = 1;
    }
}
