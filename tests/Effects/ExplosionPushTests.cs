using Game.Tests.Battle;
using Game.Tests.Units;
using ResourcesTests;
using UnityEngine;
using Xunit;

namespace Game.Tests.Effects
{
    // An explosion trigger's blast that reaches a living unit is kept, and pushes its ragdoll bodies once when the
    // ragdoll death display turns the ragdoll on; once the ragdoll is on, an explosion from Lua pushes at once.
    [Collection("player")]
    public class ExplosionPushTests
    {
        const int ResID = 102;

        [Fact]
        public void ExplosionPushesTheRagdollBodiesOfADyingUnit()
        {
            HeadlessPlayer.Reset();
            Application.platform = RuntimePlatform.LinuxPlayer;
            BundleFixture.Start();
            new GameObject("u1main").AddComponent<UILuaCrashEditorWnd>();
            using (BattleFixture f = new BattleFixture())
            {
                LuaUtil.SetCurrentRaceID(BattleFixture.RaceID);
                UnitPresentationTests.AddUnitDescs(ResID);
                CSCUnitEffectCDesc death = UnitPresentationTests.Row<CSCUnitEffectCDesc>();
                death.id = ResID * 100;
                death.uefxclass = "Ragdoll";
                death.uefx_delay = 1f;
                death.uefx_duration = 1f;
                CSCGameDB.GetInstance().AddUnitEffectCDesc(death.id, death);
                f.AddUnit(1, ResID, 1, 2, 3);
                GameObject go = new GameObject("unit1");
                BoxCollider unitCollider = go.AddComponent<BoxCollider>();
                Animator animator = go.AddComponent<Animator>();
                GameObject chest = new GameObject("chest01");
                chest.transform.SetParent(go.transform);
                chest.transform.localPosition = new Vector3(0, 1.5f, 0);
                Rigidbody body = chest.AddComponent<Rigidbody>();
                U1G.s_objIDMgr.AddObject(go);
                LuaObjectUtil.GObjInitAsUnit(go.GetInstanceID(), ResID, 1, 0);
                BodyEffectStepTests.Frame(f);
                Assert.True(body.isKinematic);

                // an explosion trigger enabled beside the unit, 2 to the side of its chest, finds the unit's collider
                ExplosionPhysicsEffectTrigger trigger = new GameObject("explosion").AddComponent<ExplosionPhysicsEffectTrigger>();
                trigger.transform.position = chest.transform.position - 2 * Vector3.right;
                trigger.explosionOnGround = false;
                trigger.layerMask = 1 << go.layer;
                trigger.force = 10f;
                BodyEffectStepTests.Frame(f);
                BodyEffectStepTests.Frame(f);
                Assert.Equal(Vector3.zero, body.velocity);

                LuaObjectUtil.StartDeathDisplay(go.GetInstanceID(), 0, 0, 1, 1, 0, 0f, 0, 0);
                Assert.False(body.isKinematic);
                Assert.False(animator.enabled);
                // once: along (2, 2, 0) from 2 below the explosion (upwards modifier 2), force 10 faded to 0.8 at 2 of radius 10
                Vector3 pushed = body.velocity;
                Assert.True(Vector3.Distance(new Vector3(1, 1, 0).normalized * 8f, pushed) < 1e-3f, pushed.ToString());
                Assert.False(unitCollider.enabled);

                f.lua.DoString("function Explode(id, x, y, z) LuaUnitUtil.OnExplosion(id, 5, { x = x, y = y, z = z }, 10, 2) end");
                Vector3 at = go.transform.position - Vector3.right;     // beside the unit, on its ground
                f.lua.GetLuaFunction("Explode").Call(go.GetInstanceID(), at.x, at.y, at.z);
                Assert.True(body.velocity.magnitude > pushed.magnitude);
            }
        }
    }
}
