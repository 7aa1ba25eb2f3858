/*
 * Drives the scene instancing renderer through fixture frames, with a main camera and a renderer
 * on a tool object whose fields are set while it is inactive. The first test moves the camera
 * toward and away from a single item, and follows its prototype from loaded to unloaded. The
 * second gives two items of one instanced prototype different lightmap indices, then reads which
 * lightmap each queued instanced draw uses. The camera detector is added only after the renderer
 * is active.
 */
using System.Collections.Generic;
using PriroTia;
using UnityEngine;
using Xunit;

namespace ResourcesTests
{
    // Instanced scene objects: the main camera's detector (added as Lua adds it) makes the renderer
    // load the prototype of an item in view, and unload it once the camera has moved away.
    [Collection("Resources")]
    public class SceneInstancingTests
    {
        [Fact]
        public void PrototypeShowsInViewAndUnloadsAfterTheCameraLeaves()
        {
            BundleFixture.Start();
            BundleFixture.AddBundle("scene_rock", "Prefab/Scene/rock", "{\"name\":\"rock\",\"type\":\"GameObject\"," +
                "\"components\":[{\"type\":\"MeshRenderer\"},{\"type\":\"MeshFilter\"}]}");
            var cam = new GameObject("cam");
            // The detector added later goes on the camera tagged MainCamera, so the tag must be
            // set first.
            cam.tag = "MainCamera";
            cam.transform.position = new Vector3(0, 0, -10);
            cam.AddComponent<Camera>();

            var tool = new GameObject("ToolObject_GSSBIR");
            // The object stays inactive while the renderer is added and configured. Unity defers
            // Awake and OnEnable on inactive objects, so the renderer first runs with these fields
            // already set.
            tool.SetActive(false);
            var renderer = tool.AddComponent<GSSceneObjectInstancingRenderer>();
            var prototype = new EnvItemPrototype { assetPath = "Prefab/Scene/rock" };
            // No indirect lightmaps are needed for the load and unload test, so an empty array is
            // given.
            renderer.indirectLightmaps = new GSLightmapTexture[0];
            renderer.volumeSize = new Vector3(100, 100, 100);
            renderer.itemUnloadDelay = 0.5f;
            renderer.itemPrototypes = new List<EnvItemPrototype> { prototype };
            renderer.allSceneItems = new List<EnvInstancedItem> { new EnvInstancedItem {
                // A unit box at the origin lies ahead of the camera at z = -10 and inside the
                // 100-unit volume.
                assetPath = prototype.assetPath, instance = new EnvItemInstanceProperty(), bounds = new Bounds(Vector3.zero, Vector3.one) } };
            tool.SetActive(true);
            LuaUtil.AddGSECameraDetector2MainCamera();

            // Six frames let the detector register the item in view and the prototype bundle
            // finish loading.
            for (int i = 0; i < 6; i++) BundleFixture.Frame();
            Assert.Equal(PrototypeState.Show, prototype.state);
            Assert.Equal("rock", prototype.prototype.name);

            cam.transform.position = new Vector3(1000, 0, -10);
            // Ten frames after the camera leaves give the 0.5 s unload delay time to pass.
            for (int i = 0; i < 10; i++) BundleFixture.Frame();
            Assert.Equal(PrototypeState.Idle, prototype.state);
            // Once unloaded, the prototype reference is cleared and the state returns to Idle.
            Assert.Null(prototype.prototype);
        }

        [Fact]
        public void EachLightmapGroupOfAPrototypeDrawsWithItsOwnLightmap()
        {
            BundleFixture.Start();
            // Shader IDs are initialised, so the lightmap property ID read below is set.
            GSShaderID.Init();
            BundleFixture.AddBundle("scene_rock", "Prefab/Scene/rock", "{\"name\":\"rock\",\"type\":\"GameObject\"," +
                "\"components\":[{\"type\":\"MeshRenderer\"},{\"type\":\"MeshFilter\"}]}");
            var cam = new GameObject("cam");
            cam.tag = "MainCamera";
            cam.transform.position = new Vector3(0, 0, -10);
            cam.AddComponent<Camera>();

            var tool = new GameObject("ToolObject_GSSBIR");
            tool.SetActive(false);
            var renderer = tool.AddComponent<GSSceneObjectInstancingRenderer>();
            var prototype = new EnvItemPrototype { assetPath = "Prefab/Scene/rock", instanced = true };
            var lightmaps = new[] { new Texture2D(4, 4), new Texture2D(4, 4) };
            renderer.indirectLightmaps = new[] { new GSLightmapTexture { texture = lightmaps[0] }, new GSLightmapTexture { texture = lightmaps[1] } };
            renderer.volumeSize = new Vector3(100, 100, 100);
            renderer.itemPrototypes = new List<EnvItemPrototype> { prototype };
            renderer.allSceneItems = new List<EnvInstancedItem>();
            // Two items share the prototype and bounds and differ only in lightmapIndex, 0 and 1,
            // so they fall into two lightmap groups.
            for (int i = 0; i < 2; i++)
                renderer.allSceneItems.Add(new EnvInstancedItem { assetPath = prototype.assetPath,
                    instance = new EnvItemInstanceProperty { lightmapIndex = i }, bounds = new Bounds(Vector3.zero, Vector3.one) });
            tool.SetActive(true);
            LuaUtil.AddGSECameraDetector2MainCamera();

            for (int i = 0; i < 6; i++) BundleFixture.Frame();
            prototype.mesh = new Mesh();
            // The mesh and material are assigned after loading so that the next frame has
            // something to queue as instanced draws.
            prototype.materials = new[] { new Material((Shader)null) };
            BundleFixture.Frame();

            // the draws render after the frame: each takes the lightmap its block holds, else the material's last one
            var drawn = Graphics.queuedInstancedDraws.ConvertAll(d => d.Value.GetTexture(GSShaderID._GSIndirectLightmap) ?? d.Key.GetTexture(GSShaderID._GSIndirectLightmap));
            // One queued draw per lightmap group: two groups give two draws, each with a different
            // texture.
            Assert.Equal(2, drawn.Count);
            Assert.Contains(lightmaps[0], drawn);
            Assert.Contains(lightmaps[1], drawn);
        }
    }
}
