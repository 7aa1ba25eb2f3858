// Headless stand-in for the Unity engine: Renderer and its mesh kinds. Nothing is drawn; they keep their materials
// (with Unity's rule: reading .material/.materials gives this renderer its own copies), property block and settings.
using UnityEngine.Rendering;

namespace UnityEngine
{
    public class Renderer : Component
    {
        Material[] m_Materials = new Material[0];
        bool[] m_Instanced = new bool[0];  // which slots hold this renderer's own copy (a copy made by Instantiate owns none)
        int m_Owner;
        MaterialPropertyBlock m_Block;
        bool m_Enabled = true;

        public bool enabled { get { return m_Enabled; } set { m_Enabled = value; } }
        /// <summary>
        /// Here this is only enabled and active; in Unity it means some camera is actually
        /// rendering this renderer.
        /// </summary>
        public bool isVisible { get { return m_Enabled && gameObject.activeInHierarchy; } }
        public int sortingLayerID { get; set; }
        public string sortingLayerName { get { return SortingLayer.IDToName(sortingLayerID); } set { sortingLayerID = SortingLayer.NameToID(value); } }
        public int sortingOrder { get; set; }
        public ShadowCastingMode shadowCastingMode { get; set; } = ShadowCastingMode.On;
        public bool receiveShadows { get; set; } = true;
        public int lightmapIndex { get; set; } = -1;
        public Vector4 lightmapScaleOffset { get; set; } = new Vector4(1, 1, 0, 0);
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

        public Material sharedMaterial { get { return m_Materials.Length > 0 ? m_Materials[0] : null; } set { sharedMaterials = new[] { value }; } }
        public Material[] sharedMaterials
        {
            get { return (Material[])m_Materials.Clone(); }
            set { m_Materials = value != null ? (Material[])value.Clone() : new Material[0]; m_Instanced = new bool[m_Materials.Length]; m_Owner = GetInstanceID(); }
        }
        public Material material
        {
            get { return m_Materials.Length > 0 ? Instance(0) : null; }
            set { sharedMaterial = value; if (m_Instanced.Length > 0) m_Instanced[0] = true; }
        }
        public Material[] materials
        {
            get { for (int i = 0; i < m_Materials.Length; i++) Instance(i); return (Material[])m_Materials.Clone(); }
            set { sharedMaterials = value; for (int i = 0; i < m_Instanced.Length; i++) m_Instanced[i] = true; }
        }
        Material Instance(int i)
        {
            if (m_Owner != GetInstanceID()) { m_Instanced = new bool[m_Materials.Length]; m_Owner = GetInstanceID(); }
            if (!m_Instanced[i] && m_Materials[i] != null)
            {
                var src = m_Materials[i];
                m_Materials[i] = new Material(src) { name = src.name + " (Instance)" };
            }
            m_Instanced[i] = true;
            return m_Materials[i];
        }

        public void SetPropertyBlock(MaterialPropertyBlock properties)
        {
            if (properties == null) { m_Block = null; return; }
            m_Block = new MaterialPropertyBlock();
            m_Block.m_Props.CopyFrom(properties.m_Props);
        }
        public void GetPropertyBlock(MaterialPropertyBlock dest)
        {
            dest.Clear();
            if (m_Block != null) dest.m_Props.CopyFrom(m_Block.m_Props);
        }
    }

    public class MeshRenderer : Renderer
    {
        public override Bounds bounds
        {
            get
            {
                var mf = GetComponent<MeshFilter>();
                return mf != null && mf.sharedMesh != null ? WorldBounds(mf.sharedMesh.bounds, transform) : base.bounds;
            }
        }
        internal static Bounds WorldBounds(Bounds local, Transform t)
        {
            var m = t.localToWorldMatrix;
            var e = local.extents;
            var corners = new Vector3[8];
            for (int i = 0; i < 8; i++)
                corners[i] = m.MultiplyPoint3x4(local.center + new Vector3((i & 1) == 0 ? -e.x : e.x, (i & 2) == 0 ? -e.y : e.y, (i & 4) == 0 ? -e.z : e.z));
            return Mesh.Enclose(corners);
        }
    }

    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
        public Transform[] bones { get; set; } = new Transform[0];
        /// <summary>
        /// Bounds come from the mesh's own box under this renderer's transform, and bones are
        /// ignored; Unity's skinned bounds follow localBounds and the root bone.
        /// </summary>
        public override Bounds bounds { get { return sharedMesh != null ? MeshRenderer.WorldBounds(sharedMesh.bounds, transform) : base.bounds; } }
    }
}
