// Headless stand-in for the Unity engine: Resources, read from a folder on disk (Resources.rootPath,
// by default <Application.dataPath>/Resources). Resources.Load("a/b") reads the first file a/b.* there:
// a ".prefab" or ".asset" file holds one asset description in the format of AssetBundle.cs; any other
// file is a TextAsset with the file's contents.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Resources
    {
        static string s_Root;
        static readonly Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Stand-in setting: the folder that stands for the player's Resources.</summary>
        public static string rootPath
        {
            get { return s_Root ?? Path.Combine(Application.dataPath, "Resources"); }
            set { s_Root = value; s_Loaded.Clear(); }
        }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path, Type systemTypeInstance)
        {
            Object o;
            if (!s_Loaded.TryGetValue(path, out o) || o == null)
            {
                o = null;
                string dir = Path.GetDirectoryName(Path.Combine(rootPath, path));
                string file = Path.GetFileName(path);
                if (Directory.Exists(dir))
                    foreach (var f in Directory.GetFiles(dir, file + ".*"))
                    {
                        if (Path.GetFileNameWithoutExtension(f) != file) continue;
                        string ext = Path.GetExtension(f);
                        o = ext == ".prefab" || ext == ".asset"
                            ? AssetFile.Build(JsonDocument.Parse(File.ReadAllText(f)).RootElement)
                            : new TextAsset(File.ReadAllBytes(f));
                        o.name = file;
                        break;
                    }
                if (o == null) return null;
                s_Loaded[path] = o;
            }
            return systemTypeInstance.IsInstanceOfType(o) ? o : null;
        }

        public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(Object)); }
        public static ResourceRequest LoadAsync<T>(string path) where T : Object { return LoadAsync(path, typeof(T)); }
        public static ResourceRequest LoadAsync(string path, Type type) { return new ResourceRequest(() => Load(path, type)); }

        public static void UnloadAsset(Object assetToUnload)
        {
            foreach (var kv in s_Loaded)
                if (ReferenceEquals(kv.Value, assetToUnload)) { s_Loaded.Remove(kv.Key); break; }
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            // Unity frees assets that nothing references. Here the operation does no work and just
            // finishes at the next frame end, and every asset cached by Load stays cached.
            var op = new AssetLoadOperation(() => null);
            return op;
        }

        /// <summary>
        /// Unity also returns inactive objects and loaded assets here. This stub forwards to the
        /// same search that Object.FindObjectsOfType runs.
        /// </summary>
        public static Object[] FindObjectsOfTypeAll(Type type) { return Object.FindObjectsOfType(type); }
        public static T[] FindObjectsOfTypeAll<T>() where T : Object { return Object.FindObjectsOfType<T>(); }
    }
}
