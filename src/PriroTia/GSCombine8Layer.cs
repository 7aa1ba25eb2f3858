/*
 * Fields only, also active in edit mode: a terrain renderer, resolution, doCombine flag, material,
 * diffuse and normal textures.
 */
using UnityEngine;

namespace PriroTia
{
    [ExecuteInEditMode]
    public class GSCombine8Layer : MonoBehaviour
    {
        public MeshRenderer terrain;
        public int resolution = 2048;
        public bool doCombine;
        public Material combineMaterial;
        public Texture2D diffuse;
        public Texture2D normal;
    }
}
