// Headless stand-in for the Unity engine: what GameObject.CreatePrimitive adds — a MeshFilter whose mesh spans the
// primitive's extent (its corners only: there is no art), a MeshRenderer with the default material and, for a cube,
// a BoxCollider.
namespace UnityEngine
{
    static class Primitives
    {
        static Material s_Default;

#pragma warning disable CA2255 // the stand-in hooks itself in when the engine assembly loads
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Hook() { HeadlessPlayer.onCreatePrimitive += Add; }
#pragma warning restore CA2255

        static void Add(GameObject go, PrimitiveType type)
        {
            Vector3 e = type == PrimitiveType.Plane ? new Vector3(5f, 0f, 5f) : type == PrimitiveType.Quad ? new Vector3(0.5f, 0.5f, 0f)
                : type == PrimitiveType.Capsule || type == PrimitiveType.Cylinder ? new Vector3(0.5f, 1f, 0.5f) : new Vector3(0.5f, 0.5f, 0.5f);
            var corners = new Vector3[8];
            for (int i = 0; i < 8; i++) corners[i] = new Vector3((i & 1) == 0 ? -e.x : e.x, (i & 2) == 0 ? -e.y : e.y, (i & 4) == 0 ? -e.z : e.z);
            go.AddComponent<MeshFilter>().sharedMesh = new Mesh { name = type.ToString(), vertices = corners };
            if (s_Default == null) s_Default = new Material(Shader.Find("Standard")) { name = "Default-Material" };
            go.AddComponent<MeshRenderer>().sharedMaterial = s_Default;
            if (type == PrimitiveType.Cube) go.AddComponent<BoxCollider>();
        }
    }
}
