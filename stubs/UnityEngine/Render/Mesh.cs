// Headless stand-in for the Unity engine: Mesh (keeps its vertex data and computes its bounds) and MeshFilter.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Mesh : Object
    {
        Vector3[] m_Vertices = new Vector3[0];
        int[] m_Triangles = new int[0];

        public Vector3[] vertices { get { return (Vector3[])m_Vertices.Clone(); } set { m_Vertices = (Vector3[])(value ?? new Vector3[0]).Clone(); RecalculateBounds(); } }
        public int vertexCount { get { return m_Vertices.Length; } }
        public int[] triangles { get { return (int[])m_Triangles.Clone(); } set { m_Triangles = (int[])(value ?? new int[0]).Clone(); RecalculateBounds(); } }
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Color[] colors { get; set; } = new Color[0];
        public Vector3[] normals { get; set; } = new Vector3[0];
        public Vector4[] tangents { get; set; } = new Vector4[0];
        public Bounds bounds { get; set; }
        /// <summary>
        /// Always true here, while Unity gives false for a mesh imported without Read/Write
        /// enabled.
        /// </summary>
        public bool isReadable { get { return true; } }

        // One sub-mesh: index 0.
        public void SetTriangles(List<int> triangles, int submesh) { this.triangles = triangles.ToArray(); }
        public uint GetIndexCount(int submesh) { return (uint)m_Triangles.Length; }
        public uint GetIndexStart(int submesh) { return 0; }
        public uint GetBaseVertex(int submesh) { return 0; }
        public void SetVertices(List<Vector3> inVertices) { vertices = inVertices.ToArray(); }
        /// <summary>
        /// Only channel 0 is kept in this stub; Unity stores UVs for channels 0 to 7, so other
        /// channels are silently dropped here.
        /// </summary>
        public void SetUVs(int channel, List<Vector2> uvs) { if (channel == 0) uv = uvs.ToArray(); }
        public void SetTangents(List<Vector4> inTangents) { tangents = inTangents.ToArray(); }

        public void Clear() { Clear(true); }
        public void Clear(bool keepVertexLayout)
        {
            m_Vertices = new Vector3[0]; m_Triangles = new int[0];
            uv = new Vector2[0]; colors = new Color[0]; normals = new Vector3[0]; tangents = new Vector4[0];
            bounds = new Bounds();
        }
        public void RecalculateBounds() { bounds = Enclose(m_Vertices); }
        /// <summary>The smallest box holding the points.</summary>
        internal static Bounds Enclose(IList<Vector3> points)
        {
            if (points.Count == 0) return new Bounds();
            Vector3 min = points[0], max = points[0];
            foreach (var v in points)
            {
                min = new Vector3(Mathf.Min(min.x, v.x), Mathf.Min(min.y, v.y), Mathf.Min(min.z, v.z));
                max = new Vector3(Mathf.Max(max.x, v.x), Mathf.Max(max.y, v.y), Mathf.Max(max.z, v.z));
            }
            return new Bounds((min + max) * 0.5f, max - min);
        }
        public void MarkDynamic() { }

        protected internal override Object CloneAsset()
        {
            return new Mesh { m_Vertices = m_Vertices, m_Triangles = m_Triangles, uv = (Vector2[])uv.Clone(), colors = (Color[])colors.Clone(), normals = (Vector3[])normals.Clone(), tangents = (Vector4[])tangents.Clone(), bounds = bounds };
        }
    }

    public sealed class MeshFilter : Component
    {
        Mesh m_Mesh;
        int m_InstancedBy;  // the id of the filter that owns m_Mesh as its own copy (a copy made by Instantiate owns none)
        public Mesh sharedMesh { get { return m_Mesh; } set { m_Mesh = value; m_InstancedBy = 0; } }
        /// <summary>As in Unity, reading mesh gives this filter its own copy of a shared mesh.</summary>
        public Mesh mesh
        {
            get
            {
                if (m_Mesh == null) m_Mesh = new Mesh();
                else if (m_InstancedBy != GetInstanceID()) { var src = m_Mesh; m_Mesh = (Mesh)src.CloneAsset(); m_Mesh.name = src.name + " Instance"; }
                m_InstancedBy = GetInstanceID();
                return m_Mesh;
            }
            set { m_Mesh = value; m_InstancedBy = GetInstanceID(); }
        }
    }
}
