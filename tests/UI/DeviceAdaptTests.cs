/*
 * Builds a panel holding a UIMobileAdaptor and a child touch image holding a UIMobileTouchAdaptor,
 * once as Android and once as Windows, and reads the rects after one frame.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests.UI
{
    // On a mobile platform the adaptor moves and sizes its rect; off mobile the touch area hides itself.
    [Collection("player")]
    public class DeviceAdaptTests
    {
        /// <summary>
        /// Size is never set here, so the panel keeps the RectTransform default of 100×100 unless
        /// the adaptor changes it.
        /// </summary>
        static GameObject Make()
        {
            var go = new GameObject("panel", typeof(RectTransform));
            var adaptor = go.AddComponent<UIMobileAdaptor>();
            adaptor.mobilePos = new Vector2(12, 34);
            adaptor.mobileSize = new Vector2(200, 80);
            var touch = new GameObject("touch", typeof(RectTransform));
            touch.transform.SetParent(go.transform, false);
            touch.AddComponent<Image>();
            touch.AddComponent<UIMobileTouchAdaptor>();
            return go;
        }

        [Fact]
        public void MobileMovesRectAndKeepsTouchArea()
        {
            HeadlessPlayer.Reset();
            var old = Application.platform;
            try
            {
                // Set before Make so the components see it when they start; the finally restores
                // it for the other tests in the collection.
                Application.platform = RuntimePlatform.Android;
                var mobile = Make();
                HeadlessPlayer.Tick(0.1f);
                var rt = (RectTransform)mobile.transform;
                Assert.Equal(new Vector2(12, 34), rt.anchoredPosition);
                Assert.Equal(new Vector2(200, 80), rt.sizeDelta);
                var touch = mobile.transform.Find("touch");
                Assert.True(touch.gameObject.activeSelf);
                // On mobile the touch area stays active but fully transparent.
                Assert.Equal(0f, touch.GetComponent<Image>().color.a);

                Application.platform = RuntimePlatform.WindowsPlayer;
                var desktop = Make();
                HeadlessPlayer.Tick(0.1f);
                // The default 100×100 shows the adaptor left the desktop panel alone.
                Assert.Equal(new Vector2(100, 100), ((RectTransform)desktop.transform).sizeDelta);
                Assert.False(desktop.transform.Find("touch").gameObject.activeSelf);
            }
            finally { Application.platform = old; }
        }
    }
}
