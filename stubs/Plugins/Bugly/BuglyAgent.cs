// Stand-in for the Bugly crash-reporting SDK. No report leaves the machine: the agent keeps the crash-log
// callback, and a reported exception is written to the console and handed to that callback.
using System;

public enum LogSeverity
{
    Log,
    LogDebug,
    LogWarning,
    LogAssert,
    LogError,
    LogException,
}

public static class BuglyAgent
{
    public delegate void CrashLogCallbackDelegate(string log);

    static CrashLogCallbackDelegate s_CrashLogCallback;

    public static void ConfigDebugMode(bool enable)
    {
    }

    public static void InitWithAppId(string appId)
    {
    }

    public static void EnableExceptionHandler()
    {
    }

    public static void SetCrashLogCallback(CrashLogCallbackDelegate callback)
    {
        s_CrashLogCallback = callback;
    }

    public static void SetUserId(string userId)
    {
    }

    public static void ReportException(string name, string message, string stackTrace)
    {
        string log = name + ": " + message + "\n" + stackTrace;
        Console.WriteLine("Bugly report " + log);
        if (s_CrashLogCallback != null)
        {
            s_CrashLogCallback(log);
        }
    }
}
