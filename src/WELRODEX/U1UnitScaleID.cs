/*
 * Integer codes for unit scale steps: level zero is 0 and level up is 1. Scale steps 1 to 20 run
 * from 2 to 21, so each code is one above its step number.
 */
namespace WELRODEX
{
    class U1UnitScaleID
    {
        public const int UNIT_LEVEL_0 = 0;
        public const int UNIT_LEVEL_UP = 1;
        public const int UNIT_SCALE_1 = 2;
        public const int UNIT_SCALE_2 = 3;
        public const int UNIT_SCALE_3 = 4;
        public const int UNIT_SCALE_4 = 5;
        public const int UNIT_SCALE_5 = 6;
        public const int UNIT_SCALE_6 = 7;
        public const int UNIT_SCALE_7 = 8;
        public const int UNIT_SCALE_8 = 9;
        public const int UNIT_SCALE_9 = 10;
        public const int UNIT_SCALE_10 = 11;
        public const int UNIT_SCALE_11 = 12;
        public const int UNIT_SCALE_12 = 13;
        public const int UNIT_SCALE_13 = 14;
        public const int UNIT_SCALE_14 = 15;
        public const int UNIT_SCALE_15 = 16;
        public const int UNIT_SCALE_16 = 17;
        public const int UNIT_SCALE_17 = 18;
        public const int UNIT_SCALE_18 = 19;
        public const int UNIT_SCALE_19 = 20;
        public const int UNIT_SCALE_20 = 21;
        /// <summary>
        /// One past the last code, so it equals the count of codes 0 to 21.
        /// </summary>
        public const int MAX = 22;
    }
}
