using System.Collections.Generic;
using Game.Tests.Battle;
using ResourcesTests;
using UnityEngine;
using WELRODEX;
using Xunit;

namespace Game.Tests.Units
{
    // The unit-presentation jobs that read the battle each frame or answer Lua's calls: the unit
    // object is registered and initialised by GObjInitAsUnit, U1G ticks it.
    [Collection("player")]
    public class UnitDisplayTests
    {
        const int ResID = 101;

        // A unit object holding the given parts, registered and initialised as Lua does.
        static GameObject NewUnitObject(int netID, params System.Type[] parts)
        {
            GameObject go = new GameObject("unit" + netID, parts);
            U1G.s_objIDMgr.AddObject(go);
            LuaObjectUtil.GObjInitAsUnit(go.GetInstanceID(), ResID, netID, 0);
            return go;
        }

        // A battle whose effects load from bundles ("Prefab/FX/boom" is one), as in the bullet tests.
        static BattleFixture NewEffectBattle()
        {
            BundleFixture.Start();
            new GameObject("u1main").AddComponent<UILuaCrashEditorWnd>();
            BattleFixture f = new BattleFixture();
            LuaUtil.SetCurrentRaceID(BattleFixture.RaceID);
            UnitPresentationTests.AddUnitDescs(ResID);
            return f;
        }

        // A frame with the bundle manager and the pool ticked as GSEG.UpdateAll ticks them.
        static void EffectFrame(BattleFixture f)
        {
            BGAssetBundleManager.Instance.Update();
            BGObjectPoolManager.Instance.Update();
            UnitPresentationTests.Frame(f);
        }

        static AnimatorControllerParameter Param(string name, AnimatorControllerParameterType type)
        {
            AnimatorControllerParameter p = new AnimatorControllerParameter();
            p.name = name;
            p.type = type;
            return p;
        }

        [Fact]
        public void U3_AnimatorFollowsMovementAndAppliesQueuedTriggers()
        {
            using (BattleFixture f = UnitPresentationTests.NewBattle())
            {
                CSCUnitCDesc c = CSCGameDB.GetInstance().GetUnitCDesc(ResID);
                c.move_type = 2;
                c.base_speed = 4;
                CSBattleUnit u = f.AddUnit(1, ResID, 1, 0, 0, new Dictionary<int, double> { { BattleFixture.MSPD, 4 }, { BattleFixture.ACC, 100 } });
                GameObject go = new GameObject("unit1");
                Animator animator = go.AddComponent<Animator>();
                animator.runtimeAnimatorController = new RuntimeAnimatorController();
                animator.runtimeAnimatorController.name = "U3_unit";
                animator.runtimeAnimatorController.parameters = new[] {
                    Param("Hor", AnimatorControllerParameterType.Float), Param("Ver", AnimatorControllerParameterType.Float),
                    Param("Attack01", AnimatorControllerParameterType.Trigger), Param("Skill01", AnimatorControllerParameterType.Trigger) };
                U1G.s_objIDMgr.AddObject(go);
                LuaObjectUtil.GObjInitAsUnit(go.GetInstanceID(), ResID, 1, 0);
                UnitPresentationTests.Frame(f);
                Assert.Equal(0f, animator.GetFloat("Ver"));

                u.Movement.MoveToPos(new CSPoint2D(10, 0));
                for (int i = 0; i < 10; i++)
                {
                    UnitPresentationTests.Frame(f);
                }
                Assert.True(animator.GetFloat("Ver") > 0.5f);
                Assert.Equal(animator.GetFloat("Ver"), animator.speed, 2);

                LuaObjectUtil.AnimStateCommTrigger(go.GetInstanceID(), "Attack01");
                LuaObjectUtil.AnimStateCommTrigger(go.GetInstanceID(), "Skill01");
                UnitPresentationTests.Frame(f);
                Assert.True(animator.GetBool("Attack01"));
                Assert.False(animator.GetBool("Skill01"));
                UnitPresentationTests.Frame(f);
                Assert.True(animator.GetBool("Skill01"));

                // without U1Main's frame rate the floats and speed are refreshed every 0.5 s
                LuaUnitUtil.OnAnimatorPause(go.GetInstanceID());
                for (int i = 0; i < 8; i++)
                {
                    UnitPresentationTests.Frame(f);
                }
                Assert.Equal(0f, animator.speed);
            }
        }

