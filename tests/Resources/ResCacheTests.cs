/*
 * Exercises the resource cache manager's choice of prefab for units and effects by quality tier,
 * through both sync and async creation. Each test saves the shared static Instance, builds a fresh
 * manager and, in finally, releases that manager and puts the saved instance back. Only the
 * bundles each test adds can be loaded, so which names come back shows which path the manager
 * resolved.
 */
using UnityEngine;
using Xunit;

namespace ResourcesTests
{
    // Units and effects made at a quality tier: the tier's suffixed prefab where it exists, else the
    // next better one; the lowest effect quality and the low-memory mode give the empty effect.
    [Collection("Resources")]
    public class ResCacheTests
    {
        [Fact]
        public void CreatesTheBestPrefabAtOrAboveTheQualityTier()
        {
            BundleFixture.Start();
            BundleFixture.AddBundle("unit_l", "Prefab/Character/u1/u1_l", "{\"name\":\"u1_l\",\"type\":\"GameObject\"}");
            BundleFixture.AddBundle("fx_s", "Prefab/FX/boom_s", "{\"name\":\"boom_s\",\"type\":\"GameObject\"}");
            BundleFixture.AddBundle("fx_empty", "Prefab/FX/empty", "{\"name\":\"empty\",\"type\":\"GameObject\"}");
            BGResCacheManager old = BGResCacheManager.Instance;
            // A fresh manager is built for the test. Instance is saved above and restored in
            // finally, so it does not stay the shared one.
            var cache = new BGResCacheManager();
            try
            {
                int id;
                // At tier S only the "_l" unit bundle exists, so the manager settles on u1_l.
                cache.SetUnitResQualityLevel((int)BGResCacheManager.UnitResLevel.S);
                GameObject unit = cache.CreateUnit("Prefab/Character/u1/u1", out id);
                Assert.Equal("u1_l", unit.name);
                // The out id is the created object's instance ID.
                Assert.Equal(unit.GetInstanceID(), id);
                cache.SetUnitResQualityLevel((int)BGResCacheManager.UnitResLevel.O);
                cache.Release();
                // At tier O no matching unit bundle exists, so CreateUnit returns null and sets
                // the out id to -1.
                Assert.Null(cache.CreateUnit("Prefab/Character/u1/u1", out id));
                Assert.Equal(-1, id);

                cache.SetEfxResQualityLevel((int)BGResCacheManager.EfxResLevel.L);
                // At tier L the effect comes back under its unsuffixed name.
                Assert.Equal("boom", cache.CreateEffect("Prefab/FX/boom", -1, 1, out id).name);
                cache.SetEfxResQualityLevel((int)BGResCacheManager.EfxResLevel.S);
                cache.Release();
                // After switching to tier S and releasing, the "_s" variant is found and used.
                Assert.Equal("boom_s", cache.CreateEffect("Prefab/FX/boom", -1, 1, out id).name);
                // With the last argument 4, the empty effect is made even though boom_s exists.
                Assert.Equal("empty", cache.CreateEffect("Prefab/FX/boom", -1, 4, out id).name);
                cache.LowMemoryMode((int)BGResCacheManager.LowMemMode.EmptyEfx);
                // Low-memory EmptyEfx mode gives the empty effect even at quality argument 1,
                // which produced boom_s just above.
                Assert.Equal("empty", cache.CreateEffect("Prefab/FX/boom", -1, 1, out id).name);
            }
            finally
            {
                cache.Release();
                BGResCacheManager.Instance = old;
            }
        }

        [Fact]
        public void AsyncEffectIsNullWhenThePoolCannotLoadIt()
        {
            BundleFixture.Start();
            BGResCacheManager old = BGResCacheManager.Instance;
            var cache = new BGResCacheManager();
            try
            {
                // low memory asks for the empty effect, which these bundles lack
                cache.LowMemoryMode((int)BGResCacheManager.LowMemMode.EmptyEfx);
                // No bundle provides the empty effect here, so the async call returns null instead
                // of a request.
                Assert.Null(cache.AsyncCreateEffectByQuality("Prefab/FX/boom", 1, 1));
            }
            finally
            {
                cache.Release();
                BGResCacheManager.Instance = old;
            }
        }

        [Fact]
        public void AsyncEffectAtTheLowestQualityGivesTheEmptyEffect()
        {
            BundleFixture.Start();
            BundleFixture.AddBundle("fx_empty", "Prefab/FX/empty", "{\"name\":\"empty\",\"type\":\"GameObject\"}");
            BGResCacheManager old = BGResCacheManager.Instance;
            var cache = new BGResCacheManager();
            try
            {
                AsyncPoolCreateObjectRequest request = cache.AsyncCreateEffectByQuality("Prefab/FX/boom", -1, 4);
                // The first Update already reports false, and the object can be read straight
                // away.
                Assert.False(request.Update());
                Assert.Equal("empty", ((GameObject)request.GetObject()).name);
                cache.LowMemoryMode((int)BGResCacheManager.LowMemMode.EmptyEfx);
                // Low-memory mode gives the empty effect on the async path too, for a quality
                // argument that is not the lowest.
                Assert.Equal("empty", ((GameObject)cache.AsyncCreateEffectByQuality("Prefab/FX/boom", -1, 1).GetObject()).name);
            }
            finally
            {
                cache.Release();
                BGResCacheManager.Instance = old;
            }
        }
    }
}
