/*
 * Checks that a button with UIButtonDisableTimer takes one click and then stays locked for its
 * 2-second disable time. It also checks that ShowTextStepByStep writes its text out over the time
 * it is given.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests.UI
{
    // A clicked button stays locked for its disable time; the typewriter writes its text out over the given time.
    [Collection("player")]
    public class TimedWidgetTests
    {
        [Fact]
        public void ButtonLockAndTypewriter()
        {
            HeadlessPlayer.Reset();
            var go = new GameObject("btn", typeof(RectTransform));
            var button = go.AddComponent<Button>();
            go.AddComponent<UIButtonDisableTimer>().DisableTime = 2f;
            int clicks = 0;
            button.onClick.AddListener(() => clicks++);
            var txt = new GameObject("txt", typeof(RectTransform)).AddComponent<Text>();
            var writer = txt.gameObject.AddComponent<ShowTextStepByStep>();
            HeadlessPlayer.Tick(0.1f);

            var click = new PointerEventData(null);
            // Two clicks in the same frame count once, and the button is locked at once.
            button.OnPointerClick(click);
            button.OnPointerClick(click);
            Assert.Equal(1, clicks);
            Assert.False(button.interactable);
            // 1.5 s in it is still locked; at 2.1 s, past the 2 s, it is interactable again and
            // takes a click.
            HeadlessPlayer.Run(1.5f, 0.1f);
            Assert.False(button.interactable);
            HeadlessPlayer.Run(0.6f, 0.1f);
            Assert.True(button.interactable);
            button.OnPointerClick(click);
            Assert.Equal(2, clicks);

            // Four characters over 1 s: 0.3 s in shows two, and by 1.1 s all four are shown.
            writer.SetText("abcd", 1f);
            HeadlessPlayer.Tick(0.3f);
            Assert.Equal("ab", txt.text);
            HeadlessPlayer.Run(0.8f, 0.1f);
            Assert.Equal("abcd", txt.text);
        }
    }
}
