/*
 * Two bullet controllers run by the headless player. Halfway through its 1 s flight,
 * BezierController, aimed at a target 10 along x, must be partway along, above the straight path
 * and facing along x. Once the flight is over it must sit on the target. SnipeBulletController
 * first shows its line to the target while the bullet waits at its start. It hides the line after
 * its delay, then flies to the target and hides the objects listed to disappear.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests.Effects
{
    // Projectile flight controllers, added at run time and run as components in the player's frames.
    [Collection("player")]
    public class ProjectileFlightTests
    {
        [Fact]
        public void BezierBulletArcsOverAndLandsOnItsTarget()
        {
            HeadlessPlayer.Reset();
            var launcher = new GameObject("launcher");
            var bullet = new GameObject("bullet");
            // Parented at local zero under a launcher at the origin, so the bullet starts at the
            // world origin.
            bullet.transform.SetParent(launcher.transform, false);
            var target = new GameObject("target");
            target.transform.position = new Vector3(10f, 0f, 0f);

            var bezier = bullet.AddComponent<BezierController>();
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
            // By 1.5 s the 1 s flight is over, and the bullet must be on the target to three
            // decimal places.
            Assert.Equal(0f, Vector3.Distance(target.transform.position, bullet.transform.position), 3);
        }

        [Fact]
        public void SnipeBulletShowsItsLineThenFliesToTheTargetAndHidesItsParts()
        {
            HeadlessPlayer.Reset();
            var bullet = new GameObject("snipe");
            var line = new GameObject("line");
            line.transform.SetParent(bullet.transform, false);
            var lineRenderer = line.AddComponent<LineRenderer>();
            lineRenderer.positionCount = 2;
            // Starts inactive, so the first tick's check shows the controller turning it on.
            line.SetActive(false);
            var flash = new GameObject("flash");
            var target = new GameObject("target");
            target.transform.position = new Vector3(0f, 0f, 3f);

            var snipe = bullet.AddComponent<SnipeBulletController>();
            snipe.needToDisApear = new System.Collections.Generic.List<GameObject> { flash };
            snipe.targetTans = target.transform;
            snipe.startPos = new Vector3(0f, 0f, -2f);
            snipe.speed = 0.5f;
            snipe.lineDisappearDelay = 0.2f;
            snipe.attack = true;

            HeadlessPlayer.Tick(1f / 30f);
            Assert.True(line.activeSelf);
            // 5 is the distance from the start z of -2 to the target's z of 3.
            Assert.Equal(5f, lineRenderer.GetPosition(1).z, 4);
            Assert.Equal(-2f, bullet.transform.position.z, 4);

            HeadlessPlayer.Run(0.3f);
            Assert.False(line.activeSelf);
            Assert.True(flash.activeSelf);

            HeadlessPlayer.Run(0.5f);
            Assert.True((target.transform.position - bullet.transform.position).sqrMagnitude < 0.1f);
            Assert.False(flash.activeSelf);
        }
    }
}
