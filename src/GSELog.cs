/*
 * Routes log text by thread. LogImpt, LogInfo, LogWarn and LogDbg write straight to Android's log
 * with the tag Unity when called on the thread Init recorded, skipping GSELogBase's level filter;
 * from other threads only LogImpt writes, through GSELogBase with the thread id appended.
 */
using UnityEngine;
using System.Diagnostics;
using System.Threading;

public class GSELog : GSELogBase
{
    /// <summary>
    /// Stays 0 until Init runs on the main thread; no managed thread has id 0, so calls before Init
    /// take the other-thread path.
    /// </summary>
    static int mainThreadID = 0;
    public static void Init()
    {
        mainThreadID = Thread.CurrentThread.ManagedThreadId;
    }

    [Conditional("DEBUG")]
    public static void LogMemoryInfo(string str)
    {
        LogImpl(WELLANOLogLvl.Debug, str + " app memory: " + GSEPlatform.GetAppUsedMemoryMB());
    }

    //---------------------
    public static void LogImpt(string str)
    {
        if (Thread.CurrentThread.ManagedThreadId == mainThreadID)
        {
            GSEPlatform.LogI("Unity", str);
        }
        else
        {
            GSELogBase.LogImpt(str + "[thread_id:" + Thread.CurrentThread.ManagedThreadId + "]");
        }
    }

    public static void LogInfo(string str)
    {
        if (Thread.CurrentThread.ManagedThreadId == mainThreadID)
        {
            GSEPlatform.LogI("Unity", str);
        }
        else
        {
        }
    }

    public static void LogWarn(string str)
    {
        if (Thread.CurrentThread.ManagedThreadId == mainThreadID)
        {
            GSEPlatform.LogW("Unity", str);
        }
        else
        {
        }
    }

    public static void LogDbg(string str)
    {
        if (Thread.CurrentThread.ManagedThreadId == mainThreadID)
        {
            GSEPlatform.LogD("Unity", str);
        }
        else
        {
        }
    }
}
