/*
 * Holds settings only, with no methods: a depth-capture shader name and resolution, a water
 * surface renderer and material, a layer mask, flow and depth textures, a save folder, mesh size
 * and vertex density, plane height and terrains.
 */
using UnityEngine;

namespace PriroTia
{
    public class GSWaterSurfaceTool : MonoBehaviour
    {
        public string shaderName = "PriroTia/Editor/CaptureDepth";
        public Vector2Int depthResolution = new Vector2Int(1024, 1024);
        public float minDepth = 0f;

        public MeshRenderer waterSurface;
        Camera captureCamera;
        public Material depthMaterial;

        public LayerMask layerMask;
        public Texture2D flowMap;
        public Texture2D depthMap;
        public string saveFolder = "Assets/RawAsset/SceneAsset/PriroTiaWater";
        public Vector2 meshSize;

        public int vertexDensityWidth = 100;
        public int vertexDensityLength = 100;
        public float waterPlaneHeight;
        public Terrain[] terrains;
        public GameObject[] terrainMeshes;
    }
}
