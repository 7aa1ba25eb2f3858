using UnityEngine;
using Xunit;

namespace Game.Tests.Effects
{
    // E2: projectile flight controllers, run as components in the player's frames.
    [Collection("player")]
    public class ProjectileFlightTests
    {
        [Fact]
        public void BezierBulletArcsOverAndLandsOnItsTarget()
        {
            HeadlessPlayer.Reset();
            var launcher = new GameObject("launcher");
            var bullet = new GameObject("bullet");
            bullet.transform.SetParent(launcher.transform, false);
            var target = new GameObject("target");
            target.transform.position = new Vector3(10f, 0f, 0f);

            var bezier = bullet.AddComponent<BezierController>();
            bezier.speedCurve = new AnimationCurve();
            bezier.p1 = new Vector3(0f, 0.5f, 0f);
            bezier.p2 = new Vector3(0f, 0.5f, 0f);
            bezier.totalTime = 1f;
            bezier.SetTargetTrans(target.transform);

            HeadlessPlayer.Run(0.5f);
            Vector3 mid = bullet.transform.position;
            Assert.InRange(mid.x, 3f, 7f);
            Assert.True(mid.y > 2f, "the bullet arcs above the straight line");
            Assert.True(Vector3.Dot(bullet.transform.forward, Vector3.right) > 0.5f, "it faces its motion");

            HeadlessPlayer.Run(1f);
            Assert.Equal(0f, Vector3.Distance(target.transform.position, bullet.transform.position), 3);
        }
    }
}
