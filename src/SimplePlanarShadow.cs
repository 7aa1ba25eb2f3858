/*
 * Feeds planar-shadow materials on this object, or on its children, a ground plane and a light
 * direction every frame. Start collects each material that uses the shader named
 * U1/Obj/PlanarShadow, together with the transform whose height sets that material's plane.
 */
using System.Collections.Generic;
using UnityEngine;

public class SimplePlanarShadow : MonoBehaviour
{
    public Light light;
    private List<Material> materials = new List<Material>();
    private List<Transform> objs = new List<Transform>();
    public float heightOffset = 0.1f;

    private void Start()
    {
        // The object's own renderers come first; children are searched only when the object has
        // none.
        var renders = gameObject.GetComponents<Renderer>();

        if (renders == null || renders.Length <= 0)
        {
            renders = gameObject.GetComponentsInChildren<Renderer>();
        }

        if (renders != null)
        {
            materials.Clear();
            foreach (var r in renders)
            {
                // Renderer.materials returns per-renderer instances, which is why OnDestroy
                // destroys the collected ones.
                var m = r.materials;
                foreach (var mm in m)
                {
                    if (mm != null && mm.shader.name == "U1/Obj/PlanarShadow")
                    {
                        materials.Add(mm);

                        // objs stays index-aligned with materials, one entry per matching
                        // material: the renderer's parent, or the renderer itself when it has no
                        // parent.
                        if (r.transform.parent == null)
                            objs.Add(r.transform);
                        else
                            objs.Add(r.transform.parent);
                    }
                }
            }
        }
    }

    private void Update()
    {
        Vector4 lightDirection = new Vector4(-0.64f, -0.866f, 0.0f, 1);
        if (light != null)
        {
            // The light's forward vector replaces the fixed default direction.
            lightDirection = light.transform.rotation * Vector3.forward;
        }

        for (int i = 0; i < materials.Count; i++)
        {
            // The plane normal is world up, and w is the tracked transform's height plus
            // heightOffset.
            materials[i].SetVector("_ShadowPlane", new Vector4(0.0f, 1.0f, 0.0f, objs[i].transform.position.y + heightOffset));
            materials[i].SetVector("_ShadowProjDir", lightDirection);
        }
    }

    private void OnDestroy()
    {
        foreach (var mat in materials)
        {
            if (mat != null)
                Destroy(mat);
        }
        materials.Clear();
    }
}
