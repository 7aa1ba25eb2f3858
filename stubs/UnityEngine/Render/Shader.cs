// Headless stand-in for the Unity engine: Shader, a named handle with global properties and keywords kept by name.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Shader : Object
    {
        static readonly Dictionary<string, int> s_Ids = new Dictionary<string, int>();
        static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();
        internal static readonly MaterialProperties s_Globals = new MaterialProperties();
        static readonly HashSet<string> s_Keywords = new HashSet<string>();

        public int renderQueue { get; set; } = 2000;
        public static int globalMaximumLOD { get; set; } = -1;

        public static Shader Find(string name)
        {
            lock (s_Shaders)
            {
                // Any name gets a shader, made and cached on first request; Unity's Find returns
                // null for a shader that does not exist.
                if (!s_Shaders.TryGetValue(name, out var s)) s_Shaders[name] = s = new Shader { name = name };
                return s;
            }
        }
        public static int PropertyToID(string name)
        {
            lock (s_Ids)
            {
                if (!s_Ids.TryGetValue(name, out var id)) s_Ids[name] = id = s_Ids.Count + 1;
                return id;
            }
        }

        public static void WarmupAllShaders() { }
        public static void EnableKeyword(string keyword) { s_Keywords.Add(keyword); }
        public static void DisableKeyword(string keyword) { s_Keywords.Remove(keyword); }
        public static bool IsKeywordEnabled(string keyword) { return s_Keywords.Contains(keyword); }
        public static void SetGlobalFloat(string name, float value) { s_Globals.Set(name, value); }
        public static void SetGlobalFloat(int id, float value) { s_Globals.Set(id, value); }
        public static void SetGlobalColor(string name, Color value) { s_Globals.Set(name, value); }
        public static void SetGlobalColor(int id, Color value) { s_Globals.Set(id, value); }
        public static void SetGlobalVector(string name, Vector4 value) { s_Globals.Set(name, value); }
        public static void SetGlobalVector(int id, Vector4 value) { s_Globals.Set(id, value); }
        public static void SetGlobalMatrix(string name, Matrix4x4 value) { s_Globals.Set(name, value); }
        public static void SetGlobalMatrix(int id, Matrix4x4 value) { s_Globals.Set(id, value); }
        public static void SetGlobalTexture(string name, Texture value) { s_Globals.Set(name, value); }
        public static void SetGlobalTexture(int id, Texture value) { s_Globals.Set(id, value); }
        public static float GetGlobalFloat(string name) { return s_Globals.Get<float>(name); }
        public static Vector4 GetGlobalVector(string name) { return s_Globals.Get<Vector4>(name); }
        public static Color GetGlobalColor(string name) { return s_Globals.Get<Color>(name); }
        public static Texture GetGlobalTexture(string name) { return s_Globals.Get<Texture>(name); }
    }

    /// <summary>Stand-in helper (not a Unity API): property values kept by Shader.PropertyToID id.</summary>
    internal sealed class MaterialProperties
    {
        readonly Dictionary<int, object> m_Values = new Dictionary<int, object>();
        public void Set(string name, object v) { Set(Shader.PropertyToID(name), v); }
        public void Set(int id, object v) { lock (m_Values) m_Values[id] = v; }
        public bool Has(string name) { return Has(Shader.PropertyToID(name)); }
        public bool Has(int id) { lock (m_Values) return m_Values.ContainsKey(id); }
        public T Get<T>(string name) { return Get<T>(Shader.PropertyToID(name)); }
        public T Get<T>(int id)
        {
            lock (m_Values)
            {
                if (!m_Values.TryGetValue(id, out var v)) return default(T);
                if (v is T t) return t;
                if (typeof(T) == typeof(Vector4) && v is Color c) return (T)(object)(Vector4)c;
                if (typeof(T) == typeof(Color) && v is Vector4 w) return (T)(object)(Color)w;
                if (typeof(T) == typeof(int) && v is float f) return (T)(object)(int)f;
                return default(T);
            }
        }
        public void Clear() { lock (m_Values) m_Values.Clear(); }
        public bool IsEmpty { get { lock (m_Values) return m_Values.Count == 0; } }
        public void CopyFrom(MaterialProperties o) { lock (o.m_Values) foreach (var kv in o.m_Values) Set(kv.Key, kv.Value); }
        public MaterialProperties Clone() { var p = new MaterialProperties(); p.CopyFrom(this); return p; }
    }
}
