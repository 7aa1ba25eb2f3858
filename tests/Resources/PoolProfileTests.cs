using UnityEngine;
using Xunit;

namespace ResourcesTests
{
    [Collection("Resources")]
    public class PoolProfileTests
    {
        [Fact]
        public void ProfileCountsThePoolsEntriesAndInstances()
        {
            BundleFixture.Start();
            BundleFixture.AddBundle("ui", "Prefab/UI/panel", "{\"name\":\"panel\",\"type\":\"GameObject\"}");
            BGObjectPoolManager pool = BGObjectPoolManager.Instance;
            BGPoolProfile profile = BGPoolProfile.Instance;     // started by the pool
            pool.Release();

            Assert.True(pool.PreloadResources("Prefab/FX/boom", BGPoolEntry.KeepType.KT_None, BGPoolEntry.ResType.RT_Effect));
            BundleFixture.Frame();
            GameObject first = pool.Instantiate("Prefab/FX/boom");
            pool.Instantiate("Prefab/FX/boom");
            pool.Destroy(first);
            pool.Instantiate("Prefab/UI/panel");

            string report = profile.OutputProfileStat();
            Assert.Contains("createEntry:1\n", report);
            Assert.Contains("preloadEntryCnt:1\n", report);
            Assert.Contains("Prefab/FX/boom:\n    create:2\n    asyncCreate:0\n    release:1\n", report);
            Assert.EndsWith("==========NotPreloadEntrys========\nPrefab/UI/panel\n", report);
        }
    }
}
