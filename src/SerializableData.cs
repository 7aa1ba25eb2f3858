/*
 * Base for objects saved as JSON through Unity's JsonUtility. ExportToFile writes this object's
 * serialized fields as pretty-printed JSON. ImportFromFile logs any read or parse exception and
 * returns default(T). ImportFromFileOrCreate replaces a null result with new T(). Clone
 * round-trips through JSON to produce a separate object.
 */
using System.IO;
using UnityEngine;

public class SerializableData
{
    public void ExportToFile(string filePath)
    {
        if (!Directory.Exists(filePath))
        {
            using (File.Create(filePath))
            {
                ;
            }
        }
        // FileMode.Truncate throws if the file does not exist, which is why a create step comes
        // before it.
        using (FileStream file = File.Open(filePath, FileMode.Truncate))
        {
            using (StreamWriter sw = new StreamWriter(file))
            {
                string jsonData = JsonUtility.ToJson(this, true);
                sw.Write(jsonData);
            }
        }
    }

    public static T ImportFromFileOrCreate<T>(string filePath)
        where T : new()
    {
        T ret = ImportFromFile<T>(filePath);
        // For a value-type T the result is never null, so a default value comes back instead of a
        // new instance.
        if (ret == null)
        {
            ret = new T();
        }
        return ret;
    }

    public static T ImportFromFile<T>(string filePath)
    {
        if (string.IsNullOrEmpty(filePath))
        {
            // A null or empty path returns default(T) without touching the file system or logging.
            return default(T);
        }
        T data = default(T);
        try
        {
            using (FileStream file = File.Open(filePath, FileMode.Open, FileAccess.Read))
            {
                using (StreamReader sw = new StreamReader(file))
                {
                    string beginData = sw.ReadToEnd();
                    data = JsonUtility.FromJson <T>(beginData);
                }
            }
        }
        catch(System.Exception e)
        {
            GSELogBase.LogErr("Read data fail.\n" + e);
        }
        return data;
    }

    public T Clone<T>()
    {
        string jsonData = JsonUtility.ToJson(this);
        return JsonUtility.FromJson<T>(jsonData);
    }
}
