/*
 * Checks that AudioListenerPosSetting moves its object to a point along the main camera's view and
 * updates it each frame as the camera moves.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests.Effects
{
    // Audio components on the Wwise stand-in.
    [Collection("player")]
    public class AudioTests
    {
        [Fact]
        public void ListenerSitsAtTheCamerasDesignFocusAndFollowsIt()
        {
            HeadlessPlayer.Reset();
            var camGo = new GameObject("camera");
            camGo.tag = "MainCamera";
            camGo.AddComponent<Camera>();
            camGo.transform.position = new Vector3(0f, 10f, 0f);
            camGo.transform.rotation = Quaternion.Euler(45f, 0f, 0f);
            var listener = new GameObject("listener");
            // Parented with zero local offset, so the listener would sit exactly at the camera
            // unless the component moves it.
            listener.transform.SetParent(camGo.transform, false);
            listener.AddComponent<AudioListenerPosSetting>();

            HeadlessPlayer.Tick(1f / 30f);
            Vector3 p = listener.transform.position;
            // With the camera at height 10 pitched 45° down, the listener lands at (0, 6, 4): 4
            // down and 4 forward.
            Assert.Equal(0f, p.x, 3);
            Assert.Equal(6f, p.y, 3);
            Assert.Equal(4f, p.z, 3);

            camGo.transform.position = new Vector3(0f, 20f, 0f);
            HeadlessPlayer.Tick(1f / 30f);
            p = listener.transform.position;
            // Doubling the height to 20 doubles the offset to 8 down and 8 forward, so the point
            // scales with camera height.
            Assert.Equal(12f, p.y, 3);
            Assert.Equal(8f, p.z, 3);
        }
    }
}
