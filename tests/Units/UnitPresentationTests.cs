/*
 * Builds the shared helpers the unit tests use: a reset battle, unit descriptors, table-like rows
 * and a 1/15 s frame. It then checks that a registered unit object tracks its battle unit, that
 * death displays hide the body, and that the fake shadow draws one decal per frame. A frame ticks
 * the battle, then the headless player, then U1G's Update and LateUpdate, so 15 frames make one
 * second of battle time.
 */
using System.Collections.Generic;
using Game.Tests.Battle;
using UnityEngine;
using WELRODEX;
using Xunit;

namespace Game.Tests.Units
{
    // Unit presentation as Lua joins it: the object is registered, GObjInitAsUnit builds its
    // BGCUCompCache, and U1G.OnUpdate/OnLateUpdate tick it against the battle.
    [Collection("player")]
    public class UnitPresentationTests
    {
        const int ResID = 101;

        /// <summary>
        /// Callers own the returned fixture and dispose it with using.
        /// </summary>
        internal static BattleFixture NewBattle()
        {
            HeadlessPlayer.Reset();
            // U1Main's own piece that U1G.OnUpdate asks for critical errors
            new GameObject("u1main").AddComponent<UILuaCrashEditorWnd>();
            BattleFixture f = new BattleFixture();
            LuaUtil.SetCurrentRaceID(BattleFixture.RaceID);
            AddUnitDescs(ResID);
            return f;
        }

        // The battle and presentation descriptors of a plain ground unit.
        internal static void AddUnitDescs(int resID)
        {
            // 0.5 is the battle-side value whose products show up in other tests, such as the fake
            // shadow's 0.5 × 4.5 size.
            BattleFixture.AddUnitDesc(resID, 0.5);
            CSCUnitCDesc c = Row<CSCUnitCDesc>();
            c.id = resID;
            c.scale = 1;
            c.height = 2;
            CSCGameDB.GetInstance().AddUnitCDesc(resID, c);
        }

        // A descriptor as the table loader gives it: no string left null.
        internal static T Row<T>() where T : new()
        {
            T row = new T();
            // Only public string fields are filled with empty strings; fields of other types keep
            // their defaults.
            foreach (System.Reflection.FieldInfo fi in typeof(T).GetFields())
            {
                if (fi.FieldType == typeof(string))
                {
                    fi.SetValue(row, "");
                }
            }
            return row;
        }

        static GameObject NewUnitObject(int netID)
        {
            GameObject go = new GameObject("unit" + netID);
            U1G.s_objIDMgr.AddObject(go);
            LuaObjectUtil.GObjInitAsUnit(go.GetInstanceID(), ResID, netID, 0);
            return go;
        }

        internal static void Frame(BattleFixture f)
        {
            // Update runs before LateUpdate, which the camera test relies on when it needs two
            // frames to see the hero placed.
            f.Tick(1.0 / 15, 1);
            HeadlessPlayer.Tick(1f / 15);
            U1G.OnUpdate();
            U1G.OnLateUpdate();
        }

        [Fact]
        public void RegisteredUnitFollowsItsBattleUnit()
        {
            using (BattleFixture f = NewBattle())
            {
                // The battle unit starts at (−5, 3); one frame is enough for the object to reach
                // it.
                CSBattleUnit u = f.AddUnit(1, ResID, 1, -5, 3, new Dictionary<int, double> { { BattleFixture.MSPD, 4 }, { BattleFixture.ACC, 100 } });
                GameObject go = NewUnitObject(1);
                BGCUCompCache cache = go.GetComponent<BGCUCompCache>();
                Assert.NotNull(cache.CDataController);
                Assert.Equal(1, cache.CDataController.netID);

                Frame(f);
                Assert.Equal(-5f, go.transform.position.x, 1);
                Assert.Equal(3f, go.transform.position.z, 1);

                u.Movement.MoveToPos(new CSPoint2D(5, 3));
                // Sixty frames are 4 s of moving toward x 5; the object must match both the battle
                // unit's current x and the target.
                for (int i = 0; i < 60; i++)
                {
                    Frame(f);
                }
                Assert.Equal((float)u.GetCurPos().x, go.transform.position.x, 1);
                Assert.Equal(5f, go.transform.position.x, 1);
                Assert.Equal(3f, go.transform.position.z, 1);
            }
        }

