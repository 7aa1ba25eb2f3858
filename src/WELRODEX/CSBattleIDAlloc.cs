/*
 * Hands out increasing skill-instance indices from a counter that starts at 1234: the first call
 * returns 1234 and the next 1235.
 */
namespace WELRODEX
{
    public class CSBattleIDAlloc
    {
        public int v = 1234;
        public CSBattleIDAlloc()
        {
        }

        /// <summary>
        /// 分配id，加1，区分技能实例ID
        /// </summary>
        /// <returns></returns>
        public int AllocSkillInstIdx()
        {
            return v++;
        }
    }
}
