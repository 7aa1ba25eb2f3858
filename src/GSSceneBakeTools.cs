/*
 * Gathers renderers filtered by a layer mask, either from the scene this object is in or from
 * every loaded scene. It can also switch shadow receiving or casting on the renderers counted as
 * foliage. Both scene walkers pass each root GameObject through GetRenderersInRoot. The two
 * foliage setters use layerMask with this object's scene and then filter the renderers with
 * IsFoliage.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;
using PriroTia;
using System.Linq;

public class GSSceneBakeTools : MonoBehaviour
{
    public LayerMask layerMask;
    public bool foliageRecivedShadow = true;
    /// <summary>
    /// A renderer counts as foliage when any non-null shared material uses a shader whose name
    /// contains "Cutout". The match is case-sensitive.
    /// </summary>
    bool IsFoliage(Renderer renderer)
    {
        var mats = renderer.sharedMaterials;
        foreach (var mat in mats)
        {
            if (mat != null && mat.shader.name.Contains("Cutout"))
            {
                return true;
            }
        }
        return false;
    }
    public static List<Renderer> GetRenderersInThisScene(GameObject go, LayerMask layerMask)
    {
        List<Renderer> renderers = new List<Renderer>();
        var roots = go.scene.GetRootGameObjects();
        foreach (var root in roots)
        {
            renderers.AddRange(GetRenderersInRoot(root, layerMask));
        }
        return renderers;
    }
    public static List<Renderer> GetRenderersInAllScene(LayerMask layerMask)
    {
        List<Renderer> renderers = new List<Renderer>();
        for (int i = 0; i < SceneManager.sceneCount; ++i) {
            var scene = SceneManager.GetSceneAt(i);
            foreach (var root in scene.GetRootGameObjects()) {
                renderers.AddRange(GetRenderersInRoot(root, layerMask));
            }
        }
        return renderers;
    }
    public static List<Renderer> GetRenderersInRoot(GameObject root, LayerMask layerMask)
    {
        List<Renderer> renderers = new List<Renderer>();
        var allChildren = root.GetComponents<Renderer>();
        // Layer test: an object on layer 8 gives 1 << 8 = 256, which must share a bit with the
        // mask.
        if ((((1 << root.gameObject.layer) & layerMask) > 0))
        {
            // From the root, only the root's own renderers are taken; its descendants are reached
            // through the children below.
            renderers.AddRange(allChildren);
        }
        for (int i = 0; i < root.transform.childCount; i++)
        {
            var child = root.transform.GetChild(i);
            // A direct child in the mask contributes its whole subtree, including descendants on
            // other layers. A child outside the mask drops its whole subtree.
            if (((1 << child.gameObject.layer) & layerMask) > 0)
            {
                allChildren = child.GetComponentsInChildren<Renderer>();
                renderers.AddRange(allChildren);
            }
        }
        return renderers;
    }
    public void FoliageRecivedShadows(bool isReceived)
    {
        var renderers = GetRenderersInThisScene(gameObject, layerMask);
        foreach (var renderer in renderers)
        {
            if (IsFoliage(renderer))
            {
                renderer.receiveShadows = isReceived;
            }
        }
    }

    public void FoliageCastShadows(ShadowCastingMode mode)
    {
        var renderers = GetRenderersInThisScene(gameObject, layerMask);
        foreach (var renderer in renderers)
        {
            if (IsFoliage(renderer))
            {
                renderer.shadowCastingMode = mode;
            }
        }
    }
    public float foliageLightMapScale = 1f;
    public bool foliageLightMapStatic = true;
}
