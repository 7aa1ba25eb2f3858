/*
 * Tests bullets made through U1G.s_bulletMgr. Frame advances bundle loading and then U1G's update
 * and late update, in that order, as one game frame. A normal bullet flies from its start to its
 * target, spawns its hit effect there and is recycled. A server bullet whose attacker has no
 * presentation object is recycled as soon as it is created.
 */
using ResourcesTests;
using UnityEngine;
using Xunit;

namespace Game.Tests.Units
{
    // Bullets as Lua creates them through BGBulletObjMgr, ticked by U1G.OnUpdate, with their
    // effects loaded from bundles through the effect cache and the pool.
    [Collection("player")]
    public class BulletTests
    {
        /// <summary>
        /// Bundle work runs first so that loads it finishes are seen by the same frame's update.
        /// </summary>
        static void Frame()
        {
            BundleFixture.Frame();
            U1G.OnUpdate();
            U1G.OnLateUpdate();
        }

        [Fact]
        public void BulletFliesToItsTargetSpawnsTheHitEffectAndIsRecycled()
        {
            BundleFixture.Start();
            BundleFixture.AddBundle("bullet_pfb", "Prefab/FX/bullet", "{\"name\":\"bullet\",\"type\":\"GameObject\"}");
            // U1Main's own piece that U1G.OnUpdate asks for critical errors
            new GameObject("u1main").AddComponent<UILuaCrashEditorWnd>();

            // The bullet flies from the origin to 3, 0, 0 with attacker id 0 and the bullet and
            // boom prefabs.
            BulletConf conf = new BulletConf(Vector3.zero, new Vector3(3, 0, 0), "Prefab/FX/boom", "Prefab/FX/bullet",
                0, 0, 10f, 1, 1, 1, 1, 1, false);
            BulletInst bullet = U1G.s_bulletMgr.CreateBullet(BULLET_TYPE.NORM, conf);
            GameObject obj = bullet.bulletObj;
            Assert.Equal("bullet", obj.name);

            // After one frame the bullet is between x 0.5 and 1.5, and no hit effect exists yet.
            Frame();
            Assert.InRange(obj.transform.position.x, 0.5f, 1.5f);
            Assert.Null(GameObject.Find("boom"));

            // Four more frames bring it to the target, where the boom effect appears at x 3.
            for (int i = 0; i < 4; i++)
            {
                Frame();
            }
            GameObject hit = GameObject.Find("boom");
            Assert.NotNull(hit);
            Assert.Equal(3f, hit.transform.position.x, 3);

            // Up to ten further frames are allowed for the bullet to end. Once it does, its object
            // is deactivated.
            for (int i = 0; i < 10 && bullet.isActive; i++)
            {
                Frame();
            }
            Assert.False(bullet.isActive);
            Assert.False(obj.activeSelf);
        }

        [Fact]
        public void ServerBulletOfAnAttackerAlreadyGoneIsRecycled()
        {
            BundleFixture.Start();
            BundleFixture.AddBundle("bullet_pfb", "Prefab/FX/bullet", "{\"name\":\"bullet\",\"type\":\"GameObject\"}");
            new GameObject("u1main").AddComponent<UILuaCrashEditorWnd>();

            // attacker 12345 has no presentation object (left the battle before its bullet was made)
            BulletConf conf = new BulletConf(Vector3.zero, new Vector3(3, 0, 0), "Prefab/FX/boom", "Prefab/FX/bullet",
                12345, 0, 10f, 1, 1, 1, 1, 1, false);
            // A REAL bullet of attacker 12345 comes back already inactive with its object hidden.
            // One more frame then runs with it recycled.
            BulletInst bullet = U1G.s_bulletMgr.CreateBullet(BULLET_TYPE.REAL, conf);
            Assert.False(bullet.isActive);
            Assert.False(bullet.bulletObj.activeSelf);
            Frame();
        }
    }
}
