/*
 * Stand-in for the Lua framework's Debugger log helper, over the engine's Debug log.
 */
public static class Debugger
{
    public static void Log(string str, params object[] args)
    {
        UnityEngine.Debug.Log(args.Length > 0 ? string.Format(str, args) : str);
    }

    public static void LogWarning(string str, params object[] args)
    {
        UnityEngine.Debug.LogWarning(args.Length > 0 ? string.Format(str, args) : str);
    }

    public static void LogError(string str, params object[] args)
    {
        UnityEngine.Debug.LogError(args.Length > 0 ? string.Format(str, args) : str);
    }
}
