/*
 * Each test builds an OverHead fixture: a bundle of overhead prefabs written as JSON, a tagged
 * main camera and atlas renderer, a battle with unit 1 at full HP, and a GameObject bound to that
 * unit. The tests call the LuaUnitUtil entry points or the bar classes directly, advance time in
 * 0.05 s frames, and assert fill amounts, positions, colours, text and visibility at chosen
 * moments. Frame advances the battle before the player and U1G, so an attribute change is visible
 * to that same frame's UI update. Every fixture records DOTween log lines, and some tests require
 * none.
 */
using System;
using System.Collections.Generic;
using Game.Tests.Battle;
using Game.Tests.Units;
using ResourcesTests;
using UnityEngine;
using Xunit;

namespace Game.Tests.UI
{
    // What Lua shows over a unit (LuaUnitUtil.OnCreate*) through the unit's UIUnitTopObjCtrl,
    // with the overhead prefabs in bundle "ui_health_bar" and the unit's HP from the battle.
    [Collection("player")]
    public class OverHeadTests
    {
        /// <summary>
        /// Shared by the unit descriptor, the unit C row and the battle unit, so all three describe
        /// the same unit.
        /// </summary>
        const int ResID = 102;
        /// <summary>
        /// Path prefix of every overhead prefab in the bundle.
        /// </summary>
        const string Dir = "Prefab/UIPrefab/UIBattle/OverHead_FD/";

        /// <summary>
        /// Disposable so each test's using block unhooks the log handler, ends the battle and
        /// resets the player even when an assertion fails.
        /// </summary>
        sealed class OverHead : IDisposable
        {
            public readonly BattleFixture battle;
            public readonly GameObject unit;
            /// <summary>
            /// Filled from the log handler; an empty list shows no tween complained after its
            /// target went away.
            /// </summary>
            public readonly List<string> tweenFailures = new List<string>();

