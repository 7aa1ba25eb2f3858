/*
 * Two tests on components of a model shown in the UI. The first builds a three-level model with an
 * Animator whose controller declares two triggers and drives UIBattleMainModelLogic directly. The
 * second loads a material through the bundle fixture and swaps it onto a skinned mesh with
 * UIModelChangeMaterial.
 */
using ResourcesTests;
using UnityEngine;
using Xunit;

namespace Game.Tests.UI
{
    // The battle UI's main-city model, as Lua drives UIBattleMainModelLogic: the whole model goes
    // on the UI layer, and a new trigger clears the ones still pending.
    [Collection("player")]
    public class ModelLogicTests
    {
        /// <summary>
        /// Builds a trigger parameter so the controller below declares both "open" and "close".
        /// </summary>
        static AnimatorControllerParameter Trigger(string name)
        {
            return new AnimatorControllerParameter { name = name, type = AnimatorControllerParameterType.Trigger };
        }

        [Fact]
        public void MainModelGoesOnTheLayerAndPlaysOnlyTheLastTrigger()
        {
            HeadlessPlayer.Reset();
            GameObject model = new GameObject("main_city");
            GameObject part = new GameObject("tower");
            part.transform.SetParent(model.transform, false);
            new GameObject("flag").transform.SetParent(part.transform, false);
            Animator anim = model.AddComponent<Animator>();
            // Both triggers are declared so setting them has an effect; GetBool reads a trigger's
            // pending state.
            anim.runtimeAnimatorController = new RuntimeAnimatorController { parameters = new[] { Trigger("open"), Trigger("close") } };
            UIBattleMainModelLogic logic = model.AddComponent<UIBattleMainModelLogic>();

            logic.InitModel("UI");
            // Layer 5 is Unity's built-in UI layer, and the grandchild "flag" gets it too, so the
            // change reaches the whole tree.
            Assert.Equal(5, model.layer);
            Assert.Equal(5, part.transform.Find("flag").gameObject.layer);

            logic.PlayAnim("open");
            Assert.True(anim.GetBool("open"));
            // After "close" only it is pending; "open" was reset though it never fired.
            logic.PlayAnim("close");
            Assert.True(anim.GetBool("close"));
            Assert.False(anim.GetBool("open"));
        }

        // A model shown in the UI takes a material loaded from its bundle, keeping its own textures;
        // when it is hidden its old materials come back.
        [Fact]
        public void ModelTakesALoadedMaterialWithItsTexturesUntilHidden()
        {
            BundleFixture.Start();
            // The bundled material differs from the original only in render queue, 3000 against
            // the Standard material's 2000, so the queue shows which one is in use.
            BundleFixture.AddBundle("mat_ui_model", "Material/UIModel.mat", "{\"name\":\"UIModel\",\"type\":\"Material\",\"fields\":{\"renderQueue\":3000}}");
            ShaderConst.Init();
            GameObject model = new GameObject("hero");
            GameObject body = new GameObject("body");
            body.transform.SetParent(model.transform, false);
            SkinnedMeshRenderer render = body.AddComponent<SkinnedMeshRenderer>();
            // The original material and its texture; Assert.Same below checks the same texture
            // object moves to the new material.
            Material old = new Material(Shader.Find("Standard"));
            Texture2D skin = new Texture2D(4, 4);
            old.SetTexture("_MainTex", skin);
            render.sharedMaterial = old;
            UIModelChangeMaterial change = model.AddComponent<UIModelChangeMaterial>();

            change.ChangeMaterial("Material/UIModel.mat");
            Assert.Equal(3000, render.sharedMaterial.renderQueue);
            Assert.Same(skin, render.sharedMaterial.mainTexture);

            // Hiding the model puts the 2000-queue original back.
            model.SetActive(false);
            Assert.Equal(2000, render.sharedMaterial.renderQueue);
        }
    }
}
