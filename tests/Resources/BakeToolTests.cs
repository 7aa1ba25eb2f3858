using PriroTia;
using UnityEngine;
using Xunit;

namespace ResourcesTests
{
    [Collection("Resources")]
    public class BakeToolTests
    {
        static MeshRenderer Leaf(Transform parent, string shader, int layer)
        {
            var go = new GameObject(shader);
            go.layer = layer;
            go.transform.SetParent(parent);
            var r = go.AddComponent<MeshRenderer>();
            r.sharedMaterial = new Material(Shader.Find(shader));
            return r;
        }

        [Fact]
        public void OnlyCutoutRenderersOnMaskedLayersStopReceivingShadows()
        {
            HeadlessPlayer.Reset();
            var root = new GameObject("scene_root");
            var foliage = Leaf(root.transform, "U1/Foliage_Cutout", 0);
            var rock = Leaf(root.transform, "U1/Rock", 0);
            var hidden = Leaf(root.transform, "U1/Grass_Cutout", 5);

            var tools = new GameObject("bake").AddComponent<GSSceneBakeTools>();
            tools.layerMask = 1;
            tools.FoliageRecivedShadows(false);

            Assert.False(foliage.receiveShadows);
            Assert.True(rock.receiveShadows);
            Assert.True(hidden.receiveShadows);
        }

        [Fact]
        public void AnEmptyMaterialSlotDoesNotStopThePass()
        {
            HeadlessPlayer.Reset();
            var root = new GameObject("scene_root");
            var gap = Leaf(root.transform, "U1/Foliage_Cutout", 0);
            gap.sharedMaterials = new[] { null, gap.sharedMaterial };
            var foliage = Leaf(root.transform, "U1/Grass_Cutout", 0);

            var tools = new GameObject("bake").AddComponent<GSSceneBakeTools>();
            tools.layerMask = 1;
            tools.FoliageRecivedShadows(false);

            Assert.False(gap.receiveShadows);
            Assert.False(foliage.receiveShadows);
        }
    }
}
