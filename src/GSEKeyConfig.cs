/*
 * Holds string settings read from a file of "key,value" lines into KeyValueConst, with integer
 * getters and setters used by other code such as FileCacheMgr. LoadConfig and SaveConfig resolve
 * the file through different path helpers.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

public class GSEKeyConfig
{
    public static bool isDirty = false;
	public static string _infoExportPath = string.Empty;
	public static Dictionary<string, string> KeyValueConst = new Dictionary<string, string> ();
    public static void Init()
    {
        LoadConfig();
    }

    public static void LoadConfig()
    {
        _infoExportPath = GSEFileUtil.GetFileAbsPath("/Configs/KeyConfig.cfg");
        try
        {
            if ( !File.Exists(_infoExportPath) )
            {
                return;
            }

            // Lines with fewer than two fields are skipped, anything after the second comma is
            // ignored, and a repeated key keeps its last value; existing entries are not cleared
            // first.
            string[] contents = File.ReadAllLines(_infoExportPath);
            for (int i = 0; i < contents.Length; i++)
            {
                string[] entries = contents[i].Split(',');
                if (entries.Length < 2)
                {
                    continue;
                }
                KeyValueConst[entries[0]] = entries[1];
            }
        }
        catch (Exception e)
        {
            GSELogBase.LogErr("KeyConfig的配置格式有问题:" + e.ToString());
        }
    }

    public static void SaveConfig()
    {
        _infoExportPath = GSEFileUtil.GetPatchPath() + "/Configs/KeyConfig.cfg";
        try
        {
            StringBuilder toSave = new StringBuilder();
            foreach (KeyValuePair<string, string> p in KeyValueConst)
            {
                toSave.Append(p.Key + "," + p.Value + "\n");
            }
            using (FileStream fs = new FileStream(_infoExportPath, FileMode.Create, FileAccess.Write))
            {
                byte[] toSaveByte = System.Text.Encoding.UTF8.GetBytes(toSave.ToString());
                fs.Write(toSaveByte, 0, toSaveByte.Length);
                fs.Close();
            }
        }
        catch (Exception e)
        {
            GSELogBase.LogErr("KeyConfig的配置格式有问题:" + e.ToString());
        }
    }

    public static int GetInt(string key,  int defaultValue)
    {
        if (KeyValueConst.ContainsKey(key))
        {
            // A value that is not a valid integer throws here, and the exception reaches the
            // caller.
            return Convert.ToInt32(KeyValueConst[key]);
        }
        return defaultValue;
    }

    public static void SetInt(string key, int value)
    {
        KeyValueConst[key] = value.ToString();
        // Only marks the change; writing to disk needs SaveConfig.
        isDirty = true;
    }
}
