using System;
using System.Collections.Generic;
using Game.Tests.Battle;
using Game.Tests.Units;
using ResourcesTests;
using UnityEngine;
using Xunit;

namespace Game.Tests.UI
{
    // I1, I2, I3: what Lua shows over a unit (LuaUnitUtil.OnCreate*) through the unit's UIUnitTopObjCtrl,
    // with the overhead prefabs in bundle "ui_health_bar" and the unit's HP from the battle.
    [Collection("player")]
    public class OverHeadTests
    {
        const int ResID = 102;
        const string Dir = "Prefab/UIPrefab/UIBattle/OverHead_FD/";

        sealed class OverHead : IDisposable
        {
            public readonly BattleFixture battle;
            public readonly GameObject unit;
            readonly Camera oldMain;

            public OverHead()
            {
                BundleFixture.Start();
                string canvas = "{\"type\":\"BGCUFastDecalCanvas\",\"fields\":{\"fdTransform\":{},\"sprites\":[{\"fdTransform\":{\"name\":\"img_hp\"}},{\"fdTransform\":{\"name\":\"img_hp_shadow\"}}]}}";
                BundleFixture.AddBundle("ui_health_bar", Dir + "template_health_bar_monster_fd", string.Join(",",
                    "{\"name\":\"template_health_bar_monster_fd\",\"components\":[" + canvas + "]}",
                    "{\"name\":\"health_bar_root\",\"children\":[{\"name\":\"hero_node\"},{\"name\":\"unit_node\"},{\"name\":\"building_node\"},{\"name\":\"flyfont_node\"},{\"name\":\"top_tips_node\"}]}",
                    "{\"name\":\"normal_harm_fly_font_fd\",\"children\":[{\"name\":\"txt_state\",\"position\":{\"x\":0,\"y\":0.5,\"z\":0},\"components\":[{\"type\":\"TextMesh\"},{\"type\":\"MeshRenderer\"}]}]}",
                    "{\"name\":\"hero_top_tips_fd\",\"components\":[{\"type\":\"BGCUFastDecalCanvas\",\"fields\":{\"fdTransform\":{},\"sprites\":[]}}],\"children\":[{\"name\":\"txt_tips\",\"components\":[{\"type\":\"SuperTextMesh\"}]}]}"));
                // the prefab's sprites point at their canvas, a reference the plain asset format can't hold
                GameObject bar = BGObjectPoolManager.Instance.LoadAsset<GameObject>(Dir + "template_health_bar_monster_fd");
                foreach (BGCUFastDecalSprite s in bar.GetComponent<BGCUFastDecalCanvas>().sprites)
                    s.canvasRoot = bar.GetComponent<BGCUFastDecalCanvas>();

                oldMain = U1SceneObjs.U1MainCamera;
                Camera cam = new GameObject("mainCamera").AddComponent<Camera>();
                cam.tag = "MainCamera";
                U1SceneObjs.U1MainCamera = cam;
                new GameObject("u1main").AddComponent<UILuaCrashEditorWnd>();
                battle = new BattleFixture();
                LuaUtil.SetCurrentRaceID(BattleFixture.RaceID);
                BattleFixture.AddUnitDesc(ResID, 0.5);
                CSCUnitCDesc c = UnitPresentationTests.Row<CSCUnitCDesc>();
                c.id = ResID;
                c.scale = 1;
                c.height = 2;
                c.hp_type = (int)HpBarConfig.HP_TYPE.HERO;
                CSCGameDB.GetInstance().AddUnitCDesc(ResID, c);
                battle.AddUnit(1, ResID, 2, 3, 4, new Dictionary<int, double> { { BattleFixture.HP, 100 }, { BattleFixture.HP_MAX, 100 } });
                unit = new GameObject("unit1");
                U1G.s_objIDMgr.AddObject(unit);
                LuaObjectUtil.GObjInitAsUnit(unit.GetInstanceID(), ResID, 1, 0);
                Frame();
            }

            public int Id { get { return unit.GetInstanceID(); } }

            public void Frame()
            {
                battle.Tick(0.05, 1);
                HeadlessPlayer.Tick(0.05f);
                U1G.OnUpdate();
                U1G.OnLateUpdate();
            }

            public void Run(float seconds)
            {
                for (float t = 0; t < seconds - 0.001f; t += 0.05f)
                    Frame();
            }

            public Transform Node(string name)
            {
                return UIHealthBarRoot.mUnitBarRoot.Find(name);
            }

            public void Dispose()
            {
                battle.Dispose();
                U1SceneObjs.U1MainCamera = oldMain;
                HeadlessPlayer.Reset();
            }
        }

        [Fact]
        public void I1_HealthBarFillTweensToHpAfterAHitAndHidesAfterTwoSeconds()
        {
            using (OverHead o = new OverHead())
            {
                LuaUnitUtil.OnCreateHealthBar(o.Id, false);
                o.Run(0.3f);
                BGCUFastDecalCanvas bar = o.Node("unit_node").GetComponentInChildren<BGCUFastDecalCanvas>(true);
                BGCUFastDecalSprite hp = bar.GetSpriteByName("img_hp");
                Assert.False(bar.gameObject.activeSelf);
                Assert.Equal(1f, hp.fillAmount);

                o.battle.SetAttr(1, BattleFixture.HP, 40);
                o.Run(0.15f);
                Assert.True(bar.gameObject.activeSelf);
                Assert.InRange(hp.fillAmount, 0.41f, 0.99f);
                o.Run(0.3f);
                Assert.Equal(0.4f, hp.fillAmount, 3);
                Assert.Equal(3f, bar.fdTransform.position.x, 3);
                Assert.Equal(Mathf.Ceil(o.unit.transform.position.y + 2f + 0.5f), bar.fdTransform.position.y, 3);

                o.Run(1.3f);
                Assert.True(bar.gameObject.activeSelf);
                o.Run(0.5f);
                Assert.False(bar.gameObject.activeSelf);
            }
        }

        [Fact]
        public void I2_HarmFlyFontShowsTheValueThenFadesOutAndIsHidden()
        {
            using (OverHead o = new OverHead())
            {
                LuaUnitUtil.OnCreateFlyFont(o.Id, (int)UIHealthBarRoot.FlyFontType.eNormalHarm, false, "-57");
                TextMesh txt = o.Node("flyfont_node").GetComponentInChildren<TextMesh>(true);
                Assert.Equal("-57", txt.text);
                Assert.True(txt.gameObject.activeInHierarchy);
                Assert.Equal(0.4f, txt.characterSize, 3);

                o.Run(0.2f);
                Assert.Equal(0.13f, txt.characterSize, 3);
                o.Run(0.45f);
                Assert.InRange(txt.color.a, 0.79f, 0.99f);
                o.Run(0.4f);
                Assert.InRange(txt.color.a, 0.05f, 0.79f);
                Assert.InRange(txt.transform.localPosition.y, 0.5f, 0.7f);
                o.Run(0.5f);
                Assert.False(txt.gameObject.activeInHierarchy);
                Assert.Equal(0.5f, txt.transform.localPosition.y, 3);
                Assert.Equal(1f, txt.color.a);
            }
        }

        [Fact]
        public void I3_TopTipsCycleTheDotsUntilHidden()
        {
            using (OverHead o = new OverHead())
            {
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
                Assert.Equal(Mathf.Ceil(o.unit.transform.position.y + 2f + 0.5f), txt.transform.parent.position.y, 3);

                LuaUnitUtil.OnHideUnitTopTips(o.Id);
                Assert.False(txt.gameObject.activeInHierarchy);
            }
        }
    }
}
