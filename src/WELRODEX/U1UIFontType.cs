/*
 * Integer codes naming the font styles used for drop and NPC texts.
 */
namespace WELRODEX
{
    class U1UIFontType
    {
        public const int DROP_GOLD = 1;
        public const int DROP_MINE = 2;
        public const int DROP_POPU = 3;
        public const int NPC_INFO = 4;
    }
}
