using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Game.Tests.UI
{
    // I11: before the canvases render each frame, the registered callbacks run in their priority order.
    [Collection("player")]
    public class WillRenderCanvasTests
    {
        [Fact]
        public void CallbacksRunInPriorityOrderEachFrame()
        {
            HeadlessPlayer.Reset();
            var calls = new List<string>();
            Canvas.WillRenderCanvases bake = () => calls.Add("bake");
            WillRenderCanvasMgr.Instance.Regist(bake, 51);
            WillRenderCanvasMgr.Instance.Regist(() => calls.Add("text"), 50);

            HeadlessPlayer.Tick(0.1f);
            Assert.Equal(new[] { "text", "bake" }, calls);
            WillRenderCanvasMgr.Instance.UnRegist(bake);
            HeadlessPlayer.Tick(0.1f);
            Assert.Equal(new[] { "text", "bake", "text" }, calls);
        }
    }
}
