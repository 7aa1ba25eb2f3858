/*
 * Keeps named configuration values as objects in a dictionary, filled one at a time or from the
 * entries of a Lua table, and read back as doubles with a default for missing names; OnGameRestart
 * empties it.
 */
using LuaInterface;
using System;
using System.Collections.Generic;

public class BGConfigManager
{
    private Dictionary<string, object> configs = new Dictionary<string, object>();

    public bool isOutCameraOpt = true;

    public BGConfigManager()
    {
    }

    public double TryGetDouble(string argName, double defValue = 0.0)
    {
        object value = null;
        if (!this.configs.TryGetValue(argName, out value))
        {
            return defValue;
        }
        return Convert.ToDouble(value);
    }

    public void AddConfig(string name, object value)
    {
        object oldValue = 0;
        if (this.configs.TryGetValue(name, out oldValue))
        {
            this.configs[name] = value;
        }
        else
        {
            this.configs.Add(name, value);
        }
    }

    public void AddDoubleConfigByLuaTable(LuaTable luaTable)
    {
        foreach (object obj in luaTable.Keys)
        {
            // Each Lua key must be a string; any other key type makes this cast throw.
            string name = (string)obj;
            this.AddConfig(name, luaTable[name]);
        }
    }

    public void SetGlobalConfig(string key, int name)
    {
    }

    public void Release()
    {
        this.configs.Clear();
    }

    public void OnGameRestart()
    {
        this.Release();
    }
}
