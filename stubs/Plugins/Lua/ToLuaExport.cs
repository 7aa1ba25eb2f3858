/*
 * Stand-in for the Lua framework's binding exporter: the two name helpers that DelegateType calls.
 */
using System;

public static class ToLuaExport
{
    public static string GetTypeStr(Type t)
    {
        if (t.IsGenericType)
        {
            return GetGenericLibName(t);
        }
        return t.FullName.Replace('+', '.');
    }

    public static string GetGenericLibName(Type t)
    {
        string name = t.FullName;
        int tick = name.IndexOf('`');
        name = tick < 0 ? name : name.Substring(0, tick);
        foreach (Type arg in t.GetGenericArguments())
        {
            name += "_" + arg.Name;
        }
        return name.Replace('.', '_').Replace('+', '_');
    }
}
