/*
 * Tests death displays started through LuaObjectUtil. Each test registers a unit-effect descriptor
 * under ID ResID × 100 with a 0.2 s delay and a 0.6 s duration. It builds the unit's GameObject by
 * hand with a MeshRenderer body, registers the object and initialises it as unit 101, starts the
 * death display, and then steps frames with Frame. After set frame counts it checks the body's
 * material tag or name, its alpha and its active flags.
 */
using Game.Tests.Battle;
using Game.Tests.Units;
using ResourcesTests;
using UnityEngine;
using Xunit;

namespace Game.Tests.Effects
{
    // A ragdoll death display's steps play its effect at the anchor, then fade the body out.
    [Collection("player")]
    public class BodyEffectStepTests
    {
        const int ResID = 101;

        /// <summary>
        /// One frame updates the asset-bundle manager, then the object pool, then unit
        /// presentation; other test classes can call it too.
        /// </summary>
        internal static void Frame(BattleFixture f)
        {
            BGAssetBundleManager.Instance.Update();
            BGObjectPoolManager.Instance.Update();
            UnitPresentationTests.Frame(f);
        }

        /// <summary>
        /// Reads alpha from the renderer's property block, since that is where the fade's alpha is
        /// read back.
        /// </summary>
        static float Alpha(MeshRenderer renderer)
        {
            MaterialPropertyBlock block = new MaterialPropertyBlock();
            renderer.GetPropertyBlock(block);
            return block.GetColor("_Color").a;
        }

        [Fact]
        public void RagdollDeathPlaysItsEffectAtTheAnchorThenFadesTheBodyOut()
        {
            HeadlessPlayer.Reset();
            BundleFixture.Start();
            ShaderConst.Init();     // as the game init's Start does
            new GameObject("u1main").AddComponent<UILuaCrashEditorWnd>();
            using (BattleFixture f = new BattleFixture())
            {
                LuaUtil.SetCurrentRaceID(BattleFixture.RaceID);
                UnitPresentationTests.AddUnitDescs(ResID);
                CSCUnitEffectCDesc death = UnitPresentationTests.Row<CSCUnitEffectCDesc>();
                // Registered under 10100 (101 × 100), the ID the unit's death display uses in
                // these tests.
                death.id = ResID * 100;
                death.uefxclass = "Ragdoll";
                death.uefx_delay = 0.2f;
                death.uefx_duration = 0.6f;
                death.efx1 = "Prefab/FX/boom";
                // The anchor name matches the child transform created below, and the effect is
                // placed there.
                death.efx1_anchor = "chest01";
                CSCGameDB.GetInstance().AddUnitEffectCDesc(death.id, death);
                f.AddUnit(1, ResID, 1, 2, 3);
                GameObject go = new GameObject("unit1");
                Transform chest = new GameObject("chest01").transform;
                chest.SetParent(go.transform);
                // The unit object stays at the origin, so the chest's world position is (0, 1.5,
                // 0), which the effect must match.
                chest.localPosition = new Vector3(0, 1.5f, 0);
                GameObject body = new GameObject("body");
                body.transform.SetParent(go.transform);
                MeshRenderer renderer = body.AddComponent<MeshRenderer>();
                Material mat = new Material(Shader.Find("U1/Obj/Standard"));
                // The Opaque tag is the marker that shows whether the fade has taken over the
                // material yet.
                mat.SetOverrideTag("RenderType", "Opaque");
                mat.SetColor("_Color", Color.white);
                renderer.sharedMaterial = mat;
                U1G.s_objIDMgr.AddObject(go);
                LuaObjectUtil.GObjInitAsUnit(go.GetInstanceID(), ResID, 1, 0);
                Frame(f);

                // The effect is spawned at once, and Find locates it by its prefab name, boom.
                LuaObjectUtil.StartDeathDisplay(go.GetInstanceID(), 0, 0, 1, 1, 0, 0f, 0, 0);
                GameObject boom = GameObject.Find("boom");
                Assert.NotNull(boom);
                Assert.Equal(chest.position, boom.transform.position);
                Frame(f);
                Frame(f);
                Assert.Equal("Opaque", renderer.material.GetTag("RenderType", false));    // the timer step holds the fade

                for (int i = 0; i < 6; i++)
                {
                    Frame(f);
                }
                Assert.Equal("Transparent", renderer.material.GetTag("RenderType", false));
                // Partway through the fade, alpha is between 0.3 and 0.9, and the body and effect
                // are still shown.
                Assert.InRange(Alpha(renderer), 0.3f, 0.9f);
                Assert.True(body.activeSelf);
                Assert.True(boom.activeSelf);

                for (int i = 0; i < 12; i++)
                {
                    Frame(f);
                }
                // The fade ends at alpha 0.1, not 0, and then the body is hidden.
                Assert.Equal(0.1f, Alpha(renderer), 3);
                Assert.False(body.activeSelf);
                Assert.False(boom.activeSelf);      // recycled after its second
            }
        }

        // The burn-down death swaps in its material, ramps the slice, then puts the body's material back and hides it.
        [Fact]
        public void BurnDownDeathBurnsTheBodyThenRevertsAndHidesIt()
        {
            HeadlessPlayer.Reset();
            BundleFixture.Start();
            // Provides the BurnDown material bundle that the burn-down display loads and swaps
            // onto the body.
            BundleFixture.AddBundle("mat_burn", "Material/BurnDown.mat", "{\"name\":\"BurnDown\",\"type\":\"Material\"}");
            ShaderConst.Init();
            new GameObject("u1main").AddComponent<UILuaCrashEditorWnd>();
            using (BattleFixture f = new BattleFixture())
            {
                LuaUtil.SetCurrentRaceID(BattleFixture.RaceID);
                UnitPresentationTests.AddUnitDescs(ResID);
                CSCUnitEffectCDesc death = UnitPresentationTests.Row<CSCUnitEffectCDesc>();
                death.id = ResID * 100;
                death.uefxclass = "BurnDown";
                death.uefx_delay = 0.2f;
                death.uefx_duration = 0.6f;
                CSCGameDB.GetInstance().AddUnitEffectCDesc(death.id, death);
                f.AddUnit(1, ResID, 1, 2, 3);
                GameObject go = new GameObject("unit1");
                GameObject body = new GameObject("body");
                body.transform.SetParent(go.transform);
                MeshRenderer renderer = body.AddComponent<MeshRenderer>();
                Material mat = new Material(Shader.Find("U1/Obj/Standard"));
                renderer.sharedMaterial = mat;
                U1G.s_objIDMgr.AddObject(go);
                LuaObjectUtil.GObjInitAsUnit(go.GetInstanceID(), ResID, 1, 0);
                Frame(f);

                LuaObjectUtil.StartDeathDisplay(go.GetInstanceID(), 0, 0, 1, 1, 0, 0f, 0, 0);
                for (int i = 0; i < 6; i++)
                {
                    Frame(f);
                }
                // StartsWith allows for a suffix on the loaded material's name; while it burns,
                // the body is still shown.
                Assert.StartsWith("BurnDown", renderer.sharedMaterial.name);
                Assert.True(body.activeSelf);

                for (int i = 0; i < 12; i++)
                {
                    Frame(f);
                }
                // The shader is compared rather than the material instance: after the burn, the
                // body again uses the original material's shader and is then hidden.
                Assert.Equal(mat.shader, renderer.sharedMaterial.shader);
                Assert.False(body.activeSelf);
            }
        }
    }
}
