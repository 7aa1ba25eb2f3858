/*
 * Reports whether timeOutSec whole seconds have passed since a DateTime.Now tick value, where one
 * second is 10,000,000 ticks.
 */
using UnityEngine;
public static class GSTime {
    public static bool CheckIsTimeOut(long orgTime, int timeOutSec)
    {
        long now = System.DateTime.Now.Ticks;
        long diffSec = now - orgTime;
        if (diffSec >= 10000000L* timeOutSec)
        {
            return true;
        }

        return false;
    }
}
