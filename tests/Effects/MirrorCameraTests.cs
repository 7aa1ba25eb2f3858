/*
 * Checks that a MirrorCameraComp added to a camera finds the enabled MirrorCamera, whose mBMirror
 * is set, and negates the projection's m00 at once. Disabling the controller then clears the
 * static mirror flag and restores m00.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests.Effects
{
    // The mirror controller flips every registered camera while it is on, and unflips them when it goes off.
    [Collection("player")]
    public class MirrorCameraTests
    {
        [Fact]
        public void RegisteredCameraFollowsTheControllersMirrorState()
        {
            HeadlessPlayer.Reset();
            var mirror = new GameObject("mirror").AddComponent<MirrorCamera>();
            mirror.mBMirror = true;
            var camGo = new GameObject("cam");
            var cam = camGo.AddComponent<Camera>();
            // Read before the comp is added, as the unmirrored value.
            float m00 = cam.projectionMatrix.m00;

            var comp = camGo.AddComponent<MirrorCameraComp>();
            Assert.True(MirrorCamera.isMirror());
            Assert.Same(mirror, comp.mirrorControl);
            Assert.Equal(-m00, cam.projectionMatrix.m00, 5);

            mirror.enabled = false;
            Assert.False(MirrorCamera.isMirror());
            Assert.Equal(m00, cam.projectionMatrix.m00, 5);
        }
    }
}
