// Headless stand-in for the Unity engine: AssetBundle, read from a plain file on disk.
//
// File format (the plainest that works): a bundle file is a JSON object
//   { "assets":   [ ASSET, ... ],
//     "scenes":   [ "Assets/.../name.unity", ... ],
//     "manifest": { "bundleA": ["bundleB", ...], "bundleB": [] } }
// "manifest" (optional) makes the bundle hold an AssetBundleManifest asset named "AssetBundleManifest"
// that lists every bundle with its direct dependencies.
// ASSET is one of:
//   { "name": "x", "path": "Assets/RawAsset/Prefab/x.prefab", "type": "GameObject", "active": true,
//     "layer": 0, "tag": "Untagged", "position": {"x":0,"y":0,"z":0}, "scale": {"x":1,"y":1,"z":1},
//     "components": [ { "type": "TypeName", "fields": { "field": value } } ], "children": [ ASSET... ] }
//   { "name": "t", "type": "TextAsset", "text": "..." }  or  "bytes": "<base64>"
//   { "name": "m", "type": "AnyUnityObjectTypeName", "fields": { ... } }
// Asset names match case-insensitively on "name" (with or without its extension), on "path", and on the path's file name with or
// without its extension. Loaded assets are made once and kept until Unload(true) destroys them.
// A missing or unreadable file gives null, as Unity does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        class Entry { public string name; public string path; public JsonElement desc; public Object loaded; }

        readonly List<Entry> m_Entries = new List<Entry>();
        string[] m_Scenes = new string[0];

        public static AssetBundle LoadFromFile(string path)
        {
            try
            {
                if (string.IsNullOrEmpty(path) || !File.Exists(path)) { Debug.LogError("Unable to open archive file: " + path); return null; }
                return Parse(File.ReadAllText(path), Path.GetFileName(path));
            }
            catch (Exception e)
            {
                Debug.LogError("Failed to read data for the AssetBundle '" + path + "': " + e.Message);
                return null;
            }
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path)
        {
            return new AssetBundleCreateRequest(() => LoadFromFile(path));
        }

        static AssetBundle Parse(string json, string name)
        {
            var root = JsonDocument.Parse(json).RootElement;
            var ab = new AssetBundle();
            ab.name = name;
            JsonElement v;
            if (root.TryGetProperty("assets", out v))
                foreach (var a in v.EnumerateArray())
                    ab.m_Entries.Add(new Entry { name = AssetFile.Str(a, "name"), path = AssetFile.Str(a, "path"), desc = a.Clone() });
            if (root.TryGetProperty("scenes", out v))
            {
                var l = new List<string>();
                foreach (var s in v.EnumerateArray()) l.Add(s.GetString());
                ab.m_Scenes = l.ToArray();
            }
            if (root.TryGetProperty("manifest", out v))
            {
                var m = new AssetBundleManifest();
                m.name = "AssetBundleManifest";
                foreach (var p in v.EnumerateObject())
                {
                    var deps = new List<string>();
                    foreach (var d in p.Value.EnumerateArray()) deps.Add(d.GetString());
                    m.m_Deps[p.Name] = deps.ToArray();
                }
                ab.m_Entries.Add(new Entry { name = "AssetBundleManifest", loaded = m });
            }
            return ab;
        }

        Entry Find(string name, Type type)
        {
            foreach (var e in m_Entries)
            {
                if (!AssetFile.NameMatches(name, e.name, e.path)) continue;
                if (type == null || type == typeof(Object)) return e;
                var o = Get(e);
                if (type.IsInstanceOfType(o)) return e;
            }
            return null;
        }

        Object Get(Entry e)
        {
            if (e.loaded == null) e.loaded = AssetFile.Build(e.desc);
            return e.loaded;
        }

        public bool isStreamedSceneAssetBundle { get { return m_Scenes.Length > 0; } }
        public bool Contains(string name) { return Find(name, null) != null; }
        public string[] GetAllScenePaths() { return (string[])m_Scenes.Clone(); }
        public string[] GetAllAssetNames()
        {
            var l = new List<string>();
            foreach (var e in m_Entries) l.Add((e.path ?? e.name).ToLowerInvariant());
            return l.ToArray();
        }

        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
        public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }
        public Object LoadAsset(string name, Type type)
        {
            var e = Find(name, type);
            return e == null ? null : Get(e);
        }

        public AssetBundleRequest LoadAssetAsync(string name) { return LoadAssetAsync(name, typeof(Object)); }
        public AssetBundleRequest LoadAssetAsync<T>(string name) { return LoadAssetAsync(name, typeof(T)); }
        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            return new AssetBundleRequest(() => LoadAsset(name, type));
        }

        public Object[] LoadAllAssets()
        {
            var l = new List<Object>();
            foreach (var e in m_Entries) l.Add(Get(e));
            return l.ToArray();
        }

        /// <summary>Unload(true) also destroys the assets loaded from the bundle.</summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
                foreach (var e in m_Entries)
                    if (e.loaded != null) { DestroyImmediate(e.loaded); e.loaded = null; }
            m_Entries.Clear();
            DestroyImmediate(this);
        }
    }
}
