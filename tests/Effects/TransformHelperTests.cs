/*
 * Checks two transform helper components across player ticks. One holds a child's world scale at a
 * set value whatever its parent's scale is, and the other keeps a child's world yaw when its
 * parent turns.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests.Effects
{
    // Transform helpers, run as components in the player's frames.
    [Collection("player")]
    public class TransformHelperTests
    {
        [Fact]
        public void KeepLossyScaleHoldsWorldScaleUnderScaledParent()
        {
            HeadlessPlayer.Reset();
            var root = new GameObject("root");
            root.transform.localScale = new Vector3(2f, 4f, 0.5f);
            var child = new GameObject("child");
            child.transform.SetParent(root.transform, false);
            child.AddComponent<KeepLossyScale>().globlaScale = 1f;

            // Under a parent of (2, 4, 0.5), a world scale of 1 needs a local scale of (0.5, 0.25,
            // 2), and this is checked after one tick.
            HeadlessPlayer.Tick(1f / 30f);
            Assert.Equal(1f, child.transform.lossyScale.x, 3);
            Assert.Equal(1f, child.transform.lossyScale.y, 3);
            Assert.Equal(1f, child.transform.lossyScale.z, 3);

            root.transform.localScale = new Vector3(3f, 3f, 3f);
            HeadlessPlayer.Tick(1f / 30f);
            Assert.Equal(1f, child.transform.lossyScale.y, 3);
        }

        [Fact]
        public void KeepSelfRotationCancelsTheRootsYaw()
        {
            HeadlessPlayer.Reset();
            var root = new GameObject("root");
            var child = new GameObject("child");
            child.transform.SetParent(root.transform, false);
            child.AddComponent<KeepSelfRotation>();
            HeadlessPlayer.Tick(1f / 30f);

            root.transform.Rotate(0f, 30f, 0f);
            HeadlessPlayer.Tick(1f / 30f);
            float yaw = child.transform.rotation.eulerAngles.y;
            // Folds the yaw into -180..180, so 359.99 counts as -0.01 and the check compares it
            // with 0 from either side.
            Assert.Equal(0f, (yaw + 540f) % 360f - 180f, 2);
        }
    }
}
