/*
 * Three tests of MaterialController on a model's renderer. The controller swaps in its own copies
 * of the materials, lerps _Dissolve on them over time, and gives the renderer its original
 * materials back when disabled. A mode of 1 goes from a to b once, and a mode of 3 goes there and
 * back over the same duration each way. With includeSelf and deepTraversal it also handles the
 * root's own renderer, keeps null slots null and copies correctly after repeated Reset calls.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests.Effects
{
    // MaterialController animates a float on its own copies of the child materials.
    [Collection("player")]
    public class MaterialLerpTests
    {
        static MeshRenderer Model(out MaterialController ctrl, out Material original)
        {
            var root = new GameObject("model");
            var body = new GameObject("body");
            body.transform.SetParent(root.transform, false);
            var renderer = body.AddComponent<MeshRenderer>();
            renderer.sharedMaterial = new Material(Shader.Find("U1/Obj/Standard"));
            // Reading materials makes the renderer's own instance, so original is what the
            // renderer held before the controller was added.
            original = renderer.materials[0];
            ctrl = root.AddComponent<MaterialController>();
            return renderer;
        }

        [Fact]
        public void PropertyLerpsFromAToBThenOriginalsComeBack()
        {
            HeadlessPlayer.Reset();
            var renderer = Model(out var ctrl, out var original);
            Assert.NotSame(original, renderer.sharedMaterial);
            ctrl.TriggerPropertyLerpEvent("_Dissolve", 2f, 4f, 1f, 1);

            HeadlessPlayer.Run(0.5f);
            // Halfway through the 1 s lerp from 2 to 4, the value is 3, to one decimal place.
            Assert.Equal(3f, renderer.sharedMaterial.GetFloat("_Dissolve"), 1);
            HeadlessPlayer.Run(0.6f);
            // At 1.1 s the lerp has ended and holds b exactly.
            Assert.Equal(4f, renderer.sharedMaterial.GetFloat("_Dissolve"), 4);

            ctrl.enabled = false;
            Assert.Same(original, renderer.sharedMaterial);
            Assert.Equal(0f, original.GetFloat("_Dissolve"));
        }

        [Fact]
        public void ThereAndBackLerpReturnsOverTheSameDuration()
        {
            HeadlessPlayer.Reset();
            var renderer = Model(out var ctrl, out _);
            ctrl.TriggerPropertyLerpEvent("_Dissolve", 0f, 1f, 1f, 3);

            HeadlessPlayer.Run(1.5f);
            // At 1.5 s the value is halfway back from 1 to 0; at 2.1 s it is 0 again.
            Assert.InRange(renderer.sharedMaterial.GetFloat("_Dissolve"), 0.4f, 0.6f);
            HeadlessPlayer.Run(0.6f);
            Assert.Equal(0f, renderer.sharedMaterial.GetFloat("_Dissolve"), 4);
        }

        [Fact]
        public void OwnRendererIsCopiedOnceAndEmptySlotsAreLeftAlone()
        {
            HeadlessPlayer.Reset();
            var root = new GameObject("model");
            root.SetActive(false);
            var renderer = root.AddComponent<MeshRenderer>();
            renderer.sharedMaterials = new[] { new Material(Shader.Find("U1/Obj/Standard")), null };
            var original = renderer.materials[0];
            var ctrl = root.AddComponent<MaterialController>();
            ctrl.includeSelf = true;
            ctrl.deepTraversal = true;
            root.SetActive(true);
            Assert.NotSame(original, renderer.sharedMaterial);

            // each Reset makes new copies from the originals, so a second one must not copy a destroyed copy
            ctrl.Reset();
            HeadlessPlayer.Tick(0.1f);
            ctrl.Reset();
            ctrl.SetMaterialPropertyFloat("_Dissolve", 2f);
            Assert.Equal(2f, renderer.sharedMaterial.GetFloat("_Dissolve"));

            ctrl.enabled = false;
            Assert.Same(original, renderer.sharedMaterial);
            Assert.Null(renderer.sharedMaterials[1]);
        }
    }
}
