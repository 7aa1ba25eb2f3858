/*
 * Launches a projectile controller at a target during headless player runs and checks the flight
 * in two stages. Partway through, the explosion object is still inactive and the shell is above
 * the ground; after the landing, the explosion is active at the target's ground point and the
 * shell is back near the ground. A second case launches onto the point straight below and expects
 * the explosion almost at once, at the launch point's x and z.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests.Effects
{
    // A launched projectile flies a parabola onto its target's ground point and sets off its explosion there.
    [Collection("player")]
    public class ProjectileLaunchTests
    {
        [Fact]
        public void ParabolaLandsOnTheTargetAndFiresTheExplosion()
        {
            HeadlessPlayer.Reset();
            // Height is sampled at the origin only, and the landing checks take the same height to
            // hold at x = 10.
            float ground = LuaUtil.TerrainSampleHeight(Vector3.zero);
            var shell = new GameObject("shell");
            shell.transform.position = new Vector3(0f, ground, 0f);
            var ctrl = shell.AddComponent<ProjectileController>();
            ctrl.efxDestroyDelay = 2f;
            var explosion = new GameObject("explosion");
            explosion.SetActive(false);

            // targetPos has y = 0, but the explosion is expected at the sampled ground height plus
            // efxFixHeight.
            ctrl.Launch(new ProjectileInfo
            {
                explosionEfx = explosion,
                targetPos = new Vector3(10f, 0f, 0f),
                launchSpeed = 10f,
                gravity = 10f
            });

            HeadlessPlayer.Run(0.5f);
            Assert.False(explosion.activeSelf);
            Assert.True(shell.transform.position.y > ground + 1f, "the shell arcs up first");

            // After 1.1 seconds in all, the flight must have ended, so together with the first
            // check the landing falls between 0.5 and 1.1 seconds.
            HeadlessPlayer.Run(0.6f);
            Assert.True(explosion.activeSelf);
            Vector3 boom = explosion.transform.position;
            Assert.InRange(boom.x, 9.6f, 10.4f);
            Assert.Equal(0f, boom.z, 3);
            Assert.Equal(ground + ctrl.efxFixHeight, boom.y, 3);
            Assert.InRange(shell.transform.position.y, ground - 0.5f, ground + 0.5f);
        }

        [Fact]
        public void LaunchOntoThePointBelowExplodesThere()
        {
            HeadlessPlayer.Reset();
            var shell = new GameObject("shell");
            shell.transform.position = new Vector3(3f, 5f, 4f);
            var ctrl = shell.AddComponent<ProjectileController>();
            var explosion = new GameObject("explosion");
            explosion.SetActive(false);

            // There is no horizontal distance to the target, so 0.1 seconds is enough for the
            // explosion; its y is not checked.
            ctrl.Launch(new ProjectileInfo { explosionEfx = explosion, targetPos = new Vector3(3f, 0f, 4f), launchSpeed = 10f, gravity = 10f });
            HeadlessPlayer.Run(0.1f);
            Assert.True(explosion.activeSelf);
            Assert.Equal(3f, explosion.transform.position.x, 3);
            Assert.Equal(4f, explosion.transform.position.z, 3);
        }
    }
}
