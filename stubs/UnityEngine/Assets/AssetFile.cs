// Headless stand-in for the Unity engine: reads the plain asset descriptions that AssetBundle and
// Resources load (the format is described at the top of AssetBundle.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// Turns a JSON asset entry into a live object: GameObject trees are built recursively under
    /// one shared inactive holder, TextAssets come from text or base64 bytes, and other Object
    /// types are made by reflection with "fields" written in. FindType caches name lookups, and
    /// NameMatches is the lookup rule bundles use.
    /// </summary>
    internal static class AssetFile
    {
        static readonly JsonSerializerOptions s_Options = new JsonSerializerOptions { IncludeFields = true };
        static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>();
        static GameObject s_Holder;

        /// <summary>Makes the asset an entry describes. Prefabs live under an inactive holder, so they
        /// are out of the player loop; Instantiate copies them out as active objects.</summary>
        internal static Object Build(JsonElement e)
        {
            string type = Str(e, "type") ?? "GameObject";
            string name = Str(e, "name") ?? "";
            if (type == "GameObject")
            {
                if (s_Holder == null) { s_Holder = new GameObject("AssetHolder"); s_Holder.SetActive(false); }
                return BuildGameObject(e, s_Holder.transform);
            }
            if (type == "TextAsset")
            {
                string text = Str(e, "text");
                string b64 = Str(e, "bytes");
                var ta = b64 != null ? new TextAsset(Convert.FromBase64String(b64)) : new TextAsset(text ?? "");
                ta.name = name;
                return ta;
            }
            Type t = FindType(type);
            if (t == null || !typeof(Object).IsAssignableFrom(t)) throw new InvalidDataException("unknown asset type " + type);
            var o = (Object)Activator.CreateInstance(t, true);
            o.name = name;
            SetFields(o, e);
            return o;
        }

        static GameObject BuildGameObject(JsonElement e, Transform parent)
        {
            var go = new GameObject(Str(e, "name") ?? "GameObject");
            go.transform.SetParent(parent, false);
            JsonElement v;
            if (e.TryGetProperty("layer", out v)) go.layer = v.GetInt32();
            if (e.TryGetProperty("tag", out v)) go.tag = v.GetString();
            if (e.TryGetProperty("position", out v)) go.transform.localPosition = v.Deserialize<Vector3>(s_Options);
            if (e.TryGetProperty("scale", out v)) go.transform.localScale = v.Deserialize<Vector3>(s_Options);
            if (e.TryGetProperty("components", out v))
                foreach (var c in v.EnumerateArray())
                {
                    Type t = FindType(Str(c, "type"));
                    if (t == null || !typeof(Component).IsAssignableFrom(t)) throw new InvalidDataException("unknown component " + Str(c, "type"));
                    // A Transform entry edits the object's own transform, and a component already
                    // present is reused, so each type is set up at most once per object.
                    var comp = t == typeof(Transform) ? go.transform : go.GetComponent(t) ?? go.AddComponent(t);
                    SetFields(comp, c);
                }
            if (e.TryGetProperty("children", out v))
                foreach (var ch in v.EnumerateArray()) BuildGameObject(ch, go.transform);
            if (e.TryGetProperty("active", out v) && !v.GetBoolean()) go.SetActive(false);
            return go;
        }

        // "fields": {"name": value} sets public fields or properties of the object.
        static void SetFields(object o, JsonElement e)
        {
            JsonElement fields;
            if (!e.TryGetProperty("fields", out fields)) return;
            foreach (var p in fields.EnumerateObject())
            {
                var f = o.GetType().GetField(p.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) { f.SetValue(o, p.Value.Deserialize(f.FieldType, s_Options)); continue; }
                var pr = o.GetType().GetProperty(p.Name, BindingFlags.Instance | BindingFlags.Public);
                if (pr != null && pr.CanWrite) pr.SetValue(o, p.Value.Deserialize(pr.PropertyType, s_Options));
            }
        }

        internal static string Str(JsonElement e, string key)
        {
            JsonElement v;
            return e.ValueKind == JsonValueKind.Object && e.TryGetProperty(key, out v) && v.ValueKind == JsonValueKind.String ? v.GetString() : null;
        }

        internal static Type FindType(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            lock (s_Types)
            {
                Type t;
                if (s_Types.TryGetValue(name, out t)) return t;
                foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type[] types;
                    try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException ex) { types = ex.Types; }
                    foreach (var x in types)
                        if (x != null && (x.FullName == name || x.Name == name) && typeof(Object).IsAssignableFrom(x)) { t = x; break; }
                    if (t != null) break;
                }
                if (t != null) s_Types[name] = t;
                return t;
            }
        }

        internal static bool NameMatches(string query, string name, string path)
        {
            if (string.IsNullOrEmpty(query)) return false;
            if (name != null && (string.Equals(query, name, StringComparison.OrdinalIgnoreCase)
                || string.Equals(query, Path.GetFileNameWithoutExtension(name), StringComparison.OrdinalIgnoreCase))) return true;
            if (path == null) return false;
            if (string.Equals(query, path, StringComparison.OrdinalIgnoreCase)) return true;
            string file = Path.GetFileName(path);
            return string.Equals(query, file, StringComparison.OrdinalIgnoreCase)
                || string.Equals(query, Path.GetFileNameWithoutExtension(path), StringComparison.OrdinalIgnoreCase);
        }
    }
}
