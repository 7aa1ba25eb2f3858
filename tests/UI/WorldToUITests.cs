/*
 * Tests that a label with UICameratransfer is placed so that, seen through the orthographic UI
 * camera under u1_uiroot, it sits where the main camera sees its target plus an offset. While the
 * static timeline flag is set, the label is scaled to zero.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests.UI
{
    // A UI element follows its 3D target through the main camera onto the UI camera, and collapses during a timeline.
    [Collection("player")]
    public class WorldToUITests
    {
        [Fact]
        public void FollowsTargetOnScreen()
        {
            HeadlessPlayer.Reset();
            Screen.width = 1920; Screen.height = 1080;
            var main = new GameObject("main").AddComponent<Camera>();
            main.tag = "MainCamera";
            main.transform.position = new Vector3(0, 0, -10);
            var root = new GameObject("u1_uiroot");
            var ui = new GameObject("uiCamera").AddComponent<Camera>();
            ui.transform.SetParent(root.transform, false);
            ui.orthographic = true;
            ui.orthographicSize = 5.4f;
            // The UI camera sits at x 1000, so matching screen points means converting between the
            // two cameras rather than copying world positions.
            ui.transform.position = new Vector3(1000, 0, 0);
            var target = new GameObject("unit");
            target.transform.position = new Vector3(2, 1, 10);
            var label = new GameObject("label").AddComponent<UICameratransfer>();
            label.targetTransform = target.transform;
            // With the offset, the expected point is 2, 2, 10.
            label.offset = new Vector3(0, 1, 0);

            HeadlessPlayer.Tick(0.1f);
            var screen = main.WorldToScreenPoint(new Vector3(2, 2, 10));
            var onUi = ui.WorldToScreenPoint(label.transform.position);
            // Both cameras must put it at the same screen point within 0.1 px. Being up and to the
            // right, it falls in the upper-right quarter.
            Assert.Equal(screen.x, onUi.x, 1);
            Assert.Equal(screen.y, onUi.y, 1);
            Assert.True(screen.x > 960 && screen.y > 540);

            // The flag is static, so it is cleared in finally for the tests that run after.
            UICameratransfer.isPlayTimeline = true;
            try
            {
                HeadlessPlayer.Tick(0.1f);
                Assert.Equal(Vector3.zero, label.transform.localScale);
            }
            finally { UICameratransfer.isPlayTimeline = false; }
        }
    }
}
