namespace WELRODEX
{
    public class CSCEvents
    {
        public CSCEvents()
        {
        }

        /// <summary>
        /// Unit被攻击者上毁灭圆环
        /// </summary>
        /// <param name="evtTrigger"></param>
        /// <param name="slotID"></param>
        /// <param name="damage">总伤害量</param>
        /// <param name="isBuff">是否Buff造成的伤害  
        ///     1:为Buff，0不是Buff造成的</param>
        public static void ActionBeHit(CSBUCEventTrigger evtTrigger, int slotID, int damage, int isBuff)
        {
        }
    }
}
