/*
 * A string-keyed bag of boxed values. The typed getters return the given default when a key is
 * missing and otherwise convert or cast the stored object.
 */
using System.Collections.Generic;
using System;


/// <summary>
/// 外部观察者使用的数据传递单元
/// </summary>
public class BGCUMessageArgs
{
    public Dictionary<string, object> args;

    public BGCUMessageArgs()
    {
        args = new Dictionary<string, object>();
    }

    public void Clear()
    {
        args.Clear();
    }

    /// <summary>
    /// A shallow copy: the new dictionary holds the same object references.
    /// </summary>
    public BGCUMessageArgs Clone()
    {
        BGCUMessageArgs messageArgs = new BGCUMessageArgs();
        foreach (string key in args.Keys)
        {
            messageArgs.AddArg(key, args[key]);
        }

        return messageArgs;
    }

    public void AddArg(string key, object value)
    {
        // Dictionary.Add throws on a duplicate key, so a name can be added only once.
        args.Add(key, value);
    }

    public int TryGetInt(string argName, int defValue = 0)
    {
        object arg;
        if (!args.TryGetValue(argName, out arg))
        {
            return defValue;
        }

        // Convert.ToInt32 rounds a stored double to the nearest even integer, so 2.5 gives 2; a
        // stored null gives 0.
        return Convert.ToInt32(arg);
    }

    public float TryGetFloat(string argName, float defValue = 0f)
    {
        object arg;
        if (!args.TryGetValue(argName, out arg))
        {
            return defValue;
        }

        return Convert.ToSingle(arg);
    }

    public bool TryGetBool(string argName, bool defValue = false)
    {
        object arg;
        if (!args.TryGetValue(argName, out arg))
        {
            return defValue;
        }

        return Convert.ToBoolean(arg);
    }

    public string TryGetString(string argName, string defValue = "")
    {
        object arg;
        if (!args.TryGetValue(argName, out arg))
        {
            return defValue;
        }

        return Convert.ToString( arg );
    }

    public T TryGetObject<T>(string argName, T defValue = default(T))
    {
        object arg;
        if (!args.TryGetValue(argName, out arg))
        {
            return defValue;
        }

        // Unboxing needs the exact type, so a boxed int read as long throws InvalidCastException.
        return ( T )arg;
    }
}
