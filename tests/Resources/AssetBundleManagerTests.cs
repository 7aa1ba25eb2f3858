/*
 * Exercises the bundle manager over two bundles where fx_pfb depends on tex. It covers reference
 * counting across repeated loads, unloading that cascades to dependencies, and remembering a
 * failed load. It also covers delayed unload and async loads driven frame by frame. Each test
 * first calls BundleFixture.Start, which rewrites the files and makes fresh managers, so no test
 * sees another's load counts.
 */
using UnityEngine;
using Xunit;

namespace ResourcesTests
{
    [Collection("Resources")]
    public class AssetBundleManagerTests
    {
        [Fact]
        public void BundleWithDependencyLoadsBothAndUnloadCascades()
        {
            BundleFixture.Start();
            BGAssetBundleManager mgr = BGAssetBundleManager.Instance;

            Assert.NotNull(mgr.LoadAssetBundle("fx_pfb", false));
            Assert.True(BGAssetBundleManager.IsAssetBundleLoaded("tex"));
            Assert.Equal(1, mgr.GetLoadedBundle("tex").refCount);
            // A second load of the parent raises only the parent's own count, to 2.
            mgr.LoadAssetBundle("fx_pfb", false);
            Assert.Equal(2, mgr.GetLoadedBundle("fx_pfb").refCount);

            // With two references, the first unload only drops fx_pfb to one, so its dependency
            // stays loaded; the second unload removes both.
            mgr.UnloadAssetBundle("fx_pfb", true);
            Assert.True(BGAssetBundleManager.IsAssetBundleLoaded("tex"));
            mgr.UnloadAssetBundle("fx_pfb", true);
            Assert.False(BGAssetBundleManager.IsAssetBundleLoaded("fx_pfb"));
            Assert.False(BGAssetBundleManager.IsAssetBundleLoaded("tex"));
        }

        [Fact]
        public void MissingBundleIsRememberedAndMissingAssetGivesNull()
        {
            BundleFixture.Start();
            BGAssetBundleManager mgr = BGAssetBundleManager.Instance;

            Assert.Null(mgr.LoadAssetBundle("nothere", false));
            string err;
            // The failed load is recorded, so the lookup reports an error message as well as
            // returning null.
            Assert.Null(mgr.GetLoadedAssetBundle("nothere", out err));
            Assert.NotNull(err);
            Assert.Null(mgr.LoadAsset("nope", "tex", "test"));
            // The asset is stored as "note", so this lookup succeeds despite the different case.
            Assert.Equal("hi", ((TextAsset)mgr.LoadAsset("NOTE", "tex", "test")).text);
        }

        [Fact]
        public void DelayedUnloadWaitsForUnloadUnusedBundle()
        {
            BundleFixture.Start();
            BGAssetBundleManager mgr = BGAssetBundleManager.Instance;
            mgr.LoadAssetBundle("tex", false);
            // Unloading with false leaves the bundle loaded until UnloadUnusedBundle sweeps it.
            mgr.UnloadAssetBundle("tex", false);
            Assert.True(BGAssetBundleManager.IsAssetBundleLoaded("tex"));
            mgr.UnloadUnusedBundle();
            Assert.False(BGAssetBundleManager.IsAssetBundleLoaded("tex"));
        }

        [Fact]
        public void SyncLoadDuringAsyncLoadCountsOnceAndFailedAsyncLoadEnds()
        {
            BundleFixture.Start();
            BGAssetBundleManager mgr = BGAssetBundleManager.Instance;

            // a sync load while the async load of the same bundle is under way
            mgr.LoadAssetBundleAsyncWithDepby("tex", "test");
            // The sync load returns at once while the async request is still pending; after two
            // frames each request has counted once, giving 2.
            Assert.NotNull(mgr.LoadAssetBundle("tex", false));
            BundleFixture.Frame();
            BundleFixture.Frame();
            Assert.Equal(2, mgr.GetLoadedBundle("tex").refCount);

            // an async load of a missing bundle ends without an asset and leaves nothing loaded
            var op = new ABAsyncAssetLoadOperation<TextAsset>(mgr, "nothere", "note", string.Empty);
            // Each frame ticks the managers and then the operation, and three frames are enough
            // for the failed load to end.
            for (int i = 0; i < 3; i++)
            {
                BundleFixture.Frame();
                op.Update();
            }
            Assert.True(op.IsDone());
            Assert.Null(op.GetAsset());
            Assert.False(BGAssetBundleManager.IsAssetBundleLoaded("nothere"));
        }

        [Fact]
        public void AsyncLoadAskedBeforeTheManifestEndsOnceTheManifestIsLoaded()
        {
            BundleFixture.Start();
            // a manager that has not loaded its manifest yet
            var mgr = new BGAssetBundleManager();
            BGAssetBundleManager.OnGameRestart();

            // Made before Init, the operation has to wait and still finish once the manifest is
            // loaded during the following frames.
            var op = new ABAsyncAssetLoadOperation<TextAsset>(mgr, "tex", "note", string.Empty);
            mgr.Init();
            for (int i = 0; i < 3; i++)
            {
                BundleFixture.Frame();
                op.Update();
            }
            Assert.True(op.IsDone());
            Assert.Equal("hi", ((TextAsset)op.GetAsset()).text);
        }
    }
}
