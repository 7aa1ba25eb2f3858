/*
 * Serializable pairing of a lightmap texture with its asset path.
 */
using UnityEngine;

namespace PriroTia
{
    [System.Serializable]
    public class GSLightmapTexture
    {
        public Texture2D texture = null;
        public string assetPath = null;
    }
}
