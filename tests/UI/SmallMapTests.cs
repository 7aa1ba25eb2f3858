/*
 * Tests the minimap logic with a top-down orthographic main camera and two battle units from
 * BattleFixture. Marker prefabs come from a bundle, and the map holds red and blue base points 400
 * px apart. InitBaseSpaceInfo must run before map items are added, and it maps the world borders,
 * widened by half the screen, onto that 400 px. Markers for units beyond the borders are hidden by
 * zero scale. A marker whose soldier object goes inactive returns to a pool and is handed to the
 * next unit added.
 */
using System.Collections.Generic;
using Game.Tests.Battle;
using ResourcesTests;
using UnityEngine;
using Xunit;

namespace Game.Tests.UI
{
    // Minimap markers placed from the battle units' positions, as Lua drives UISmallMapLogic.
    [Collection("player")]
    public class SmallMapTests
    {
        /// <summary>
        /// Adds a named child with a RectTransform, placed along x only.
        /// </summary>
        static RectTransform Rect(string name, Transform parent, float x)
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(parent, false);
            RectTransform rt = go.AddComponent<RectTransform>();
            rt.anchoredPosition = new Vector2(x, 0);
            return rt;
        }

        [Fact]
        public void MarkersFollowTheirUnitsAndHideOutsideTheMap()
        {
            BundleFixture.Start();
            BundleFixture.AddBundle("ui_small_map", "Prefab/UIPrefab/SmallMap/red_soldier",
                "{\"name\":\"red_soldier\",\"components\":[{\"type\":\"RectTransform\"}]}");
            Screen.width = 1920; Screen.height = 1080;
            // the main camera looks straight down on the map; 5 units up the screen's half height
            Camera cam = new GameObject("mainCamera").AddComponent<Camera>();
            cam.tag = "MainCamera";
            cam.orthographic = true;
            cam.orthographicSize = 5;
            cam.transform.position = new Vector3(0, 50, 0);
            cam.transform.rotation = Quaternion.Euler(90, 0, 0);
            new GameObject("CamPosCtrl");
            using (BattleFixture f = new BattleFixture())
            {
                LuaUtil.SetCurrentRaceID(BattleFixture.RaceID);
                // Unit 1 stands at 10, 5 and unit 2 at 150, 0; 150 is far past the right border.
                BattleFixture.AddUnitDesc(103, 0.5);
                f.AddUnit(1, 103, 2, 10, 5);
                f.AddUnit(2, 103, 2, 150, 0);

                // The map is built inactive, so the logic component is added only after its
                // background and base points exist. The base points at -200 and 200 give 400 px of
                // map.
                GameObject map = new GameObject("ui_small_map");
                map.SetActive(false);
                RectTransform bg = Rect("img_top_bg", map.transform, 0);
                Rect("img_red_base_point", bg, -200);
                Rect("img_blue_base_point", bg, 200);
                UISmallMapLogic logic = map.AddComponent<UISmallMapLogic>();
                map.SetActive(true);

                logic.SetPrefabPath(true, 1, "Prefab/UIPrefab/SmallMap/red_soldier");
                // borders 80 units apart, widened by the half screen (5 · 16/9) on each side
                float half = 5f * 1920 / 1080;
                float span = 80 + 2 * half;
                Assert.Equal(500 * 2 * half / span, logic.InitBaseSpaceInfo(Vector3.zero, new Vector3(-40, 0, 0), new Vector3(40, 0, 0), 100, 500), 2);
                GameObject s1 = new GameObject("s1"), s2 = new GameObject("s2");
                logic.AddMapItem(1, s1, true, 1);
                logic.AddMapItem(2, s2, true, 1);
                // Half a second of 0.05 s frames lets the markers be placed.
                HeadlessPlayer.Run(0.5f, 0.05f);

                // The scale is 400 / 97.78 ≈ 4.09 px per unit. Unit 1 is 10 + 40 + 8.89 = 58.89
                // units from the widened left border, so its marker lands at -200 + 241 ≈ 41. Its
                // second coordinate 5 becomes ≈ 20.5 px.
                float scale = 400 / span;
                RectTransform m1 = (RectTransform)logic.GetTransformByNetID(1);
                Assert.Equal(-200 + scale * (10 + 40 + half), m1.anchoredPosition.x, 2);
                Assert.Equal(scale * 5, m1.anchoredPosition.y, 2);
                Assert.Equal(Vector3.one, m1.localScale);
                // Unit 2's marker is shrunk to zero because the unit lies outside the widened
                // borders.
                Assert.Equal(Vector3.zero, logic.GetTransformByNetID(2).localScale);

                // a soldier taken away gives its marker back to the pool, where a new unit finds it
                s1.SetActive(false);
                // After its soldier object goes inactive, the net id no longer maps to a marker,
                // and the marker is hidden by zero scale.
                HeadlessPlayer.Run(0.5f, 0.05f);
                Assert.Null(logic.GetTransformByNetID(1));
                Assert.Equal(Vector3.zero, m1.localScale);
                logic.AddMapItem(3, new GameObject("s3"), true, 1);
                // Unit 3 receives the very marker that unit 1 gave back.
                Assert.Same(m1, logic.GetTransformByNetID(3));
            }
        }
    }
}