            public OverHead()
            {
                // Hooked first so anything logged during setup is caught too.
                Application.logMessageReceived += OnLog;
                BundleFixture.Start();
                // A canvas with two sprites, img_hp and img_hp_shadow; the other bar prefabs reuse
                // it by replacing that sprite list through string replacement.
                string canvas = "{\"type\":\"BGCUFastDecalCanvas\",\"fields\":{\"fdTransform\":{},\"sprites\":[{\"fdTransform\":{\"name\":\"img_hp\"}},{\"fdTransform\":{\"name\":\"img_hp_shadow\"}}]}}";
                // One bundle holds all seven prefabs, registered under the monster bar's path; the
                // red bar's ten sprites are each 5×3.
                BundleFixture.AddBundle("ui_health_bar", Dir + "template_health_bar_monster_fd", string.Join(",",
                    "{\"name\":\"template_health_bar_monster_fd\",\"components\":[" + canvas + "]}",
                    "{\"name\":\"template_health_bar_red\",\"components\":[" + canvas.Replace("{\"fdTransform\":{\"name\":\"img_hp\"}},{\"fdTransform\":{\"name\":\"img_hp_shadow\"}}",
                        string.Join(",", Array.ConvertAll(new[] { "bg", "hp_bar", "hp_hit_bar", "shield_bar", "shield_hit_bar", "old_soldier_hp_bar", "high_light_cover", "magic_bg", "power_bar", "level_img" },
                            n => "{\"fdTransform\":{\"name\":\"" + n + "\"},\"size\":{\"x\":5,\"y\":3}}"))) + "]}",
                    "{\"name\":\"template_fly_font1\",\"components\":[" + canvas.Replace("{\"fdTransform\":{\"name\":\"img_hp\"}},{\"fdTransform\":{\"name\":\"img_hp_shadow\"}}",
                        string.Join(",", Array.ConvertAll(new[] { "plus", "num1", "num2", "num3", "num4", "num5", "res_ico" }, n => "{\"fdTransform\":{\"name\":\"" + n + "\"}}"))) + "]}",
                    "{\"name\":\"health_bar_root\",\"children\":[{\"name\":\"hero_node\"},{\"name\":\"unit_node\"},{\"name\":\"building_node\"},{\"name\":\"flyfont_node\"},{\"name\":\"top_tips_node\"}]}",
                    "{\"name\":\"normal_harm_fly_font_fd\",\"children\":[{\"name\":\"txt_state\",\"position\":{\"x\":0,\"y\":0.5,\"z\":0},\"components\":[{\"type\":\"TextMesh\"},{\"type\":\"MeshRenderer\"}]}]}",
                    "{\"name\":\"hero_top_tips_fd\",\"components\":[{\"type\":\"BGCUFastDecalCanvas\",\"fields\":{\"fdTransform\":{},\"sprites\":[]}}],\"children\":[{\"name\":\"txt_tips\",\"components\":[{\"type\":\"SuperTextMesh\"}]}]}"));
                // the prefab's sprites point at their canvas, a reference the plain asset format can't hold
                foreach (string name in new[] { "template_health_bar_monster_fd", "template_health_bar_red", "template_fly_font1" })
                {
                    // The bundle is loaded before the asset is fetched, and the canvas links are
                    // set on that loaded prefab before any bar is made from it.
                    BGAssetBundleManager.Instance.LoadAssetBundleWithDepby("ui_health_bar", Dir + name);
                    GameObject bar = BGAssetBundleManager.GetAssetFromBundleByType<GameObject>("ui_health_bar", name, Dir + name);
                    foreach (BGCUFastDecalSprite s in bar.GetComponent<BGCUFastDecalCanvas>().sprites)
                        s.canvasRoot = bar.GetComponent<BGCUFastDecalCanvas>();
                }

                Camera cam = new GameObject("mainCamera").AddComponent<Camera>();
                // Tagged so lookups by the MainCamera tag find it.
                cam.tag = "MainCamera";
                cam.transform.SetParent(new GameObject("CamPosCtrl").transform);     // the battle scene's camera
                new GameObject("u1main").AddComponent<UILuaCrashEditorWnd>();
                GameObject atlas = new GameObject("new_health_bar");
                // The atlas renderer is found by this tag.
                atlas.tag = "FastDecalsAtlasRenderer";
                atlas.AddComponent<FastDecalsAtlasRenderer>();
                battle = new BattleFixture();
                // Set before the unit rows so they are read for the fixture's race.
                LuaUtil.SetCurrentRaceID(BattleFixture.RaceID);
                BattleFixture.AddUnitDesc(ResID, 0.5);
                CSCUnitCDesc c = UnitPresentationTests.Row<CSCUnitCDesc>();
                c.id = ResID;
                c.scale = 1;
                // The health bar and tips later sit at the ceiling of unit y + 2 + 0.5, with this
                // height as the 2.
                c.height = 2;
                c.hp_type = (int)HpBarConfig.HP_TYPE.HERO;
                CSCGameDB.GetInstance().AddUnitCDesc(ResID, c);
                // HP 100 of 100, so every fill starts at 1.
                battle.AddUnit(1, ResID, 2, 3, 4, new Dictionary<int, double> { { BattleFixture.HP, 100 }, { BattleFixture.HP_MAX, 100 } });
                unit = new GameObject("unit1");
                // Registered before GObjInitAsUnit, which is handed the object by its instance ID.
                U1G.s_objIDMgr.AddObject(unit);
                LuaObjectUtil.GObjInitAsUnit(unit.GetInstanceID(), ResID, 1, 0);
                // One frame lets the unit's overhead controller set itself up before a test
                // starts.
                Frame();
            }

            /// <summary>
            /// The id the LuaUnitUtil calls take to find the unit.
            /// </summary>
            public int Id { get { return unit.GetInstanceID(); } }

            public void Frame()
            {
                // The battle steps first so HP changes reach the UI in the same frame.
                battle.Tick(0.05, 1);
                HeadlessPlayer.Tick(0.05f);
                U1G.OnUpdate();
                U1G.OnLateUpdate();
            }

            public void Run(float seconds)
            {
                // The 0.001 margin absorbs float drift: Run(0.3f) gives exactly six frames, t = 0
                // to 0.25, instead of a seventh at about 0.3.
                for (float t = 0; t < seconds - 0.001f; t += 0.05f)
                    Frame();
            }

            public Transform Node(string name)
            {
                // Overhead nodes such as unit_node and flyfont_node hang under this root.
                return UIHealthBarRoot.mUnitBarRoot.Find(name);
            }

