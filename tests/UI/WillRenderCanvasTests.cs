using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Game.Tests.UI
{
    // Before the canvases render each frame, the registered callbacks run in their priority order.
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

        // A text repeating a character the bake lacks adds it to the bake string twice; the next bake still lays out both.
        [Fact]
        public void TextBakeTakesATextThatRepeatsAnUncachedCharacter()
        {
            HeadlessPlayer.Reset();
            var bake = new GameObject("bake").AddComponent<TextBake>();
            bake.text = "aa";

            HeadlessPlayer.Tick(0.1f);
            var mesh = bake.GetComponent<MeshFilter>().sharedMesh;
            Assert.Equal(new[] { 0, 1, 2, 0, 2, 3, 4, 5, 6, 4, 6, 7 }, mesh.triangles);
            Assert.Equal(mesh.vertices[1].x, mesh.vertices[4].x);
        }
    }
}
