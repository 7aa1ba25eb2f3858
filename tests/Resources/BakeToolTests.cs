/*
 * Checks two scene tools. The bake tool's pass turns off shadow receiving only for cutout-shader
 * renderers on layers in its mask. The shadow-map collector fits an orthographic light camera
 * around the box of all renderers. Leaf builds one child renderer on a given layer with a material
 * of the named shader, so each test can place renderers that differ only in shader or layer.
 */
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
            // A non-cutout shader is left alone even on a masked layer.
            var rock = Leaf(root.transform, "U1/Rock", 0);
            // layerMask 1 selects only layer 0, so this cutout renderer on layer 5 keeps its
            // shadows.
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
            // The first material slot is null; the pass must skip that slot, still judge this
            // renderer by its cutout material, and go on to the next renderer.
            gap.sharedMaterials = new[] { null, gap.sharedMaterial };
            var foliage = Leaf(root.transform, "U1/Grass_Cutout", 0);

            var tools = new GameObject("bake").AddComponent<GSSceneBakeTools>();
            tools.layerMask = 1;
            tools.FoliageRecivedShadows(false);

            Assert.False(gap.receiveShadows);
            Assert.False(foliage.receiveShadows);
        }

        [Fact]
        public void ShadowCameraHoldsTheWholeBoxOfTheRenderersInView()
        {
            HeadlessPlayer.Reset();
            var cam = new GameObject("cam");
            cam.tag = "MainCamera";
            cam.AddComponent<Camera>();
            cam.transform.position = new Vector3(0, 0, -20);
            new GameObject("a").AddComponent<MeshRenderer>().transform.position = new Vector3(-4, -2, 0);
            new GameObject("b").AddComponent<MeshRenderer>().transform.position = new Vector3(4, 2, 6);

            var go = new GameObject("shadow");
            // The collector is added while inactive so mainLight is set before the object becomes
            // active.
            go.SetActive(false);
            var collecter = go.AddComponent<GSShadowMapCollecter>();
            collecter.mainLight = new GameObject("sun").AddComponent<Light>();
            go.SetActive(true);
            HeadlessPlayer.Tick(0.1f);

            // light space box: x -4..4, y -2..2, z 0..6; the camera sits on its near face
            Camera shadowCam = collecter.lightCamera;
            // The sun keeps an identity rotation, so the light-space box is the world box, 8 wide,
            // 4 high and 6 deep. orthographicSize is half the height, 4 / 2 = 2, aspect is width
            // over height, 8 / 4 = 2, and the far plane spans the depth of 6.
            Assert.Equal(2f, shadowCam.orthographicSize, 4);
            Assert.Equal(2f, shadowCam.aspect, 4);
            Assert.Equal(6f, shadowCam.farClipPlane, 4);
            Assert.Equal(0f, shadowCam.transform.position.z, 4);
        }
    }
}
