/*
 * Tests two raycast filters. The first is a guide mask on a camera-space canvas that reports a
 * hole matching its target and passes the hole's width to its material. The second is a mesh
 * button whose hits are limited by a polygon mask. Each test resets the headless player, builds
 * the objects, and queries IsRaycastLocationValid at screen points worked out from the layout.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests.UI
{
    // Raycast filters. The guide mask blocks raycasts everywhere but the hole over its target, and hands the hole
    // to its material.
    [Collection("player")]
    public class RaycastFilterTests
    {
        [Fact]
        public void HoleFollowsTargetOnCameraCanvas()
        {
            HeadlessPlayer.Reset();
            // A 1920 x 1080 screen against the scaler's 960 x 540 reference resolution gives the
            // canvas a scale factor of 2.
            Screen.width = 1920; Screen.height = 1080;
            // The UI camera is a child of u1_uiroot and is registered in U1SceneObjs.UICamera. Its
            // orthographic size 5.4 makes the view 10.8 world units tall.
            var uiRoot = new GameObject("u1_uiroot");
            var camGo = new GameObject("uiCamera");
            camGo.transform.SetParent(uiRoot.transform, false);
            var root = new GameObject("ui_guide", typeof(RectTransform));
            root.transform.SetParent(uiRoot.transform, false);
            var cam = camGo.AddComponent<Camera>();
            cam.orthographic = true;
            cam.orthographicSize = 5.4f;
            camGo.transform.position = new Vector3(0, 0, -100);
            U1SceneObjs.UICamera = camGo;
            var canvas = root.AddComponent<Canvas>();
            canvas.renderMode = RenderMode.ScreenSpaceCamera;
            canvas.worldCamera = cam;
            var scaler = root.AddComponent<CanvasScaler>();
            scaler.uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
            scaler.referenceResolution = new Vector2(960, 540);

            // The target is 100 x 50 canvas units, centred at 200, 100 from the canvas centre.
            var target = (RectTransform)new GameObject("btn", typeof(RectTransform)).transform;
            target.SetParent(root.transform, false);
            target.sizeDelta = new Vector2(100, 50);
            target.anchoredPosition = new Vector2(200, 100);
            var maskGo = new GameObject("guide_mask", typeof(RectTransform));
            maskGo.transform.SetParent(root.transform, false);
            maskGo.AddComponent<Image>();
            // The mask stays inactive while its target and blockRayCast are set, and is activated
            // only once both are in place.
            maskGo.SetActive(false);
            var mask = maskGo.AddComponent<GuideMask>();
            mask.target = target;
            mask.blockRayCast = true;
            maskGo.SetActive(true);

            // Two frames pass before the hole is read.
            HeadlessPlayer.Tick(1f / 30);
            HeadlessPlayer.Tick(1f / 30);

            // The hole is given in canvas units, so it matches the target's size and anchored
            // position rather than the doubled screen size.
            Assert.Equal(100f, mask.finalRectSize.x, 1);
            Assert.Equal(50f, mask.finalRectSize.y, 1);
            Assert.Equal(200f, mask.center.x, 1);
            Assert.Equal(100f, mask.center.y, 1);
            Assert.Equal(100f, maskGo.GetComponent<Image>().material.GetFloat("_Width"), 1);
            // The canvas is scaled by 2 (1920 wide over 960): the target's centre is 400, 200 px off the screen's centre.
            Assert.False(mask.IsRaycastLocationValid(new Vector2(960 + 400, 540 + 200), cam));
            // A point 260 screen px up is 60 px, or 30 canvas units, above the target's centre.
            // That is beyond its half height of 25, so it is outside the hole and the mask takes
            // the ray.
            Assert.True(mask.IsRaycastLocationValid(new Vector2(960 + 400, 540 + 260), cam));
            // TargetChange is true after the frames that placed the hole and false after one more
            // frame with the target unmoved.
            Assert.True(mask.TargetChange);
            HeadlessPlayer.Tick(1f / 30);
            Assert.False(mask.TargetChange);
        }
    
        // A mesh button counts a hit only inside its mask polygon.
        [Fact]
        public void MeshButtonHitsOnlyInsidePolygon()
        {
            // A 200 x 200 image button at world 500, 300, with a sprite from a 4 x 4 texture.
            HeadlessPlayer.Reset();
            var go = new GameObject("mesh_btn", typeof(RectTransform));
            ((RectTransform)go.transform).sizeDelta = new Vector2(200, 200);
            go.transform.position = new Vector3(500, 300, 0);
            var image = go.AddComponent<Image>();
            image.sprite = Sprite.Create(new Texture2D(4, 4), new Rect(0, 0, 4, 4), new Vector2(0.5f, 0.5f));
            var mask = new GameObject("mask").AddComponent<MeshMask>();
            mask.transform.SetParent(go.transform, false);
            // The triangle's long side runs from 100, -100 to -100, 100, the line x + y = 0 in the
            // button's local space. It therefore covers only the lower-left half.
            mask.vertices.AddRange(new[] { new Vector2(-100, -100), new Vector2(100, -100), new Vector2(-100, 100) });
            var button = go.AddComponent<MeshButton>();
            button.mask = mask;

            // Offset -50, -50 gives x + y = -100, inside the triangle. Offset 50, 50 gives 100,
            // outside it.
            Assert.True(button.IsRaycastLocationValid(new Vector2(500 - 50, 300 - 50), null));
            Assert.False(button.IsRaycastLocationValid(new Vector2(500 + 50, 300 + 50), null));
            // With no vertex list the polygon no longer limits hits, and the same outside point
            // counts.
            mask.vertices = null;
            Assert.True(button.IsRaycastLocationValid(new Vector2(500 + 50, 300 + 50), null));
        }
    }
}
