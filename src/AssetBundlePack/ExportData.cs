/*
 * Base class for data saved to and loaded from JSON files with Unity's JsonUtility, which writes
 * the serializable fields of the runtime subclass.
 */
using System;
using System.IO;
using UnityEngine;

namespace AssetBundlePack
{
    public class ExportData 
    {
        public void ExportToFile(string filePath)
        {
            if (!File.Exists(filePath))
            {
                // Creating the file and closing it at once leaves an empty file, because
                // FileMode.Truncate below throws if the file is missing.
                using (File.Create(filePath)){}
            }
            using (FileStream fs = File.Open(filePath, FileMode.Truncate))
            {
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    string str = JsonUtility.ToJson(this, true);
                    sw.Write(str);
                    sw.Flush();
                }
            }
        }

        public static T ImportFromFileOrCreate<T>(string filePath) where T : new()
        {
            T ret = ImportFromFile<T>(filePath);
            // Only a reference type can come back null, so a missing, unreadable or malformed file
            // yields a fresh T with its field defaults.
            if (ret == null) { ret = new T(); }
            return ret;
        }

        public static T ImportFromFile<T>(string filePath)
        {
            T data = default(T);
            try
            {
                using (FileStream fs = File.Open(filePath, FileMode.Open, FileAccess.Read))
                {
                    using (StreamReader sw = new StreamReader(fs))
                    {
                        string str = sw.ReadToEnd();
                        data = JsonUtility.FromJson<T>(str);
                    }
                }
            }
            catch (System.Exception e)
            {
                GSELogBase.LogErr("Read data fail.\n" + e);
            }
            return data;
        }

        public T Clone<T>()
        {
            // A JSON round trip, so NonSerialized fields take their initializer values in the
            // copy, and T may be a different type whose fields match by name.
            string str = JsonUtility.ToJson(this);
            return JsonUtility.FromJson<T>(str);
        }
    }
}
