using UnityEngine;
using Xunit;

namespace ResourcesTests
{
    [Collection("Resources")]
    public class ObjectPoolTests
    {
        [Fact]
        public void RecycledInstanceIsReused()
        {
            BundleFixture.Start();
            BGObjectPoolManager pool = BGObjectPoolManager.Instance;

            GameObject go = pool.Instantiate("Prefab/FX/boom");
            Assert.Equal("boom", go.name);
            Assert.True(go.activeSelf);
            Assert.Equal(1, go.transform.childCount);
            Assert.Equal(1, BGAssetBundleManager.Instance.GetLoadedBundle("fx_pfb").refCount);

            pool.Destroy(go);
            Assert.False(go.activeSelf);
            Assert.Same(go, pool.Instantiate("Prefab/FX/boom"));
            Assert.NotSame(go, pool.Instantiate("Prefab/FX/boom"));
            Assert.Equal(2, pool.GetItemCount("boom"));
            Assert.True(pool.IsPooledInstReachLimit("Prefab/FX/boom", 2));
        }

        [Fact]
        public void DelayedDestroySkipsAnInstanceReusedSince()
        {
            BundleFixture.Start();
            BGObjectPoolManager pool = BGObjectPoolManager.Instance;
            GameObject go = pool.Instantiate("Prefab/FX/boom");
            pool.Destroy(go, 0.15f);
            BundleFixture.Frame();
            Assert.True(go.activeSelf);
            BundleFixture.Frame();
            BundleFixture.Frame();
            Assert.False(go.activeSelf);

            pool.Destroy(go);
            GameObject again = pool.Instantiate("Prefab/FX/boom");
            pool.Destroy(again, 0.15f);
            pool.Destroy(again);
            GameObject third = pool.Instantiate("Prefab/FX/boom");
            for (int i = 0; i < 4; i++) BundleFixture.Frame();
            Assert.Same(go, third);
            Assert.True(third.activeSelf);
        }

        [Fact]
        public void AsyncCreateGivesAnActivePooledObject()
        {
            BundleFixture.Start();
            BGObjectPoolManager pool = BGObjectPoolManager.Instance;
            string created = null;
            pool.onAsyncCreateEntry += p => created = p;

            AsyncPoolCreateObjectRequest req = pool.AsyncCreateObject("Prefab/FX/boom", BGPoolEntry.KeepType.KT_None, BGPoolEntry.ResType.RT_Effect);
            for (int i = 0; i < 6 && !req.IsDone(); i++) BundleFixture.Frame();
            Assert.True(req.IsDone());
            Assert.Equal("Prefab/FX/boom", created);
            GameObject go = (GameObject)req.GetObject();
            Assert.Equal("boom", go.name);
            Assert.True(go.activeSelf);
            Assert.Equal(1, pool.GetItemCount("boom"));
        }

        [Fact]
        public void PreOrderCallsBackForEachIdleInstanceAndRecycleDropsThem()
        {
            BundleFixture.Start();
            BGObjectPoolManager pool = BGObjectPoolManager.Instance;
            int calls = 0;
            pool.PreOrderGameObject("Prefab/FX/boom", 3, inst => calls++);
            Assert.Equal(3, calls);
            Assert.Equal(3, pool.GetItemCount("boom"));
            Assert.True(pool.HasValidPooledInst("boom"));

            Assert.True(pool.ReleaseUnusedObject(true));
            Assert.Equal(3, pool.GetRecycleInfo().recycleItemCount);
            Assert.False(pool.IsPooledObject("boom"));
            Assert.False(BGAssetBundleManager.IsAssetBundleLoaded("fx_pfb") && BGAssetBundleManager.Instance.GetLoadedBundle("fx_pfb").refCount > 0);
        }
    }
}
