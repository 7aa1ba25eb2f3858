/*
 * Checks the lighting-volume manager, which moves the main light's intensity toward the volume of
 * highest priority that holds the camera, including a rotated box. Also checks the snow manager,
 * which publishes its two maps as global shader textures and turns on its keyword only while its
 * object is active. Volume builds one volume with a directional-light intensity and default fog
 * settings.
 */
using PriroTia;
using UnityEngine;
using Xunit;

namespace ResourcesTests
{
    [Collection("Resources")]
    public class LightingVolumeTests
    {
        static PriroTiaLightingVolume Volume(Vector3 pos, Vector3 size, int priority, float intensity, float eulerY = 0f)
        {
            return new PriroTiaLightingVolume
            {
                position = pos,
                eulerRotation = new Vector3(0, eulerY, 0),
                size = size,
                priority = priority,
                lightProperty = new PriroTiaDirLightProperty { intensity = intensity },
                fogProperty = new PriroTiaLinearFogProperty(),
            };
        }

        [Fact]
        public void LightLerpsToTheHighestPriorityVolumeHoldingTheCamera()
        {
            HeadlessPlayer.Reset();
            var cam = new GameObject("cam");
            cam.tag = "MainCamera";
            cam.AddComponent<Camera>();
            cam.transform.position = new Vector3(4, 0, 4);
            var light = new GameObject("sun").AddComponent<Light>();

            var mgr = new GameObject("volumes").AddComponent<PriroTiaLightingVolumeMgr>();
            mgr.mainLight = light;
            mgr.lerpSpeed = 0.5f;
            // A zero interval lets volumes be checked every tick; the asserts rely on 20 ticks at
            // this speed settling within 0.1 of the target.
            mgr.updateInterval = 0f;
            mgr.volumes = new[]
            {
                Volume(Vector3.zero, Vector3.one * 100, 0, 0.2f),
                Volume(new Vector3(5, 0, 5), Vector3.one * 4, 5, 3f),
                // long along its z axis, which the 45 degree turn lays on the diagonal through the camera
                Volume(new Vector3(5.5f, 0, 5.5f), new Vector3(2, 2, 6), 9, 7f, 45f),
            };

            // At (4,0,4) the camera is in all three volumes: the priority 5 box spans 3..7 on x
            // and z, and the camera lies on the rotated box's axis, 2.12 from its centre against a
            // half-length of 3. Priority 9 wins with 7.
            for (int i = 0; i < 20; i++) HeadlessPlayer.Tick(0.1f);
            Assert.Equal(7f, light.intensity, 1);

            // (5,0,3) lies 1.41 off the rotated box's axis, beyond its half-width of 1. It sits on
            // the z = 3 face of the priority 5 box, which counts as inside, so the target is 3.
            cam.transform.position = new Vector3(5, 0, 3);
            for (int i = 0; i < 20; i++) HeadlessPlayer.Tick(0.1f);
            Assert.Equal(3f, light.intensity, 1);

            // Outside both small boxes but inside the 100-unit box spanning -50..50, so the
            // priority 0 intensity of 0.2 applies.
            cam.transform.position = new Vector3(40, 0, 40);
            for (int i = 0; i < 20; i++) HeadlessPlayer.Tick(0.1f);
            Assert.Equal(0.2f, light.intensity, 1);
        }

        [Fact]
        public void SnowManagerSetsBothSnowMapsAndItsKeywordsWhileEnabled()
        {
            HeadlessPlayer.Reset();
            new GameObject("globals").AddComponent<GSShaderGlobalMgr>();
            var go = new GameObject("snow");
            // The maps are assigned while inactive, so activating the object is what publishes
            // them.
            go.SetActive(false);
            var snow = go.AddComponent<EnvSnowMgr>();
            snow.snowMap = new Texture2D(4, 4);
            snow.snowNormalMap = new Texture2D(4, 4);

            go.SetActive(true);
            Assert.Same(snow.snowMap, Shader.GetGlobalTexture("_GSSnowMap"));
            Assert.Same(snow.snowNormalMap, Shader.GetGlobalTexture("_GSSnowNormalMap"));
            Assert.True(Shader.IsKeywordEnabled("_GS_ENV_SNOW"));

            // Deactivating clears the normal-map global and leaves the lite keyword off as well.
            go.SetActive(false);
            Assert.Null(Shader.GetGlobalTexture("_GSSnowNormalMap"));
            Assert.False(Shader.IsKeywordEnabled("_GS_ENV_SNOW_LITE"));
        }
    }
}
