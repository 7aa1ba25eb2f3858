/*
 * Two tests of OrbitFlyController. The first drives a drone directly. Born around a center at y 5,
 * it must stay within the patrol sizes (2 across x and y, 1 along z, each with 0.05 slack) yet
 * move more than 0.5 from the center. After a hit order on a target 10 along x, its hit effect
 * appears only between 0.8 s and 1.2 s, within 0.6 of the target. The second plays a drone prefab
 * from a test bundle on a unit through Lua's effect call and checks that its drone ends up
 * patrolling near the unit.
 */
using Game.Tests.Battle;
using Game.Tests.Units;
using ResourcesTests;
using UnityEngine;
using Xunit;

namespace Game.Tests.Effects
{
    // An escort drone circles its center after birth, then on a hit order flies onto the target and shows its hit effect.
    [Collection("player")]
    public class DroneFlightTests
    {
        [Fact]
        public void DronePatrolsItsCenterThenStrikesTheTarget()
        {
            HeadlessPlayer.Reset();
            var center = new GameObject("center");
            center.transform.position = new Vector3(0f, 5f, 0f);
            var drone = new GameObject("drone").AddComponent<OrbitFlyController>();
            drone.attackFlySpeedCurve = new AnimationCurve();
            drone.randomPatrolParam = false;
            drone.patrolA = 2f;
            drone.patrolB = 2f;
            drone.patrolC = 1f;
            var hit = new GameObject("hit");
            // Starts hidden, so activeSelf shows when the drone has turned the hit effect on.
            hit.SetActive(false);
            drone.SetHitEfx(hit, 1f);
            drone.OnBorn(null, center.transform, Vector3.zero);

            HeadlessPlayer.Run(1.5f);
            Vector3 p = drone.transform.position - center.transform.position;
            Assert.True(new Vector2(p.x, p.y).magnitude <= 2.05f);
            Assert.InRange(p.z, -1.05f, 1.05f);
            Assert.True(p.magnitude > 0.5f, "the drone has left its center");

            var target = new GameObject("target");
            target.transform.position = new Vector3(10f, 0f, 0f);
            drone.HitTarget(target, 1f, 0f);
            HeadlessPlayer.Run(0.8f);
            Assert.False(hit.activeSelf);

            HeadlessPlayer.Run(0.4f);
            Assert.True(hit.activeSelf);
            Assert.True(Vector3.Distance(target.transform.position, hit.transform.position) < 0.6f);
        }

        [Fact]
        public void DroneEffectPlayedOnAUnitBirthsItsDronesAroundTheUnit()
        {
            BundleFixture.Start();
            // The bundle's JSON describes a root with a DroneEffectController and one child d1
            // carrying the same fixed patrol sizes as the first test.
            BundleFixture.AddBundle("drones_pfb", "Prefab/FX/drones", "{\"name\":\"drones\",\"type\":\"GameObject\"," +
                "\"components\":[{\"type\":\"DroneEffectController\"}],\"children\":[{\"name\":\"d1\",\"components\":[{\"type\":\"OrbitFlyController\"," +
                "\"fields\":{\"randomPatrolParam\":false,\"patrolA\":2,\"patrolB\":2,\"patrolC\":1}}]}]}");
            new GameObject("u1main").AddComponent<UILuaCrashEditorWnd>();
            using (BattleFixture f = new BattleFixture())
            {
                LuaUtil.SetCurrentRaceID(BattleFixture.RaceID);
                UnitPresentationTests.AddUnitDescs(101);
                f.AddUnit(1, 101, 1, 2, 3);
                GameObject go = new GameObject("unit1");
                U1G.s_objIDMgr.AddObject(go);
                LuaObjectUtil.GObjInitAsUnit(go.GetInstanceID(), 101, 1, 0);
                BodyEffectStepTests.Frame(f);

                LuaObjectUtil.GObjEfxPlay(go.GetInstanceID(), "Prefab/FX/drones", 0, 1, 0, 0, 0, 5, 0);
                // Found by name right after the play call, so the prefab's child must already
                // exist in the scene at that point.
                Transform drone = GameObject.Find("d1").transform;
                for (int i = 0; i < 20; i++)
                {
                    BodyEffectStepTests.Frame(f);
                }
                float d = Vector3.Distance(go.transform.position, drone.position);
                Assert.InRange(d, 0.5f, 2.3f);     // patrolling round the unit
            }
        }
    }
}
