/*
 * Checks the maps the resource loader builds from the fixture's export data. They give the data
 * version, asset existence by full asset path, and the bundle for a short path, with null for an
 * unknown path. They also give the bundle for a scene name and the asset paths in a bundle.
 */
using AssetBundlePack;
using Xunit;

namespace ResourcesTests
{
    [Collection("Resources")]
    public class PathMapTests
    {
        [Fact]
        public void AssetPathsAndScenesMapToTheirBundles()
        {
            BundleFixture.Start();
            AssetBundleResourceLoader loader = BGAssetBundleManager.GetResLoader();

            Assert.Equal(1, AssetBundleResourceLoader.dataVersion);
            Assert.True(loader.IsAssetExist("Assets/RawAsset/Prefab/FX/boom.prefab"));
            Assert.Equal("fx_pfb", loader.GetAssetBundleNameFromAssetPath("Prefab/FX/boom"));
            Assert.Null(loader.GetAssetBundleNameFromAssetPath("Prefab/FX/none"));
            Assert.Equal("scene_s1", loader.GetAssetBundleNameWithSceneName("s1"));
            Assert.Equal(new[] { "Assets/RawAsset/Prefab/FX/boom" }, loader.GetAllAssetPathInBundle("fx_pfb"));
        }
    }
}
