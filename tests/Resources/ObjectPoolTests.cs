/*
 * Checks the object pool over the fixture bundles. Instantiating by asset path loads the prefab's
 * bundle, and Destroy deactivates an instance and keeps it for reuse. A delayed destroy is skipped
 * when the instance has been reused in the meantime. Async creation completes over frames,
 * preordered instances can all be released, and a binary-serialized class is read back from a text
 * asset's bytes. Each Frame advances timed work by 0.1 s.
 */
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
            // The instance keeps the child from its asset description, and making it holds one
            // reference on fx_pfb.
            Assert.Equal(1, go.transform.childCount);
            Assert.Equal(1, BGAssetBundleManager.Instance.GetLoadedBundle("fx_pfb").refCount);

            pool.Destroy(go);
            Assert.False(go.activeSelf);
            // The recycled instance is handed out again; while it is taken, the next call must
            // build a new one, so the pool then counts 2 items.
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
            // With a 0.15 s delay the instance is still active after one 0.1 s frame and recycled
            // after three.
            BundleFixture.Frame();
            Assert.True(go.activeSelf);
            BundleFixture.Frame();
            BundleFixture.Frame();
            Assert.False(go.activeSelf);

            pool.Destroy(go);
            GameObject again = pool.Instantiate("Prefab/FX/boom");
            // again is go reused; the destroy timer queued here must not deactivate the instance
            // once it has been destroyed at once and handed out again, so four frames later third,
            // the same object, is still active.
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
            // Up to six frames; the request must finish within them and report the asset path
            // through onAsyncCreateEntry.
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
            // Preordering makes three idle instances and calls back once for each.
            pool.PreOrderGameObject("Prefab/FX/boom", 3, inst => calls++);
            Assert.Equal(3, calls);
            Assert.Equal(3, pool.GetItemCount("boom"));
            Assert.True(pool.HasValidPooledInst("boom"));

            // Releasing with true recycles all three idle instances, drops the pool entry and
            // leaves fx_pfb either unloaded or unreferenced.
            Assert.True(pool.ReleaseUnusedObject(true));
            Assert.Equal(3, pool.GetRecycleInfo().recycleItemCount);
            Assert.False(pool.IsPooledObject("boom"));
            Assert.False(BGAssetBundleManager.IsAssetBundleLoaded("fx_pfb") && BGAssetBundleManager.Instance.GetLoadedBundle("fx_pfb").refCount > 0);
        }

        [Fact]
        public void SerializedClassLoadsFromATextAssetInABundle()
        {
            BundleFixture.Start();
            // idle and run point at each other, so the round trip must keep shared references: the
            // loaded default state is the same object as run's transition target.
            var idle = new GPUSkinning.GPUSkinning_AnimatorState { name = "idle" };
            var run = new GPUSkinning.GPUSkinning_AnimatorState { name = "run" };
            idle.transitions.Add(new GPUSkinning.GPUSkinning_AnimatorTransition { targetState = run });
            run.transitions.Add(new GPUSkinning.GPUSkinning_AnimatorTransition { targetState = idle });
            var data = new GPUSkinning.GPUSkinning_AnimatorData { defaultState = idle, animtorStates = new[] { idle, run } };
            var stream = new System.IO.MemoryStream();
#pragma warning disable SYSLIB0011
            new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(stream, data);
#pragma warning restore SYSLIB0011
            BundleFixture.AddBundle("anim", "Prefab/Anim/unit_anim", "{\"name\":\"unit_anim\",\"type\":\"TextAsset\",\"bytes\":\"" + System.Convert.ToBase64String(stream.ToArray()) + "\"}");

            // The class is read from the text asset's bytes, and the anim bundle holds no
            // reference once loading returns.
            var loaded = BGObjectPoolManager.Instance.LoadClassFromBundle<GPUSkinning.GPUSkinning_AnimatorData>("Prefab/Anim/unit_anim", false);
            Assert.Equal("run", loaded.defaultState.transitions[0].targetState.name);
            Assert.Same(loaded.defaultState, loaded.animtorStates[1].transitions[0].targetState);
            Assert.False(BGAssetBundleManager.Instance.GetLoadedBundle("anim").refCount > 0);
        }
    }
}
