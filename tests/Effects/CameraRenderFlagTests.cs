/*
 * Checks that CameraLRMirror, after one player frame, negates the camera projection's m00 while
 * m11 and m22 stay as they were, each compared to five decimal places.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests.Effects
{
    // Camera render flags: the left-right mirror negates the projection's x axis.
    [Collection("player")]
    public class CameraRenderFlagTests
    {
        [Fact]
        public void LRMirrorFlipsTheProjectionsXAxis()
        {
            HeadlessPlayer.Reset();
            var go = new GameObject("cam");
            var cam = go.AddComponent<Camera>();
            // Read before the mirror is added, so the baseline is the unmirrored projection.
            Matrix4x4 before = cam.projectionMatrix;
            go.AddComponent<CameraLRMirror>();

            HeadlessPlayer.Tick(1f / 30f);
            Matrix4x4 after = cam.projectionMatrix;
            Assert.Equal(-before.m00, after.m00, 5);
            Assert.Equal(before.m11, after.m11, 5);
            Assert.Equal(before.m22, after.m22, 5);
        }
    }
}
