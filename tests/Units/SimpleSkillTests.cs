/*
 * Sets up a shoot-type skill with one stage, two registered units and a bullet bundle, then checks
 * that starting the skill from the caster sets its Attack01 animator trigger after one frame. It
 * also checks that the frame leaves an active object named bullet. The skill descriptor's atkAnim1
 * and bulletEfx name the trigger and the bundle path that the asserts look for.
 */
using System.Collections.Generic;
using Game.Tests.Battle;
using ResourcesTests;
using UnityEngine;
using WELRODEX;
using Xunit;

namespace Game.Tests.Units
{
    // A simple skill as Lua starts it (LuaObjectUtil.StartSimpSkill), ticked by U1G.OnUpdate over
    // two units of a battle, its effects loaded from bundles.
    [Collection("player")]
    public class SimpleSkillTests
    {
        const int ResID = 102, SkillID = 31;

        /// <summary>
        /// Builds a unit object whose animator knows the Attack01 and Reborn triggers, registers it
        /// and initialises it as resource 102 with every effect level at 1.
        /// </summary>
        static GameObject NewUnit(int netID)
        {
            GameObject go = new GameObject("unit" + netID);
            Animator animator = go.AddComponent<Animator>();
            RuntimeAnimatorController controller = new RuntimeAnimatorController();
            controller.parameters = new[]
            {
                new AnimatorControllerParameter { name = "Attack01", type = AnimatorControllerParameterType.Trigger },
                new AnimatorControllerParameter { name = "Reborn", type = AnimatorControllerParameterType.Trigger },
            };
            animator.runtimeAnimatorController = controller;
            U1G.s_objIDMgr.AddObject(go);
            LuaObjectUtil.GObjInitAsUnit(go.GetInstanceID(), ResID, netID, 0);
            LuaUnitUtil.RefreshUnitEffectLevel(go.GetInstanceID(), 1, 1, 1, 1, 1, 1, 1);
            return go;
        }

        [Fact]
        public void ShootSkillFiresTheAttackTriggerAndABullet()
        {
            BundleFixture.Start();
            // The bundle's descriptor names its object bullet, which is the name GameObject.Find
            // looks up after the skill frame.
            BundleFixture.AddBundle("bullet_pfb", "Prefab/FX/bullet", "{\"name\":\"bullet\",\"type\":\"GameObject\"}");
            new GameObject("u1main").AddComponent<UILuaCrashEditorWnd>();
            using (BattleFixture f = new BattleFixture())
            {
                LuaUtil.SetCurrentRaceID(BattleFixture.RaceID);
                UnitPresentationTests.AddUnitDescs(ResID);
                CSCSkillCDesc skill = UnitPresentationTests.Row<CSCSkillCDesc>();
                skill.id = SkillID;
                skill.skillClass = U1.CSScene.CSST_SHOOTATK;
                skill.atkAnim1 = "Attack01";
                skill.bulletEfx = "Prefab/FX/bullet";
                skill.hitEfx1 = "Prefab/FX/boom";
                CSCGameDB.GetInstance().AddSkillCDesc(SkillID, skill);
                CSCSkillStageDesc stage = new CSCSkillStageDesc();
                // The stage id follows SkillID * 100 + 1, here 31 * 100 + 1 = 3101.
                stage.id = SkillID * 100 + 1;
                stage.stage_type = 1;
                stage.stage_param1 = 10;
                CSCGameDB.GetInstance().AddSkillStageDesc(stage.id, stage);

                // Battle units 1 and 2 stand at x 0 and x 4 on teams 1 and 2; each object below is
                // given the same net id as its battle unit.
                f.AddUnit(1, ResID, 1, 0, 0);
                f.AddUnit(2, ResID, 2, 4, 0);
                GameObject caster = NewUnit(1);
                GameObject target = NewUnit(2);
                UnitPresentationTests.Frame(f);
                // Before the skill starts the trigger is unset, so the later assert shows that the
                // skill set it.
                Assert.False(caster.GetComponent<Animator>().GetBool("Attack01"));

                LuaObjectUtil.StartSimpSkill(caster.GetInstanceID(), SkillID, target.GetInstanceID(), 1, 0, 4, 0);
                UnitPresentationTests.Frame(f);
                Assert.True(caster.GetComponent<Animator>().GetBool("Attack01"));
                GameObject bullet = GameObject.Find("bullet");
                Assert.NotNull(bullet);
                Assert.True(bullet.activeSelf);
            }
        }
    }
}
