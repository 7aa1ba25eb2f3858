/*
 * Appends events as flat runs of ints into one pinned table of 100000 slots. Each event is
 * trigger, slotID, parameter count, then the parameters. Until PinLuaMessageQueue runs, maxCount
 * is 0, so every TriggerCSEvent returns at its bounds check and writes nothing.
 */
namespace WELRODEX
{
    public class CSBUCEventTrigger
    {
        /// <summary>
        /// Next slot to write; it advances by 6 or 7 per event and restarts at 1 after
        /// ResetEventIdx.
        /// </summary>
        int eventIdx;
        int maxCount;
        LuaSafePinTB mMessageQueue;

        public CSBUCEventTrigger()
        {
        }

        public void PinLuaMessageQueue()
        {
            mMessageQueue = new LuaSafePinTB(100000, 1);
            maxCount = 100000;
            eventIdx = 1;
        }

        /// <summary>
        /// 触发事件
        /// </summary>
        /// <param name="trigger"></param>
        /// <param name="slotID"></param>
        /// <param name="param1"></param>
        /// <param name="param2"></param>
        /// <param name="param3"></param>
        public void TriggerCSEvent(int trigger, int slotID, int param1, int param2, int param3)
        {
            // Drops the event without error when it would not fit: with maxCount 100000, an event
            // at eventIdx 99993 fills slots 99993–99998, but one at 99994 is skipped.
            if (eventIdx + 6 >= maxCount)
                return;

            mMessageQueue.SetInt(eventIdx++, trigger);
            mMessageQueue.SetInt(eventIdx++, slotID);
            // The parameter count, 3 here and 4 in the overload, tells how many ints follow.
            mMessageQueue.SetInt(eventIdx++, 3);
            mMessageQueue.SetInt(eventIdx++, param1);
            mMessageQueue.SetInt(eventIdx++, param2);
            mMessageQueue.SetInt(eventIdx++, param3);
        }

        /// <summary>
        /// 触发事件
        /// </summary>
        /// <param name="trigger"></param>
        /// <param name="slotID"></param>
        /// <param name="param1"></param>
        /// <param name="param2"></param>
        /// <param name="param3"></param>
        /// <param name="param4"></param>
        public void TriggerCSEvent(int trigger, int slotID, int param1, int param2, int param3, int param4)
        {
            if (eventIdx + 7 >= maxCount)
                return;

            mMessageQueue.SetInt(eventIdx++, trigger);
            mMessageQueue.SetInt(eventIdx++, slotID);
            mMessageQueue.SetInt(eventIdx++, 4);
            mMessageQueue.SetInt(eventIdx++, param1);
            mMessageQueue.SetInt(eventIdx++, param2);
            mMessageQueue.SetInt(eventIdx++, param3);
            mMessageQueue.SetInt(eventIdx++, param4);
        }

        /// <summary>
        /// 重置事件序号
        /// </summary>
        public void ResetEventIdx()
        {
            eventIdx = 1;
        }
    }
}