            void OnLog(string text, string stack, LogType type)
            {
                // Only DOTween messages are kept; other log lines are ignored.
                if (text.StartsWith("DOTween")) tweenFailures.Add(text);
            }

            public void Dispose()
            {
                // Unhooked first so teardown logging is not recorded, then the battle ends and the
                // player is reset.
                Application.logMessageReceived -= OnLog;
                battle.Dispose();
                HeadlessPlayer.Reset();
            }
        }

        [Fact]
        public void HealthBarFillTweensToHpAfterAHitAndHidesAfterTwoSeconds()
        {
            using (OverHead o = new OverHead())
            {
                // Creates the unit's health bar the way Lua does.
                LuaUnitUtil.OnCreateHealthBar(o.Id, false);
                o.Run(0.3f);
                BGCUFastDecalCanvas bar = o.Node("unit_node").GetComponentInChildren<BGCUFastDecalCanvas>(true);
                BGCUFastDecalSprite hp = bar.GetSpriteByName("img_hp");
                // At full HP the bar stays hidden and full.
                Assert.False(bar.gameObject.activeSelf);
                Assert.Equal(1f, hp.fillAmount);

                // 40 of 100 sets a fill target of 0.4; three frames later the bar is shown and
                // still between full and the target.
                o.battle.SetAttr(1, BattleFixture.HP, 40);
                o.Run(0.15f);
                Assert.True(bar.gameObject.activeSelf);
                Assert.InRange(hp.fillAmount, 0.41f, 0.99f);
                o.Run(0.3f);
                // After 0.45 s the tween has settled on 0.4.
                Assert.Equal(0.4f, hp.fillAmount, 3);
                Assert.Equal(3f, bar.fdTransform.position.x, 3);
                Assert.Equal(Mathf.Ceil(o.unit.transform.position.y + 2f + 0.5f), bar.fdTransform.position.y, 3);

                // 0.15 + 0.3 + 1.3 = 1.75 s after the hit it is still shown; at 2.25 s it is
                // hidden.
                o.Run(1.3f);
                Assert.True(bar.gameObject.activeSelf);
                o.Run(0.5f);
                Assert.False(bar.gameObject.activeSelf);

                // a unit destroyed while its bar tweens a hit takes the bar with it
                o.battle.SetAttr(1, BattleFixture.HP, 10);
                // A fresh hit to 10 HP starts a new tween and shows the bar again.
                o.Run(0.15f);
                Assert.True(bar.gameObject.activeSelf);
                // Destroyed mid-tween; the checks below show the bar goes with it and no DOTween
                // message was logged.
                UnityEngine.Object.Destroy(o.unit);
                o.Run(0.3f);
                Assert.False(bar.gameObject.activeInHierarchy);
                Assert.Empty(o.tweenFailures);
            }
        }

        [Fact]
        public void UnitBarShowsTheHitAsAWhiteStripThenFadesAway()
        {
            using (OverHead o = new OverHead())
            {
                // Made directly rather than through Lua, so the test calls Update itself each
                // frame.
                UIDisplayHealthBarBase bar = UIDisplayHealthBarBase.CreateInstance(UIDisplayHealthBarBase.eBarType.eUnitHp);
                bar.Create(U1SceneObjs.U1MainCamera, true, 1, 1f, 100, 0, 0, 0, true, 0, false, true);

                o.battle.SetAttr(1, BattleFixture.HP, 70);
                // 70 of 100 HP gives a fill of 0.7.
                bar.OnHealthBarAttack(70, 0, false);
                BGCUFastDecalCanvas canvas = UIDisplayHealthBarBase.mUnitBarRoot.Find("unit_node").GetComponentInChildren<BGCUFastDecalCanvas>(true);
                Assert.True(canvas.gameObject.activeSelf);
                BGCUFastDecalSprite hp = canvas.GetSpriteByName("hp_bar"), hit = canvas.GetSpriteByName("hp_hit_bar");
                // the bar is the 11-unit background less 0.9 padding at each end
                Assert.Equal(9.2f, hp.size.x, 3);
                Vector3 pos = new Vector3(1, 2, 3);
                o.Frame();
                bar.Update(pos);
                Assert.Equal(0.7f, hp.fillAmount, 3);
                // The white strip marks the 0.3 lost and has already shrunk a little after one
                // frame.
                Assert.InRange(hit.fillAmount, 0.25f, 0.3f);
                // The strip starts where the fill ends: 9.2 × 0.7 = 6.44 right of the bar's x.
                Assert.Equal(hp.anchoredPosition.x + 9.2f * 0.7f, hit.anchoredPosition.x, 3);
                Assert.Equal(pos, canvas.fdTransform.position);

                // 40 more frames, 2 s, and the strip is gone while the bar stays.
                for (int i = 0; i < 40; i++)
                {
                    o.Frame();
                    bar.Update(pos);
                }
                Assert.Equal(0f, hit.fillAmount);
                Assert.True(canvas.gameObject.activeSelf);
                // it stays 5 s after the hit, fades over 1 s, then hides
                for (int i = 0; i < 69; i++)
                {
                    o.Frame();
                    bar.Update(pos);
                }
                Assert.True(canvas.gameObject.activeSelf);
                Assert.InRange(hp.color.a, 0.2f, 0.8f);
                // 15 more frames reach 6.25 s, past the end of the fade.
                for (int i = 0; i < 15; i++)
                {
                    o.Frame();
                    bar.Update(pos);
                }
                Assert.False(canvas.gameObject.activeSelf);
                bar.Release();
            }
        }

