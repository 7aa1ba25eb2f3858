using ResourcesTests;
using UnityEngine;
using Xunit;

namespace Game.Tests.UI
{
    // Lua's LuaUIUtil.PlayUIEffect hangs a particle effect on a UI node, scaled for the screen
    // and sorted with it; when its particles have run, the callback comes and the effect is hidden,
    // ready to be played again.
    [Collection("player")]
    public class UIEffectTests
    {
        [Fact]
        public void UIEffectPlaysScaledThenCallsBackAndHides()
        {
            const string path = "Prefab/FX/UI/fx_ui_glow";
            BundleFixture.Start();
            BundleFixture.AddBundle("fx_ui_glow", path,
                "{\"name\":\"fx_ui_glow\",\"components\":[{\"type\":\"ParticleSystem\",\"fields\":{\"duration\":1.5,\"loop\":false,\"startLifetime\":1.0,\"startSize\":2}}]}");
            Screen.width = 1920; Screen.height = 1080;
            GameObject hang = new GameObject("btn_reward");
            int calls = 0;

            LuaUIUtil.PlayUIEffect(hang.transform, path, new Vector3(0, 10, 0), 1.5f, false, 3, false, () => calls++);
            Assert.Equal(1, hang.transform.childCount);
            Transform efx = hang.transform.GetChild(0);
            ParticleSystem ps = efx.GetComponent<ParticleSystem>();
            Assert.True(efx.gameObject.activeSelf);
            Assert.True(ps.isPlaying);
            Assert.Equal(new Vector3(0, 10, 0), efx.localPosition);
            // 16:9 on a 16:9 screen: only the asked scale
            Assert.Equal(3f, ps.startSize, 3);
            Assert.Equal(new Vector3(1.5f, 1.5f, 1.5f), efx.localScale);
            Assert.Equal(3, hang.GetComponent<EffectSortingController>().orderInLayer);
            Assert.True(LuaUIUtil.IsActiveEffect(hang.transform, path));

            HeadlessPlayer.Run(1.4f, 0.1f);
            Assert.Equal(0, calls);
            HeadlessPlayer.Run(0.2f, 0.1f);
            Assert.Equal(1, calls);
            Assert.False(efx.gameObject.activeSelf);

            // played again: the same object comes back at the same size
            LuaUIUtil.PlayUIEffect(hang.transform, path, Vector3.zero, 1.5f, false, 3);
            Assert.Equal(1, hang.transform.childCount);
            Assert.True(efx.gameObject.activeSelf);
            Assert.Equal(3f, ps.startSize, 3);
        }

        // Hierarchy-scaled systems on the effect's root are found by both lookups, yet their size
        // is divided by the parent's scale once.
        [Fact]
        public void ResetParticleSizeDividesRootSystemsOnce()
        {
            const string path = "Prefab/FX/UI/fx_ui_ring";
            BundleFixture.Start();
            BundleFixture.AddBundle("fx_ui_ring", path,
                "{\"name\":\"fx_ui_ring\",\"components\":[{\"type\":\"ParticleSystem\",\"fields\":{\"duration\":1.5,\"startSize\":2}}]}");
            GameObject hang = new GameObject("btn_ring");
            LuaUIUtil.PlayUIEffect(hang.transform, path, Vector3.zero, 1f, true, 0);
            GameObject efx = hang.transform.GetChild(0).gameObject;
            ParticleSystem ps = efx.GetComponent<ParticleSystem>();
            ps.scalingMode = ParticleSystemScalingMode.Hierarchy;
            GSSimpleParticleSystem sps = efx.AddComponent<GSSimpleParticleSystem>();
            sps.size.scaleMode = GSSimpleParticleSystem.ParticleSizeMode.Hierarchy;
            sps.startSize = 2f;

            LuaUIUtil.ResetParticleSizeWhenScalingHierarchy(hang.transform, path, 2f);
            Assert.Equal(1f, ps.startSize, 3);
            Assert.Equal(1f, sps.startSize, 3);
        }

        // The cached effect of a path, played on a second hang node, sits under that node.
        [Fact]
        public void UIEffectPlayedOnSecondNodeMovesThere()
        {
            const string path = "Prefab/FX/UI/fx_ui_star";
            BundleFixture.Start();
            BundleFixture.AddBundle("fx_ui_star", path,
                "{\"name\":\"fx_ui_star\",\"components\":[{\"type\":\"ParticleSystem\",\"fields\":{\"duration\":1.5}}]}");
            GameObject first = new GameObject("btn_first");
            GameObject second = new GameObject("btn_second");
            LuaUIUtil.PlayUIEffect(first.transform, path, Vector3.zero, 1f, true, 0);
            Transform efx = first.transform.GetChild(0);

            first.GetComponent<UIEffectPlayController>().Play(second.transform, path, new Vector3(5, 0, 0), 1f, true, 0, false, null);
            Assert.Same(second.transform, efx.parent);
            Assert.Equal(new Vector3(5, 0, 0), efx.localPosition);
            Assert.True(efx.gameObject.activeSelf);
        }
    }
}
