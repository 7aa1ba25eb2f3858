/*
 * Checks unit presentation pieces one test each: animator parameters driven by movement and queued
 * triggers, a timed born mover, buff effects and their hiding, removal and cancellation, body
 * effects on the renderer, anchored effects, the hero camera and weapon, and drones. Each test
 * builds a battle fixture, adds battle units and creates matching unit objects. It then steps
 * frames of 1/15 s and asserts on transforms, animator values, material properties or bundle
 * reference counts. Tests that load effects use NewEffectBattle and EffectFrame, so the bundle
 * manager and object pool advance along with the battle.
 */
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
        /// <summary>
        /// Resource 101, the same id that UnitPresentationTests.NewBattle registers descriptors
        /// for.
        /// </summary>
        const int ResID = 101;

        // A unit object holding the given parts, registered and initialised as Lua does.
        static GameObject NewUnitObject(int netID, params System.Type[] parts)
        {
            // The parts are added when the object is created, so they already exist when
            // GObjInitAsUnit initialises it.
            GameObject go = new GameObject("unit" + netID, parts);
            U1G.s_objIDMgr.AddObject(go);
            LuaObjectUtil.GObjInitAsUnit(go.GetInstanceID(), ResID, netID, 0);
            return go;
        }

        // A battle whose effects load from bundles ("Prefab/FX/boom" is one), as in the bullet tests.
        static BattleFixture NewEffectBattle()
        {
            // Unlike UnitPresentationTests.NewBattle, this starts the bundle fixture instead of
            // resetting the headless player; the caller owns the returned fixture and disposes it.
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
            // UnitPresentationTests.Frame does not call these two, so tests that wait on bundle
            // loads or on pooled recycling step with EffectFrame.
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
        public void AnimatorFollowsMovementAndAppliesQueuedTriggers()
        {
            using (BattleFixture f = UnitPresentationTests.NewBattle())
            {
                // The unit's presentation descriptor is changed in place before the object is
                // initialised from it.
                CSCUnitCDesc c = CSCGameDB.GetInstance().GetUnitCDesc(ResID);
                c.move_type = 2;
                c.base_speed = 4;
                CSBattleUnit u = f.AddUnit(1, ResID, 1, 0, 0, new Dictionary<int, double> { { BattleFixture.MSPD, 4 }, { BattleFixture.ACC, 100 } });
                GameObject go = new GameObject("unit1");
                Animator animator = go.AddComponent<Animator>();
                animator.runtimeAnimatorController = new RuntimeAnimatorController();
                animator.runtimeAnimatorController.name = "unit_display";
                animator.runtimeAnimatorController.parameters = new[] {
                    Param("Hor", AnimatorControllerParameterType.Float), Param("Ver", AnimatorControllerParameterType.Float),
                    Param("Attack01", AnimatorControllerParameterType.Trigger), Param("Skill01", AnimatorControllerParameterType.Trigger) };
                U1G.s_objIDMgr.AddObject(go);
                LuaObjectUtil.GObjInitAsUnit(go.GetInstanceID(), ResID, 1, 0);
                UnitPresentationTests.Frame(f);
                Assert.Equal(0f, animator.GetFloat("Ver"));

                u.Movement.MoveToPos(new CSPoint2D(10, 0));
                // Ten frames are 10/15 ≈ 0.67 s of moving toward x 10, after which Ver must exceed
                // 0.5 and the animator's playback speed must match Ver.
                for (int i = 0; i < 10; i++)
                {
                    UnitPresentationTests.Frame(f);
                }
                Assert.True(animator.GetFloat("Ver") > 0.5f);
                Assert.Equal(animator.GetFloat("Ver"), animator.speed, 2);

                // Both triggers are queued before a frame runs; the first frame applies only
                // Attack01 and the next applies Skill01, so queued triggers are set one per frame
                // in the order they were queued.
                LuaObjectUtil.AnimStateCommTrigger(go.GetInstanceID(), "Attack01");
                LuaObjectUtil.AnimStateCommTrigger(go.GetInstanceID(), "Skill01");
                UnitPresentationTests.Frame(f);
                Assert.True(animator.GetBool("Attack01"));
                Assert.False(animator.GetBool("Skill01"));
                UnitPresentationTests.Frame(f);
                Assert.True(animator.GetBool("Skill01"));

                // without U1Main's frame rate the floats and speed are refreshed every 0.5 s
                LuaUnitUtil.OnAnimatorPause(go.GetInstanceID());
                // Eight frames are 8/15 ≈ 0.53 s, just past one 0.5 s refresh, after which the
                // paused animator's speed reads 0.
                for (int i = 0; i < 8; i++)
                {
                    UnitPresentationTests.Frame(f);
                }
                Assert.Equal(0f, animator.speed);
            }
        }

        [Fact]
        public void BornMoverReachesItsTargetInTimeThenTheUnitTurnsToItsWay()
        {
            using (BattleFixture f = UnitPresentationTests.NewBattle())
            {
                CSCUnitCDesc c = CSCGameDB.GetInstance().GetUnitCDesc(ResID);
                c.move_type = 2;
                c.base_speed = 4;
                CSBattleUnit u = f.AddUnit(1, ResID, 1, 0, 6, new Dictionary<int, double> { { BattleFixture.MSPD, 4 }, { BattleFixture.ACC, 100 } });
                GameObject go = NewUnitObject(1);
                // The mover gets 1 s to reach (0, 0, 6), the battle unit's position. After 8
                // frames (≈0.53 s) it must be between z 2 and 4, e.g. 6 × 8/15 = 3.2 at a steady
                // rate. After 16 frames (≈1.07 s) it must be at z 6 with x still 0.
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

                // Once the unit has arrived, a battle move toward +x must show in the transform,
                // and a yaw of 90° is Unity's facing along +x.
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
        public void BuffEffectIsAttachedScaledHiddenAndRecycled()
        {
            using (BattleFixture f = NewEffectBattle())
            {
                // Buff 500 scales its effect with the unit and by 2, and its single effect uses
                // the boom prefab at anchor root.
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
                // The effect loads from a bundle, so the loop steps up to 10 effect frames until
                // an object named boom exists.
                for (int i = 0; i < 10 && GameObject.Find("boom") == null; i++)
                {
                    EffectFrame(f);
                }
                GameObject boom = GameObject.Find("boom");
                Assert.NotNull(boom);
                Assert.Same(go.transform, boom.transform.parent);
                // The effect sits at the unit's x of 2, and its scale is 0.5 × 1.7 × 2 = 1.7,
                // where 0.5 is the value given to BattleFixture.AddUnitDesc and 2 is buff.scale.
                Assert.Equal(2f, boom.transform.position.x, 2);
                Assert.Equal(0.5f * 1.7f * 2f, boom.transform.localScale.x, 2);

                // Deactivating the buff hides the effect by zeroing its scale, and this is checked
                // at once with no frame in between.
                LuaUnitUtil.OnBuffSetActive(go.GetInstanceID(), buff.id, false);
                Assert.Equal(0f, boom.transform.localScale.x);

                LuaUnitUtil.OnBuffRemove(go.GetInstanceID(), buff.id, 1, 1);
                // Removal is not immediate: the loop gives up to 20 effect frames for the effect
                // object to become inactive.
                for (int i = 0; i < 20 && boom.activeSelf; i++)
                {
                    EffectFrame(f);
                }
                Assert.False(boom.activeSelf);
            }
        }

        [Fact]
        public void BaseBuffEffectIsKnownByItsBuffAndTurnsOffAndOnAgain()
        {
            using (BattleFixture f = NewEffectBattle())
            {
                CSCBuffCDesc buff = new CSCBuffCDesc();
                buff.id = 501;
                // Display type 1 with one effect; the buff is then added twice with the same
                // arguments.
                buff.disp_type = 1;
                CSCBuffCEfxDesc efx = UnitPresentationTests.Row<CSCBuffCEfxDesc>();
                efx.prefab_name = "Prefab/FX/boom";
                buff.efxs[0] = efx;     // the second slot stays empty
                CSCGameDB.GetInstance().AddBuffCDesc(buff.id, buff);
                f.AddUnit(1, ResID, 1, 2, 3);
                GameObject go = NewUnitObject(1);
                EffectFrame(f);

                LuaUnitUtil.OnBuffAdd(go.GetInstanceID(), buff.id, 1, 1, 0, 5, 0, 0);
                LuaUnitUtil.OnBuffAdd(go.GetInstanceID(), buff.id, 1, 1, 0, 5, 0, 0);
                BGCUBuffDisplay display = go.GetComponent<BGCUCompCache>().CBuffDisplay;
                Assert.True(display.HasBuff(buff.id));
                // The effect is read straight from the display's buffEfxs after the two adds, with
                // no frame run.
                GameObject boom = display.buffEfxs[1].efxs[0];

                // Turning the buff off and on again toggles the effect's scale between 0 and 1
                // without a frame.
                LuaUnitUtil.OnBuffSetActive(go.GetInstanceID(), buff.id, false);
                Assert.Equal(0f, boom.transform.localScale.x);
                LuaUnitUtil.OnBuffSetActive(go.GetInstanceID(), buff.id, true);
                Assert.Equal(1f, boom.transform.localScale.x);
            }
        }

        [Fact]
        public void BuffRemovedBeforeItsDelayedAddDelayedEffectOrLoadLeavesNoEffect()
        {
            using (BattleFixture f = NewEffectBattle())
            {
                // Three buffs share the boom effect; only 503's effect has a 0.5 s delay.
                for (int id = 502; id <= 504; id++)
                {
                    CSCBuffCDesc buff = new CSCBuffCDesc();
                    buff.id = id;
                    CSCBuffCEfxDesc efx = UnitPresentationTests.Row<CSCBuffCEfxDesc>();
                    efx.anchor = "root";
                    efx.prefab_name = "Prefab/FX/boom";
                    efx.delay = id == 503 ? 0.5f : 0;
                    buff.efxs[0] = efx;
                    CSCGameDB.GetInstance().AddBuffCDesc(buff.id, buff);
                }
                f.AddUnit(1, ResID, 1, 2, 3);
                GameObject go = NewUnitObject(1);
                EffectFrame(f);
                BGCUBuffDisplay display = go.GetComponent<BGCUCompCache>().CBuffDisplay;

                // 502 is added after 0.5 s, 503 shows its effect after 0.5 s, 504's effect is still loading
                for (int id = 502; id <= 504; id++)
                {
                    // Each buff is removed right after being added, in the same frame; the second
                    // argument carries the same id in both calls.
                    LuaUnitUtil.OnBuffAdd(go.GetInstanceID(), id, id, 1, 0, 0, id == 502 ? 0.5f : 0, 0);
                    LuaUnitUtil.OnBuffRemove(go.GetInstanceID(), id, id, 1);
                }
                // 20 frames are 1.33 s, well past the 0.5 s delays, so any late add, late effect
                // or finished load would have shown by now.
                for (int i = 0; i < 20; i++)
                {
                    EffectFrame(f);
                }
                Assert.False(display.HasBuff(502));
                Assert.False(display.HasBuff(503));
                Assert.False(display.HasBuff(504));
                Assert.Null(GameObject.Find("boom"));
            }
        }

        /// <summary>
        /// Reads the _ShineIntensity float from the renderer's property block rather than from its
        /// material.
        /// </summary>
        static float Shine(MeshRenderer renderer)
        {
            MaterialPropertyBlock block = new MaterialPropertyBlock();
            renderer.GetPropertyBlock(block);
            return block.GetFloat("_ShineIntensity");
        }

        [Fact]
        public void ShineRisesOverItsChargeTimeAndFallsThreeTimesFasterOnStop()
        {
            using (BattleFixture f = UnitPresentationTests.NewBattle())
            {
                ShaderConst.Init();     // as the game init's Start does
                f.AddUnit(1, ResID, 1, 0, 0);
                GameObject go = NewUnitObject(1, typeof(MeshRenderer));
                MeshRenderer renderer = go.GetComponent<MeshRenderer>();
                UnitPresentationTests.Frame(f);

                // Nine frames are 9/15 = 0.6 s and the intensity reads 0.6, a rise of 1 per
                // second.
                LuaUnitUtil.OnBodyEffectStart(go.GetInstanceID(), (int)BGCUBodyEffectType.SHINE, 5f, "", 1f, false, 1f);
                for (int i = 0; i < 9; i++)
                {
                    UnitPresentationTests.Frame(f);
                }
                Assert.Equal(0.6f, Shine(renderer), 2);

                // After the stop, one frame drops it from 0.6 to 0.4, which is 0.2 per 1/15 s or 3
                // per second, three times the rise. Three more frames would take it below 0, and
                // it reads exactly 0.
                LuaUnitUtil.OnBodyEffectStop(go.GetInstanceID(), (int)BGCUBodyEffectType.SHINE, "");
                UnitPresentationTests.Frame(f);
                Assert.Equal(0.4f, Shine(renderer), 2);
                for (int i = 0; i < 3; i++)
                {
                    UnitPresentationTests.Frame(f);
                }
                Assert.Equal(0f, Shine(renderer));
            }
        }

        [Fact]
        public void BurnDownKeepsTheTextureAnotherEffectChangedLoaded()
        {
            using (BattleFixture f = NewEffectBattle())
            {
                // The skin texture and the burn material come from their own bundles, so their
                // reference counts can be read from the bundle manager.
                BundleFixture.AddBundle("tex_skin", "Texture/skin", "{\"name\":\"skin\",\"type\":\"Texture\"}");
                BundleFixture.AddBundle("mat_burn", "Material/BurnDown.mat", "{\"name\":\"BurnDown\",\"type\":\"Material\"}");
                ShaderConst.Init();
                f.AddUnit(1, ResID, 1, 0, 0);
                GameObject go = NewUnitObject(1, typeof(MeshRenderer));
                // The body gets a material with the U1/Obj/Standard shader for the body effects to
                // work on.
                go.GetComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("U1/Obj/Standard"));
                EffectFrame(f);

                LuaUnitUtil.OnBodyEffectStart(go.GetInstanceID(), (int)BGCUBodyEffectType.CHANGE_TEXTURE, -1f, "Texture/skin", 0f, false);
                Assert.Equal(1, BGAssetBundleManager.Instance.GetLoadedBundle("tex_skin").refCount);
                // the body has no bump map, so the burn's slice guide was never added and its revert finds nothing
                LuaUnitUtil.OnBodyEffectStart(go.GetInstanceID(), (int)BGCUBodyEffectType.BURNDOWN, 0.5f, "Material/BurnDown.mat", 0f, false);
                // Twelve frames are 0.8 s, past the burn's 0.5 s; the texture bundle must still be
                // held once, so the burn's end has not released what the texture change loaded.
                for (int i = 0; i < 12; i++)
                {
                    EffectFrame(f);
                }
                Assert.Equal(1, BGAssetBundleManager.Instance.GetLoadedBundle("tex_skin").refCount);
            }
        }

        [Fact]
        public void AnchoredEffectsFollowTheirAnchorOrStayBehindAndHideOnDeath()
        {
            using (BattleFixture f = NewEffectBattle())
            {
                // Unit 1 stands at (2, 3); chest01 is a child 1.5 up from the unit's origin, and
                // one frame puts it at the unit's x.
                f.AddUnit(1, ResID, 1, 2, 3);
                GameObject go = NewUnitObject(1);
                Transform chest = new GameObject("chest01").transform;
                chest.SetParent(go.transform);
                chest.localPosition = new Vector3(0, 1.5f, 0);
                EffectFrame(f);
                Assert.Equal(2f, chest.position.x, 2);

                // Both calls play the boom effect with the same anchor arguments; flags 1 | 2 make
                // it a child of chest01, while flags 0 leave it unparented at chest01's position.
                int follow = LuaObjectUtil.GObjEfxPlay(go.GetInstanceID(), "Prefab/FX/boom", 3, 1, 0, 0, 0, 5, 1 | 2);
                int stay = LuaObjectUtil.GObjEfxPlay(go.GetInstanceID(), "Prefab/FX/boom", 3, 1, 0, 0, 0, 5, 0);
                GameObject followEfx = U1G.s_objIDMgr.GetObjectByInstanceID(follow);
                GameObject stayEfx = U1G.s_objIDMgr.GetObjectByInstanceID(stay);
                Assert.NotSame(followEfx, stayEfx);
                Assert.Same(chest, followEfx.transform.parent);
                Assert.Equal(chest.position, followEfx.transform.position);
                Assert.Null(stayEfx.transform.parent);
                Assert.Equal(chest.position, stayEfx.transform.position);

                // Death hides only the effect attached to the unit; the one left in the world
                // stays active.
                LuaUnitUtil.OnDead(go.GetInstanceID());
                Assert.False(followEfx.activeSelf);
                Assert.True(stayEfx.activeSelf);
            }
        }

        [Fact]
        public void CameraFollowsTheHeroAndTheWeaponGoesToItsHand()
        {
            BundleFixture.Start();
            // The gun prefab and gun_ctrl controller bundles back the equipment and weapon type
            // set up below.
            BundleFixture.AddBundle("gun_pfb", "Prefab/Weapon/gun", "{\"name\":\"gun\",\"type\":\"GameObject\"}");
            BundleFixture.AddBundle("gun_ctrl", "Animator/gun_ctrl", "{\"name\":\"gun_ctrl\",\"type\":\"RuntimeAnimatorController\"}");
            new GameObject("u1main").AddComponent<UILuaCrashEditorWnd>();
            GameObject cam = new GameObject("camera");
            cam.tag = "MainCamera";
            cam.AddComponent<Camera>();
            using (BattleFixture f = new BattleFixture())
            {
                const int HeroResID = CSConstDefine.CS_CONSTVAL.HeroUnitID;
                LuaUtil.SetCurrentRaceID(BattleFixture.RaceID);
                UnitPresentationTests.AddUnitDescs(HeroResID);
                CSCEquipDesc equip = new CSCEquipDesc();
                equip.id = 7;
                equip.prefab_path = "Prefab/Weapon/gun";
                // Equipment 7 uses weapon type 2, whose animator path names the gun_ctrl bundle;
                // type 1 is registered with an empty descriptor.
                equip.weapon_type = 2;
                CSCGameDB.GetInstance().AddEquipDesc(equip.id, equip);
                CSCGameDB.GetInstance().AddWeaponTypeDesc(1, new CSCWeaponTypeDesc());
                CSCWeaponTypeDesc weaponType = new CSCWeaponTypeDesc();
                weaponType.animator = "Animator/gun_ctrl";
                CSCGameDB.GetInstance().AddWeaponTypeDesc(2, weaponType);
                CSBattleUnit u = f.AddUnit(1, HeroResID, BattleLogicUtil.myTeamIdx, 0, 0, new Dictionary<int, double> { { BattleFixture.MSPD, 4 }, { BattleFixture.ACC, 100 } });
                GameObject hero = new GameObject("hero", typeof(Animator));
                // The hand is nested as root/Bip01/Bip01 Prop2 under the hero, the path the weapon
                // is expected under.
                Transform hand = new GameObject("Bip01 Prop2").transform;
                hand.SetParent(new GameObject("Bip01").transform);
                hand.parent.SetParent(new GameObject("root").transform);
                hand.parent.parent.SetParent(hero.transform);
                U1G.s_objIDMgr.AddObject(hero);
                LuaObjectUtil.GObjInitAsUnit(hero.GetInstanceID(), HeroResID, 1, 0);
                // the camera places itself in Update, after the hero was placed in the LateUpdate before
                UnitPresentationTests.Frame(f);
                UnitPresentationTests.Frame(f);
                // After two frames the camera sits 13 up and 9 back from the hero, pitched 55°.
                Assert.Equal(hero.transform.position + new Vector3(0, 13, -9), cam.transform.position);
                Assert.Equal(55f, cam.transform.eulerAngles.x, 2);

                u.Movement.MoveToPos(new CSPoint2D(10, 0));
                // Fifteen frames are 1 s of the hero moving toward x 10. The camera's x must stay
                // between 0.5 and 5.5 past the hero, and its z stays at −9 since the hero's z is
                // 0.
                for (int i = 0; i < 15; i++)
                {
                    UnitPresentationTests.Frame(f);
                }
                Assert.InRange(cam.transform.position.x, 0.5f, hero.transform.position.x + 5.5f);
                Assert.Equal(-9f, cam.transform.position.z, 2);

                // Switching to equipment 7 is checked with no frame run: the model_weapon child
                // must sit at the hand, and the hero's animator must use the gun_ctrl controller.
                LuaObjectUtil.GObjSwitchWeapon(hero.GetInstanceID(), 7);
                Transform weapon = hand.Find("model_weapon");
                Assert.NotNull(weapon);
                Assert.Equal(hand.position, weapon.position);
                Assert.Equal("gun_ctrl", hero.GetComponent<Animator>().runtimeAnimatorController.name);
            }
        }

        [Fact]
        public void DronesSpawnAtTheCentreFlyAtTheTargetAndAreRecycled()
        {
            using (BattleFixture f = NewEffectBattle())
            {
                // The drone prefab's descriptor gives it an OrbitFlyController, the component the
                // test counts drones by.
                BundleFixture.AddBundle("drone_pfb", "Prefab/FX/drone", "{\"name\":\"drone\",\"type\":\"GameObject\"," +
                    "\"components\":[{\"type\":\"OrbitFlyController\",\"fields\":{\"attackFlySpeedCurve\":{}}}]}");
                // function_comp is set before the unit object is initialised; the cache is then
                // expected to hold a drone controller.
                CSCGameDB.GetInstance().GetUnitCDesc(ResID).function_comp = 1;
                f.AddUnit(1, ResID, 1, 0, 0);
                f.AddUnit(2, ResID, 2, 8, 0);
                GameObject go = NewUnitObject(1);
                // The root child is the point the drones are expected to spawn at and be centred
                // on.
                Transform centre = new GameObject("root").transform;
                centre.SetParent(go.transform);
                GameObject target = NewUnitObject(2);
                EffectFrame(f);
                BGCUDroneController drones = go.GetComponent<BGCUCompCache>().CDroneCtrl;
                drones.dronePath = "Prefab/FX/drone";     // as Lua sets it through the wrap

                // The number is a total: a second call with 2 leaves two drones, not four.
                LuaUnitUtil.OnSpawnDroneToNumber(go.GetInstanceID(), 2);
                OrbitFlyController[] spawned = Object.FindObjectsOfType<OrbitFlyController>();
                Assert.Equal(2, spawned.Length);
                Assert.Same(centre, spawned[0].center);
                Assert.Equal(centre.position, spawned[1].transform.position);
                LuaUnitUtil.OnSpawnDroneToNumber(go.GetInstanceID(), 2);
                Assert.Equal(2, Object.FindObjectsOfType<OrbitFlyController>().Length);

                // The target stands 8 units along x. After 6 frames (0.4 s) the first drone must
                // be within 3 of it and still active; after 6 more (0.8 s in all) both drones must
                // be inactive.
                LuaUnitUtil.OnAttackTarget(go.GetInstanceID(), target.GetInstanceID(), 0.5f, 0, 0, "", 1, 1);
                for (int i = 0; i < 6; i++)
                {
                    EffectFrame(f);
                }
                Assert.True(Vector3.Distance(spawned[0].transform.position, target.transform.position) < 3f);
                Assert.True(spawned[0].gameObject.activeSelf);
                for (int i = 0; i < 6; i++)
                {
                    EffectFrame(f);
                }
                Assert.False(spawned[0].gameObject.activeSelf);
                Assert.False(spawned[1].gameObject.activeSelf);
            }
        }
    }
}