        [Fact]
        public void ResourceFlyNumberRisesFadesAndFallsBack()
        {
            using (OverHead o = new OverHead())
            {
                // UICamera is shared and static, so it is replaced only for this test and restored
                // in the finally.
                GameObject oldUiCamera = U1SceneObjs.UICamera;
                U1SceneObjs.UICamera = new GameObject("uiCamera");
                try
                {
                    UIBattleFlyFontMgr_NEW mgr = U1SceneObjs.UICamera.AddComponent<UIBattleFlyFontMgr_NEW>();
                    Vector3 head = o.unit.transform.position + new Vector3(0, 2, 0);
                    // The value 1205 fills num1 to num4 with its four digits and leaves num5 off.
                    mgr.Create(1205, 1, o.unit.transform, 1, 2);
                    BGCUFastDecalCanvas fly = UIDisplayHealthBarBase.mFlyfontNode.GetComponentInChildren<BGCUFastDecalCanvas>();
                    Color gold = new Color(1f, 231f / 255, 128f / 255);
                    string[] digits = { "fly_1", "fly_2", "fly_0", "fly_5" };
                    for (int i = 0; i < 4; i++)
                    {
                        BGCUFastDecalSprite num = fly.GetSpriteByName("num" + (i + 1));
                        Assert.True(num.active);
                        Assert.Equal(digits[i], num.SpriteName);
                        Assert.Equal(gold, num.color);
                        Assert.Equal(i == 0 ? 0.5f : 1f, num.size.x);
                    }
                    Assert.False(fly.GetSpriteByName("num5").active);
                    Assert.Equal("fly_gold1", fly.GetSpriteByName("res_ico").SpriteName);
                    // centred: five places one unit wide
                    Assert.Equal(head - new Vector3(2.5f, 0, 0), fly.fdTransform.position);

                    // up 70 units in half a second with the alpha rising, then back down
                    HeadlessPlayer.Run(0.15f, 0.05f);
                    // After 0.15 s the digits are partway through fading in.
                    Assert.InRange(fly.GetSpriteByName("num1").color.a, 0.4f, 0.8f);
                    HeadlessPlayer.Run(0.35f, 0.05f);
                    // At 0.5 s the number is about 70 up and fully opaque.
                    Assert.InRange(fly.fdTransform.position.y - head.y, 60f, 80f);
                    Assert.Equal(1f, fly.GetSpriteByName("num1").color.a);
                    // At 1.2 s it is hidden, with alpha back at 0 for reuse.
                    HeadlessPlayer.Run(0.7f, 0.05f);
                    Assert.False(fly.gameObject.activeSelf);
                    Assert.Equal(0f, fly.GetSpriteByName("num1").color.a);

                    // the finished number is reused for the next one
                    mgr.Create(-3, 4, o.unit.transform, 1, 2);
                    Assert.True(fly.gameObject.activeSelf);
                    // -3 shows one red digit with no icon, drawn on the same canvas object as
                    // before.
                    Assert.Equal("fly_3", fly.GetSpriteByName("num1").SpriteName);
                    Assert.Equal(Color.red, fly.GetSpriteByName("num1").color);
                    Assert.False(fly.GetSpriteByName("num2").active);
                    Assert.False(fly.GetSpriteByName("res_ico").active);

                    // The release takes effect within a frame, leaving the number detached from
                    // the fly-font node.
                    LuaUtil.FlyFontMgrRelease();
                    HeadlessPlayer.Tick(0.05f);
                    Assert.Null(fly.transform.parent);
                }
                finally { U1SceneObjs.UICamera = oldUiCamera; }
            }
        }

