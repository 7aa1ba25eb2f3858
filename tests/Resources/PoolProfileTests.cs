/*
 * Checks the pool profiler's text report after a known series of pool calls. Preloads,
 * instantiates, destroys and async pre-orders go through the pool manager, and the per-entry and
 * overall counts are then read back from the report string. Both tests rebuild the bundle fixture
 * and release the pool before acting. Both belong to the "Resources" collection, so xUnit does not
 * run them in parallel with other tests on the same singletons.
 */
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
            // The pool is released before the counted calls, so the asserted numbers come only
            // from the calls below.
            pool.Release();

            Assert.True(pool.PreloadResources("Prefab/FX/boom", BGPoolEntry.KeepType.KT_None, BGPoolEntry.ResType.RT_Effect));
            // One fixture frame passes between the preload and the first instantiate.
            BundleFixture.Frame();
            GameObject first = pool.Instantiate("Prefab/FX/boom");
            pool.Instantiate("Prefab/FX/boom");
            // Only one of the two boom instances is destroyed, which the release count below
            // reflects.
            pool.Destroy(first);
            pool.Instantiate("Prefab/UI/panel");

            string report = profile.OutputProfileStat();
            Assert.Contains("createEntry:1\n", report);
            Assert.Contains("preloadEntryCnt:1\n", report);
            // Worked trace: two Instantiate calls give create:2, no async request gives
            // asyncCreate:0, and the single Destroy gives release:1. The fields appear in this
            // fixed order, each indented by four spaces.
            Assert.Contains("Prefab/FX/boom:\n    create:2\n    asyncCreate:0\n    release:1\n", report);
            // The panel was instantiated without being preloaded, so it is the only entry listed
            // under the last header, and nothing follows it.
            Assert.EndsWith("==========NotPreloadEntrys========\nPrefab/UI/panel\n", report);
        }

        [Fact]
        public void AsyncPreOrderAndAsyncCreateAreCountedAsMade()
        {
            BundleFixture.Start();
            BundleFixture.AddBundle("ui", "Prefab/UI/panel", "{\"name\":\"panel\",\"type\":\"GameObject\"}");
            BGObjectPoolManager pool = BGObjectPoolManager.Instance;
            pool.Release();
            var errors = new System.Collections.Generic.List<string>();
            // Only error-level messages are collected, so the test can assert below that the async
            // work logged no errors.
            Application.LogCallback onLog = (text, stack, type) => { if (type == LogType.Error) errors.Add(text); };
            Application.logMessageReceived += onLog;
            try
            {
                // Asks for two effect instances ahead of use; the count of 2 is checked through
                // GetItemCount after the frames run.
                pool.PreOrderGameObject("Prefab/FX/boom", 2, null, true);
                AsyncPoolCreateObjectRequest req = pool.AsyncCreateObject("Prefab/UI/panel", BGPoolEntry.KeepType.KT_None, BGPoolEntry.ResType.RT_UI);
                // Six frames give the pre-order and the async create time to complete before the
                // results are read.
                for (int i = 0; i < 6; i++) BundleFixture.Frame();
                // GetItemCount is queried with the short name "boom", not the full prefab path.
                Assert.Equal(2, pool.GetItemCount("boom"));
                Assert.NotNull(req.GetObject());
            }
            finally
            {
                // The handler is detached in finally, so a failing assertion does not leave it
                // attached for later tests.
                Application.logMessageReceived -= onLog;
            }

            Assert.Empty(errors);
            string report = BGPoolProfile.Instance.OutputProfileStat();
            // Neither entry went through PreloadResources, so preloadEntryCnt is 0 while both
            // entries are counted as created asynchronously.
            Assert.Contains("createEntry:2\nasyncCreateEntry:2\npreloadEntryCnt:0\n", report);
            Assert.Contains("notPreloadIsnt:0\n", report);
            Assert.Contains("Prefab/FX/boom:\n    create:2\n    asyncCreate:0\n    release:0\n    preload:2\n", report);
            // the panel's one instance: pre-ordered into the pool when loaded, then handed out
            Assert.Contains("    asyncCreate:1\n    release:0\n    preload:1\n", report);
            // Splitting on the substring yields one more piece than there are matches. Three
            // pieces mean both entries report nonPreorder:0.
            Assert.Equal(2, report.Split("nonPreorder:0\n").Length - 1);
            Assert.EndsWith("==========NotPreloadEntrys========\n", report);
        }
    }
}
