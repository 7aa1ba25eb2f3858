/*
 * Reads battle values from two pinned tables that InitPinLuaTable must create before any getter
 * runs: misc numbers by id, and the list of active scene element ids.
 */
namespace WELRODEX
{
    public class CSBattleLuaData
    {
        LuaSafePinTB mArrBattleMiscVals;
        LuaSafePinTB mArrActiveSceneEle;

        public CSBattleLuaData()
        {
        }

        public void InitPinLuaTable()
        {
            mArrBattleMiscVals = new LuaSafePinTB(10, 1);
            mArrActiveSceneEle = new LuaSafePinTB(80, 2);
        }

        /// <summary>
        /// 获取战场内的杂项数值(Tips数值管理.xlsx)
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public double GetMiscVal(int id)
        {
            // Only ids 1 to 9 are read; any other id returns 0.
            if (id <= 0 || id >= 10)
                return 0;

            return mArrBattleMiscVals.GetDouble(id);
        }

        public bool IsSceneEleActive(int id)
        {
            // Slot 1 holds the count and the ids start at slot 2; with a count of 2 the scan
            // checks slots 2 and 3.
            var cnt = mArrActiveSceneEle.GetInt(1);
            for (int i = 1; i <= cnt; ++i)
            {
                if (id == mArrActiveSceneEle.GetInt(i + 1))
                    return true;
            }
            return false;
        }
    }
}