        static GameObject DyingUnit(BattleFixture f, string uefxclass, float delay, out GameObject body)
        {
            // Registers a death effect row with id ResID × 100 = 10100 for death reason 0, then
            // builds a unit with a body child. After checking that the body starts active, it
            // returns the unit and passes the body back through out.
            CSCUnitEffectCDesc death = Row<CSCUnitEffectCDesc>();
            death.id = ResID * 100;
            death.death_reason = 0;
            death.uefxclass = uefxclass;
            death.uefx_delay = delay;
            CSCGameDB.GetInstance().AddUnitEffectCDesc(death.id, death);
            f.AddUnit(1, ResID, 1, 0, 0);
            GameObject go = NewUnitObject(1);
            body = new GameObject("body");
            body.transform.SetParent(go.transform);
            Frame(f);
            Assert.True(body.activeSelf);
            return go;
        }

        [Fact]
        public void DisappearDeathDisplayHidesTheUnit()
        {
            using (BattleFixture f = NewBattle())
            {
                GameObject body;
                GameObject go = DyingUnit(f, "Disappear", 0, out body);

                // One frame after a Disappear death display the body is hidden, while the unit
                // object stays active.
                LuaObjectUtil.StartDeathDisplay(go.GetInstanceID(), 0, 0, 1, 1, 0, 0f, 0, 0);
                Frame(f);
                Assert.False(body.activeSelf);
                Assert.True(go.activeSelf);
            }
        }

        [Fact]
        public void FadeOutDeathDisplayWithoutFadeTimeHidesTheUnitAfterItsDelay()
        {
            using (BattleFixture f = NewBattle())
            {
                GameObject body;
                GameObject go = DyingUnit(f, "FadeOut", 0.5f, out body);

                LuaObjectUtil.StartDeathDisplay(go.GetInstanceID(), 0, 0, 1, 1, 0, 0f, 0, 0);
                // With a 0.5 s delay, 5 frames (0.33 s) leave the body shown and 9 frames (0.6 s)
                // have hidden it.
                for (int i = 0; i < 5; i++)
                {
                    Frame(f);
                }
                Assert.True(body.activeSelf);
                for (int i = 0; i < 4; i++)
                {
                    Frame(f);
                }
                Assert.False(body.activeSelf);
            }
        }

        [Fact]
        public void RemovedUnitDisappearsThoughTheTableHasNoRemovalRow()
        {
            using (BattleFixture f = NewBattle())
            {
                GameObject body;
                GameObject go = DyingUnit(f, "FadeOut", 0.5f, out body);

                // damage reason 12 is a removal (death reason 10); the effect table has no row 1 for it
                LuaObjectUtil.StartDeathDisplay(go.GetInstanceID(), 12, 0, 1, 1, 0, 0f, 0, 0);
                Frame(f);
                Assert.False(body.activeSelf);
            }
        }

        [Fact]
        public void FakeShadowDrawsOneBlobUnderTheUnitEachFrame()
        {
            using (BattleFixture f = NewBattle())
            {
                // decals.drawnFrame is compared with Time.frameCount to tell whether decals were
                // drawn in the current frame.
                FastDecalsRenderer decals = new GameObject("decals").AddComponent<FastDecalsRenderer>();
                new GameObject("shadows").AddComponent<BGCUFakeShadowGlobalCtrl>();
                f.AddUnit(1, ResID, 1, 2, 3);
                GameObject go = NewUnitObject(1);
                Frame(f);
                Assert.NotEqual(Time.frameCount, decals.drawnFrame);

                LuaUnitUtil.OnFakeShadowOn(go.GetInstanceID());
                // Two frames after turning the shadow on, exactly one decal is drawn at the unit's
                // (2, 3) with size 0.5 × 4.5 = 2.25.
                Frame(f);
                Frame(f);
                Assert.Equal(Time.frameCount, decals.drawnFrame);
                Assert.Single(decals.decals);
                Assert.Equal(2f, decals.decals[0].position.x, 2);
                Assert.Equal(3f, decals.decals[0].position.z, 2);
                Assert.Equal(0.5f * 4.5f, decals.decals[0].size.x, 2);

                // Turning the shadow off stops the drawing from the next frame.
                LuaUnitUtil.OnFakeShadowOff(go.GetInstanceID());
                Frame(f);
                Assert.NotEqual(Time.frameCount, decals.drawnFrame);
            }
        }
    }
}
