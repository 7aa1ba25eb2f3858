// Headless stand-in for the Unity engine: Material, which keeps its shader, properties, keywords and tags as set.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        Shader m_Shader;
        int m_RenderQueue = -1;
        internal MaterialProperties m_Props = new MaterialProperties();
        List<string> m_Keywords = new List<string>();
        Dictionary<string, string> m_Tags = new Dictionary<string, string>();
        Dictionary<int, ComputeBuffer> m_Buffers = new Dictionary<int, ComputeBuffer>();

        Material() { } // a material asset read from a bundle or Resources
        public Material(Shader shader) { m_Shader = shader; name = shader != null ? shader.name : ""; }
        public Material(Material source) { m_Shader = source.m_Shader; name = source.name; CopyPropertiesFromMaterial(source); }

        public Shader shader { get { return m_Shader; } set { m_Shader = value; } }
        public int renderQueue { get { return m_RenderQueue >= 0 ? m_RenderQueue : (m_Shader != null ? m_Shader.renderQueue : 2000); } set { m_RenderQueue = value; } }
        public bool enableInstancing { get; set; }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }

        public bool HasProperty(string name) { return m_Props.Has(name); }
        public bool HasProperty(int id) { return m_Props.Has(id); }
        public void SetColor(string name, Color value) { m_Props.Set(name, value); }
        public void SetColor(int id, Color value) { m_Props.Set(id, value); }
        public Color GetColor(string name) { return m_Props.Get<Color>(name); }
        public Color GetColor(int id) { return m_Props.Get<Color>(id); }
        public void SetFloat(string name, float value) { m_Props.Set(name, value); }
        public void SetFloat(int id, float value) { m_Props.Set(id, value); }
        public float GetFloat(string name) { return m_Props.Get<float>(name); }
        public float GetFloat(int id) { return m_Props.Get<float>(id); }
        public void SetInt(string name, int value) { m_Props.Set(name, (float)value); }
        public void SetInt(int id, int value) { m_Props.Set(id, (float)value); }
        public int GetInt(string name) { return (int)m_Props.Get<float>(name); }
        public int GetInt(int id) { return (int)m_Props.Get<float>(id); }
        public void SetVector(string name, Vector4 value) { m_Props.Set(name, value); }
        public void SetVector(int id, Vector4 value) { m_Props.Set(id, value); }
        public Vector4 GetVector(string name) { return m_Props.Get<Vector4>(name); }
        public Vector4 GetVector(int id) { return m_Props.Get<Vector4>(id); }
        public void SetTexture(string name, Texture value) { m_Props.Set(name, value); }
        public void SetTexture(int id, Texture value) { m_Props.Set(id, value); }
        public Texture GetTexture(string name) { return m_Props.Get<Texture>(name); }
        public Texture GetTexture(int id) { return m_Props.Get<Texture>(id); }
        /// <summary>
        /// Offset and scale go under their own keys here, so GetVector of the texture's _ST name
        /// does not see them; in Unity both live in that one vector, scale in x and y, offset in z
        /// and w.
        /// </summary>
        public void SetTextureOffset(string name, Vector2 value) { m_Props.Set(name + "_ST.offset", value); }
        public void SetTextureScale(string name, Vector2 value) { m_Props.Set(name + "_ST.scale", value); }
        public void SetBuffer(string name, ComputeBuffer value) { m_Buffers[Shader.PropertyToID(name)] = value; }
        public void SetBuffer(int id, ComputeBuffer value) { m_Buffers[id] = value; }

        public void EnableKeyword(string keyword) { if (!m_Keywords.Contains(keyword)) m_Keywords.Add(keyword); }
        public void DisableKeyword(string keyword) { m_Keywords.Remove(keyword); }
        public bool IsKeywordEnabled(string keyword) { return m_Keywords.Contains(keyword); }
        public void SetOverrideTag(string tag, string value) { m_Tags[tag] = value; }
        public string GetTag(string tag, bool searchFallbacks) { return GetTag(tag, searchFallbacks, ""); }
        /// <summary>
        /// Only tags set through SetOverrideTag are found here: searchFallbacks is ignored and the
        /// shader's own tags are never read, while Unity looks in the shader's tags before
        /// returning the default.
        /// </summary>
        public string GetTag(string tag, bool searchFallbacks, string defaultValue) { return m_Tags.TryGetValue(tag, out var v) ? v : defaultValue; }

        public void CopyPropertiesFromMaterial(Material mat)
        {
            m_Props = mat.m_Props.Clone();
            m_Keywords = new List<string>(mat.m_Keywords);
            m_Tags = new Dictionary<string, string>(mat.m_Tags);
            m_Buffers = new Dictionary<int, ComputeBuffer>(mat.m_Buffers);
            m_RenderQueue = mat.m_RenderQueue;
            enableInstancing = mat.enableInstancing;
        }
        protected internal override Object CloneAsset() { var m = new Material(this); return m; }
    }

    public sealed class MaterialPropertyBlock
    {
        internal readonly MaterialProperties m_Props = new MaterialProperties();
        public void Clear() { m_Props.Clear(); }
        public void SetFloat(string name, float value) { m_Props.Set(name, value); }
        public void SetFloat(int id, float value) { m_Props.Set(id, value); }
        public float GetFloat(string name) { return m_Props.Get<float>(name); }
        public float GetFloat(int id) { return m_Props.Get<float>(id); }
        public void SetColor(string name, Color value) { m_Props.Set(name, value); }
        public void SetColor(int id, Color value) { m_Props.Set(id, value); }
        public Color GetColor(string name) { return m_Props.Get<Color>(name); }
        public Color GetColor(int id) { return m_Props.Get<Color>(id); }
        public void SetVector(string name, Vector4 value) { m_Props.Set(name, value); }
        public void SetVector(int id, Vector4 value) { m_Props.Set(id, value); }
        public Vector4 GetVector(string name) { return m_Props.Get<Vector4>(name); }
        public Vector4 GetVector(int id) { return m_Props.Get<Vector4>(id); }
        public void SetVectorArray(string name, Vector4[] values) { m_Props.Set(name, (Vector4[])values.Clone()); }
        public void SetVectorArray(int id, Vector4[] values) { m_Props.Set(id, (Vector4[])values.Clone()); }
        public void SetVectorArray(int id, List<Vector4> values) { m_Props.Set(id, values.ToArray()); }
        public void SetTexture(string name, Texture value) { m_Props.Set(name, value); }
        public void SetTexture(int id, Texture value) { m_Props.Set(id, value); }
        public Texture GetTexture(string name) { return m_Props.Get<Texture>(name); }
        public Texture GetTexture(int id) { return m_Props.Get<Texture>(id); }
    }
}
