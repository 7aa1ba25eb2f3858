/*
 * Attaches a label and two recording callbacks to a BGCUCountDown, starts it, and steps the
 * headless player in 0.1 s frames.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests.UI
{
    // The countdown shows the time left in its label over the player's frames, calls back every interval and ends once.
    [Collection("player")]
    public class CountDownTests
    {
        [Fact]
        public void CountsDownAndEndsOnce()
        {
            HeadlessPlayer.Reset();
            var go = new GameObject("countdown");
            var label = go.AddComponent<Text>();
            var countDown = go.AddComponent<BGCUCountDown>();
            countDown.timerLabel = label;
            var ticks = new List<float>();
            var ends = new List<float>();
            countDown.onTimerCallback = t => ticks.Add(t);
            countDown.endTimerCallback = t => ends.Add(t);

            // 125 s shows as 02:05 between the prefix and suffix; callbacks pass the time left, so
            // the 30 s tick at 60 s reports 65.
            countDown.StartTimer(125, "left ", "!", 30, 1, "over");
            Assert.Equal("left 02:05!", label.text);
            Assert.True(countDown.IsStartTimer());

            HeadlessPlayer.Run(65.5f, 0.1f);
            Assert.Equal("left 01:00!", label.text);
            Assert.Equal(2, ticks.Count);
            Assert.InRange(ticks[1], 64.9f, 65.1f);

            HeadlessPlayer.Run(61f, 0.1f);
            Assert.Equal("over", label.text);
            Assert.False(countDown.IsStartTimer());
            Assert.Equal(new List<float> { 0f }, ends);
            // Ticks at 90 s and 120 s add two more, with 35 and 5 s left.
            Assert.Equal(4, ticks.Count);
        }
    }
}
