/*
 * Serializable snapshots of Unity terrain settings. DetailPrototypeCopy copies a DetailPrototype's
 * fields, and TerrainGlboalData packs a Terrain's size, position and waving-grass values.
 */
using UnityEngine;


namespace PriroTia
{
    [System.Serializable]
    public class DetailPrototypeCopy
    {
        public float bendFactor;
        public Color dryColor;
        public Color healthyColor;
        public float maxHeight;
        public float maxWidth;
        public float minHeight;
        public float minWidth;
        public float noiseSpread;
        public Texture2D prototypeTexture;
        public GameObject prototype;
        public DetailRenderMode renderMode;
        public bool usePrototypeMesh;

        /// <summary>
        /// Copies field by field; the texture and prototype GameObject are references to the same
        /// assets and are not duplicated.
        /// </summary>
        public DetailPrototypeCopy(DetailPrototype origin)
        {
            bendFactor = origin.bendFactor;
            dryColor = origin.dryColor;
            healthyColor = origin.healthyColor;
            maxHeight = origin.maxHeight;
            maxWidth = origin.maxWidth;
            minHeight = origin.minHeight;
            minWidth = origin.minWidth;
            noiseSpread = origin.noiseSpread;
            renderMode = origin.renderMode;
            prototypeTexture = origin.prototypeTexture;
            prototype = origin.prototype;
            usePrototypeMesh = origin.usePrototypeMesh;
        }
    }
    [System.Serializable]
    public class TerrainGlboalData
    {
        public Vector3 terrainSize;
        public Vector3 terrainPos;
        public Vector4 wavingAndDistance;
        public Color wavingGrassTint;

        public TerrainGlboalData(Terrain terrain)
        {
            this.terrainSize = terrain.terrainData.size;
            this.terrainPos = terrain.transform.position;
            // The y of the position is always replaced by 100, whatever the terrain's actual
            // height.
            this.terrainPos.y = 100;
            // Packs speed, strength and amount into x, y and z, and the squared detail-object
            // distance into w; for example, a distance of 80 stores 6400.
            this.wavingAndDistance = new Vector4(
                terrain.terrainData.wavingGrassSpeed,
                terrain.terrainData.wavingGrassStrength,
                terrain.terrainData.wavingGrassAmount,
                terrain.detailObjectDistance * terrain.detailObjectDistance);
            this.wavingGrassTint = terrain.terrainData.wavingGrassTint;
        }
    }
}