        [Fact]
        public void U2_BornMoverReachesItsTargetInTimeThenTheUnitTurnsToItsWay()
        {
            using (BattleFixture f = UnitPresentationTests.NewBattle())
            {
                CSCUnitCDesc c = CSCGameDB.GetInstance().GetUnitCDesc(ResID);
                c.move_type = 2;
                c.base_speed = 4;
                CSBattleUnit u = f.AddUnit(1, ResID, 1, 0, 6, new Dictionary<int, double> { { BattleFixture.MSPD, 4 }, { BattleFixture.ACC, 100 } });
                GameObject go = NewUnitObject(1);
                LuaUnitUtil.SetFixedTimeTargetMoverInfo(go.GetInstanceID(), 1f, 0, 0, 6);
                LuaUnitUtil.SetBGCUMover(go.GetInstanceID(), 12);
                for (int i = 0; i < 8; i++)
                {
                    UnitPresentationTests.Frame(f);
                }
                Assert.InRange(go.transform.position.z, 2f, 4f);
                for (int i = 0; i < 8; i++)
                {
                    UnitPresentationTests.Frame(f);
                }
                Assert.Equal(6f, go.transform.position.z, 2);
                Assert.Equal(0f, go.transform.position.x, 2);

                u.Movement.MoveToPos(new CSPoint2D(10, 6));
                for (int i = 0; i < 10; i++)
                {
                    UnitPresentationTests.Frame(f);
                }
                Assert.True(go.transform.position.x > 1f);
                Assert.Equal(90f, go.transform.eulerAngles.y, 1);
            }
        }

        [Fact]
        public void U6_BuffEffectIsAttachedScaledHiddenAndRecycled()
        {
            using (BattleFixture f = NewEffectBattle())
            {
                CSCBuffCDesc buff = new CSCBuffCDesc();
                buff.id = 500;
                buff.is_scale_with_parent = 1;
                buff.scale = 2;
                CSCBuffCEfxDesc efx = UnitPresentationTests.Row<CSCBuffCEfxDesc>();
                efx.anchor = "root";
                efx.prefab_name = "Prefab/FX/boom";
                buff.efxs[0] = efx;
                CSCGameDB.GetInstance().AddBuffCDesc(buff.id, buff);
                f.AddUnit(1, ResID, 1, 2, 3);
                GameObject go = NewUnitObject(1);
                LuaUnitUtil.RefreshUnitEffectLevel(go.GetInstanceID(), 1, 1, 1, 1, 1, 1, 1);
                EffectFrame(f);

                LuaUnitUtil.OnBuffAdd(go.GetInstanceID(), buff.id, 1, 1, 0, 0, 0, 0);
                for (int i = 0; i < 10 && GameObject.Find("boom") == null; i++)
                {
                    EffectFrame(f);
                }
                GameObject boom = GameObject.Find("boom");
                Assert.NotNull(boom);
                Assert.Same(go.transform, boom.transform.parent);
                Assert.Equal(2f, boom.transform.position.x, 2);
                Assert.Equal(0.5f * 1.7f * 2f, boom.transform.localScale.x, 2);

                LuaUnitUtil.OnBuffSetActive(go.GetInstanceID(), buff.id, false);
                Assert.Equal(0f, boom.transform.localScale.x);

                LuaUnitUtil.OnBuffRemove(go.GetInstanceID(), buff.id, 1, 1);
                for (int i = 0; i < 20 && boom.activeSelf; i++)
                {
                    EffectFrame(f);
                }
                Assert.False(boom.activeSelf);
            }
        }
    }
}
