/*
 * Base of the game's log. Every call carries a level and goes to Unity's log: errors through
 * Debug.LogError (so U1ErrorMgr sees them), warnings through Debug.LogWarning, the rest through
 * Debug.Log. SetLogLevel drops the levels below the one given; LogClose stops all output until
 * LogInit. The two-string forms colour the text with the given rich-text colour name.
 */
using System;
using UnityEngine;

public enum WELLANOLogLvl
{
    Debug = 0,
    Info,
    Warn,
    Err,
    Impt,
}

public class GSELogBase
{
    static bool sLogOpen = true;
    static int sLogLevel = (int)WELLANOLogLvl.Debug;

    public static void LogInit()
    {
        sLogOpen = true;
    }

    public static void LogClose()
    {
        sLogOpen = false;
    }

    public static void SetLogLevel(int level)
    {
        sLogLevel = level;
    }

    public static void LogDbg(string str)
    {
        LogImpl(WELLANOLogLvl.Debug, str);
    }

    public static void LogDbg(string str, string color)
    {
        LogImpl(WELLANOLogLvl.Debug, Colored(str, color));
    }

    public static void LogInfo(string str)
    {
        LogImpl(WELLANOLogLvl.Info, str);
    }

    public static void LogInfo(string str, string color)
    {
        LogImpl(WELLANOLogLvl.Info, Colored(str, color));
    }

    public static void LogWarn(string str)
    {
        LogImpl(WELLANOLogLvl.Warn, str);
    }

    public static void LogErr(string str)
    {
        LogImpl(WELLANOLogLvl.Err, str);
    }

    public static void LogErr(string str, string color)
    {
        LogImpl(WELLANOLogLvl.Err, Colored(str, color));
    }

    public static void LogImpt(string str)
    {
        LogImpl(WELLANOLogLvl.Impt, str);
    }

    public static void LogImpt(string str, string color)
    {
        LogImpl(WELLANOLogLvl.Impt, Colored(str, color));
    }

    public static void LogException(Exception e)
    {
        if (sLogOpen)
        {
            Debug.LogException(e);
        }
    }

    public static void TODO(string str)
    {
        LogImpl(WELLANOLogLvl.Warn, "TODO: " + str);
    }

    static string Colored(string str, string color)
    {
        return "<color=" + color + ">" + str + "</color>";
    }

    protected static void LogImpl(WELLANOLogLvl lvl, string str)
    {
        if (!sLogOpen || (int)lvl < sLogLevel)
        {
            return;
        }

        switch (lvl)
        {
            case WELLANOLogLvl.Err:
                Debug.LogError(str);
                break;
            case WELLANOLogLvl.Warn:
                Debug.LogWarning(str);
                break;
            default:
                Debug.Log(str);
                break;
        }
    }
}