        [Fact]
        public void HarmFlyFontShowsTheValueThenFadesOutAndIsHidden()
        {
            using (OverHead o = new OverHead())
            {
                // A normal-harm number showing the given "-57".
                LuaUnitUtil.OnCreateFlyFont(o.Id, (int)UIHealthBarRoot.FlyFontType.eNormalHarm, false, "-57");
                TextMesh txt = o.Node("flyfont_node").GetComponentInChildren<TextMesh>(true);
                Assert.Equal("-57", txt.text);
                Assert.True(txt.gameObject.activeInHierarchy);
                // It starts at size 0.4 and shrinks to 0.13 within 0.2 s (four frames).
                Assert.Equal(0.4f, txt.characterSize, 3);

                o.Run(0.2f);
                Assert.Equal(0.13f, txt.characterSize, 3);
                o.Run(0.45f);
                // At 0.65 s it is still close to fully opaque.
                Assert.InRange(txt.color.a, 0.79f, 0.99f);
                o.Run(0.4f);
                // At 1.05 s it is fading and has risen from its starting local y of 0.5.
                Assert.InRange(txt.color.a, 0.05f, 0.79f);
                Assert.InRange(txt.transform.localPosition.y, 0.5f, 0.7f);
                o.Run(0.5f);
                // At 1.55 s it is hidden, with position and alpha reset for the next use.
                Assert.False(txt.gameObject.activeInHierarchy);
                Assert.Equal(0.5f, txt.transform.localPosition.y, 3);
                Assert.Equal(1f, txt.color.a);
            }
        }

        [Fact]
        public void TopTipsCycleTheDotsUntilHidden()
        {
            using (OverHead o = new OverHead())
            {
                // Shows tips for the unit; the text gains a dot after 0.75 s and another every 0.7
                // s after that.
                LuaUnitUtil.OnCreateUnitTopTips(o.Id, "wait");
                SuperTextMesh txt = o.Node("top_tips_node").GetComponentInChildren<SuperTextMesh>(true);
                Assert.True(txt.gameObject.activeInHierarchy);
                o.Run(0.75f);
                Assert.Equal("wait.", txt.text);
                o.Run(0.7f);
                Assert.Equal("wait..", txt.text);
                // the third step ends on "wait...", and the loop starts again from the plain text
                o.Run(0.7f);
                Assert.Equal("wait", txt.text);
                o.Run(0.7f);
                Assert.Equal("wait.", txt.text);
                // The tips sit at the same height as the health bar, the ceiling of unit y + 2 +
                // 0.5.
                Assert.Equal(Mathf.Ceil(o.unit.transform.position.y + 2f + 0.5f), txt.transform.parent.position.y, 3);

                LuaUnitUtil.OnHideUnitTopTips(o.Id);
                Assert.False(txt.gameObject.activeInHierarchy);
                // Hidden tips stop cycling: 0.7 s later the text is still "wait.".
                o.Run(0.7f);
                Assert.Equal("wait.", txt.text);

                // shown again with another text, only the new one cycles; death then ends the tips
                LuaUnitUtil.OnCreateUnitTopTips(o.Id, "go");
                o.Run(0.75f);
                // The new text cycles on its own schedule, first dot after 0.75 s, and "wait" is
                // gone.
                Assert.Equal("go.", txt.text);
                LuaUnitUtil.OnDead(o.Id);
                o.Run(0.7f);
                // Running on after the unit's death logs no DOTween message.
                Assert.Empty(o.tweenFailures);
            }
        }
    }
}
