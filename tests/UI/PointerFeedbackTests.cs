using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

namespace Game.Tests.UI
{
    // A pressed button shrinks and is restored once; a dragged item follows the pointer on its plane.
    [Collection("player")]
    public class PointerFeedbackTests
    {
        [Fact]
        public void PressShrinksAndDragFollowsPointer()
        {
            HeadlessPlayer.Reset();
            var btn = new GameObject("btn", typeof(RectTransform)).AddComponent<UIButtonAnimate>();
            BaseEventData seen = null;
            btn.onPointDown = e => seen = e;
            var press = new PointerEventData(null);
            btn.OnPointerDown(press);
            Assert.Same(press, seen);
            Assert.Equal(0.93f, btn.transform.localScale.x, 3);
            btn.OnPointerExit(press);
            btn.transform.localScale = Vector3.one * 2;
            btn.OnPointerUp(press);
            Assert.Equal(2f, btn.transform.localScale.x, 3);
            // a second press while held shrinks it no further, and the release restores it
            btn.OnPointerDown(press);
            btn.OnPointerDown(press);
            btn.OnPointerUp(press);
            Assert.Equal(2f, btn.transform.localScale.x, 3);

            var item = new GameObject("item", typeof(RectTransform)).AddComponent<UIDragDropItem>();
            Vector3 atCallback = Vector3.zero;
            item.onDrag = e => atCallback = item.transform.position;
            HeadlessPlayer.Tick(0.1f);
            item.OnDrag(new PointerEventData(null) { position = new Vector2(300, 200) });
            Assert.Equal(new Vector3(300, 200, 0), item.transform.position);
            Assert.Equal(new Vector3(300, 200, 0), atCallback);
        }
    }
}
