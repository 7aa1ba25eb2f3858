/*
 * Two fade tests on a mesh renderer with a U1/Obj/Standard material. ColorFadeInComponent switches
 * the material to transparent blending as soon as it is added. Once Run is sent, it raises
 * _Color's alpha through the renderer's property block. At the end it sets alpha to 1 and takes
 * the transparent tag and keyword off that same material. FadeInComponent, started twice, swaps in
 * the invisible material from a test bundle and must put back the very material the renderer had.
 */
using ResourcesTests;
using UnityEngine;
using Xunit;

namespace Game.Tests.Effects
{
    // A model fades in through its property block and gets its opaque materials back at the end.
    [Collection("player")]
    public class FadeInTests
    {
        [Fact]
        public void ColorFadeRaisesAlphaThenRestoresOpaqueMaterials()
        {
            HeadlessPlayer.Reset();
            ShaderConst.Init();
            var model = new GameObject("model");
            var renderer = model.AddComponent<MeshRenderer>();
            var mat = new Material(Shader.Find("U1/Obj/Standard"));
            mat.SetOverrideTag("RenderType", "Opaque");
            mat.SetColor("_Color", new Color(1f, 0f, 0f, 1f));
            renderer.sharedMaterial = mat;

            var fade = model.AddComponent<ColorFadeInComponent>();
            Material used = renderer.sharedMaterials[0];
            Assert.Equal("Transparent", used.GetTag("RenderType", false));
            Assert.True(used.IsKeywordEnabled("_ALPHABLEND_ON"));
            model.AddComponent<FadeInAllComponent>();
            LuaUtil.GObjSendMessage(model, "Run");      // as Lua starts the fade

            var block = new MaterialPropertyBlock();
            HeadlessPlayer.Run(0.5f);
            renderer.GetPropertyBlock(block);
            Color half = block.GetColor("_Color");
            // Halfway through the fade, 0.5 s in, alpha is checked only to lie between 0.4 and
            // 0.6, while red and green keep the material's values.
            Assert.InRange(half.a, 0.4f, 0.6f);
            Assert.Equal(1f, half.r, 3);
            Assert.Equal(0f, half.g, 3);
            Assert.True(fade.IsRunning());

            HeadlessPlayer.Run(0.7f);
            Assert.False(fade.IsRunning());
            renderer.GetPropertyBlock(block);
            Assert.Equal(1f, block.GetColor("_Color").a, 3);     // the end alpha itself, not the last step's
            Assert.Equal("", used.GetTag("RenderType", false));
            Assert.False(used.IsKeywordEnabled("_ALPHABLEND_ON"));
        }

        // A model fade started again while it runs still gives the model its own materials back at the end.
        [Fact]
        public void ModelFadeRunTwiceGivesItsMaterialsBack()
        {
            BundleFixture.Start();
            BundleFixture.AddBundle("mat_inv", "Material/efx/mat_invisible.mat", "{\"name\":\"mat_invisible\",\"type\":\"Material\"}");
            // Sets a shader on the bundle's material, since the JSON gives the material only a
            // name and a type.
            BGObjectPoolManager.Instance.LoadAsset<Material>("Material/efx/mat_invisible.mat").shader = Shader.Find("U1/Obj/Invisible");
            ShaderConst.Init();
            var model = new GameObject("model");
            var renderer = model.AddComponent<MeshRenderer>();
            renderer.sharedMaterial = new Material(Shader.Find("U1/Obj/Standard"));
            var fade = model.AddComponent<FadeInComponent>();
            Material own = renderer.sharedMaterial;

            fade.EnableMaterial();
            HeadlessPlayer.Run(0.3f);
            fade.EnableMaterial();
            // StartsWith allows for a suffix on the invisible material's name.
            Assert.StartsWith("mat_invisible", renderer.sharedMaterial.name);
            HeadlessPlayer.Run(1.2f);
            Assert.False(fade.IsRunning());
            // Same checks reference identity: the renderer must hold the original material object,
            // not the invisible one or a copy.
            Assert.Same(own, renderer.sharedMaterial);
        }
    }
}
