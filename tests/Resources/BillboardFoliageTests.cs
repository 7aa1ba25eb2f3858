using PriroTia;
using UnityEngine;
using Xunit;

namespace ResourcesTests
{
    // Billboard grass in a scene: the volume sorts its points (thinned by the display density)
    // into blocks, and each frame draws one mesh per filled block that the camera's detector sees,
    // with the camera and size parameters on the block material.
    [Collection("Resources")]
    public class BillboardFoliageTests
    {
        [Fact]
        public void FilledBlocksNearTheCameraAreDrawnWithTheirParameters()
        {
            HeadlessPlayer.Reset();
            var terrain = new GameObject("terrain").AddComponent<Terrain>();
            terrain.terrainData = new TerrainData();
            var prototype = new DetailPrototypeCopy(new DetailPrototype()) { minWidth = 1, maxWidth = 2, minHeight = 3, maxHeight = 4 };
            // 50 points in one block, one in another; half density keeps j % 100 < 50
            var points = new Vector3[51];
            for (int i = 0; i < 50; i++) points[i] = new Vector3(10 + i * 0.1f, 0, 10);
            points[50] = new Vector3(-10, 0, -10);

            var volumeGo = new GameObject("foliage");
            volumeGo.SetActive(false);
            var volume = volumeGo.AddComponent<FoliageBillboardVolume>();
            volume.foliageDisplayDensity = 0.5f;
            volume.terrainGlobal = new TerrainGlboalData(terrain);
            volume.foliageDetails = new[] { new BillboardFoliageDetail { prototype = prototype, foliagePoints = points } };
            volumeGo.SetActive(true);

            var cam = new GameObject("cam");
            cam.transform.position = new Vector3(0, 5, -20);
            cam.AddComponent<Camera>();
            cam.AddComponent<FoliageCameraDetector>().sceneRenderer = volume;

            HeadlessPlayer.Tick(0.1f);
            int before = Graphics.drawnMeshCount;
            HeadlessPlayer.Tick(0.1f);
            // the point at 50 is thinned out, so only the block of the first 50 points is drawn
            Assert.Equal(1, Graphics.drawnMeshCount - before);
            Material m = volume.foliageBlockMaterials[0];
            Assert.Equal(new Vector4(1, 2, 3, 4), m.GetVector("_BillboardSize"));
            Assert.Equal(new Vector4(0, 5, -20, 0), m.GetVector("_CameraPosition"));
            Assert.Equal(30f * 30f * 4, m.GetVector("_WaveAndDistance").w);
        }
    }
}
