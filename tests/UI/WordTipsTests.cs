/*
 * Tests the hover tip on the PC. A bundle supplies the tip prefab and CSCGameDB holds a tip
 * description under id 9. The platform and language are switched for the test. Hovering the button
 * shows the tip under u1_uiroot once the 0.5 s delay has passed, with its width capped and its
 * position clamped to the screen. Leaving removes it. The finally block puts back the platform,
 * the language and the language preference key, and restarts the game database.
 */
using ResourcesTests;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests.UI
{
    // Hovering a UIShowWordTips element on the PC puts up the word tip of its id after the
    // configured delay, sized to the text and kept inside the screen; leaving takes it away.
    [Collection("player")]
    public class WordTipsTests
    {
        [Fact]
        public void HoverShowsTheTipAfterItsDelayAndExitRemovesIt()
        {
            BundleFixture.Start();
            // The tip prefab scales from a 1920 x 1080 reference. Its msg_bg has a layout element
            // and a horizontal layout around a size-20 text.
            BundleFixture.AddBundle("ui_comm3", "Prefab/UIPrefab/Comm/ui_tips_word",
                "{\"name\":\"ui_tips_word\",\"components\":[{\"type\":\"RectTransform\"},{\"type\":\"Canvas\"},{\"type\":\"CanvasScaler\",\"fields\":{\"referenceResolution\":{\"x\":1920,\"y\":1080}}}]," +
                "\"children\":[{\"name\":\"msg_bg\",\"components\":[{\"type\":\"RectTransform\",\"fields\":{\"sizeDelta\":{\"x\":100,\"y\":60}}},{\"type\":\"LayoutElement\"},{\"type\":\"HorizontalLayoutGroup\"}]," +
                "\"children\":[{\"name\":\"txt_msg\",\"components\":[{\"type\":\"RectTransform\"},{\"type\":\"Text\",\"fields\":{\"fontSize\":20}}]}]}]}");
            // The platform, the presence of the language key and the current language are saved
            // before the test changes them, so that the finally block can restore them.
            RuntimePlatform oldPlatform = Application.platform;
            bool hadKey = PlayerPrefs.HasKey("USER_LANGUAGE");
            int oldLanguage = StringMapUtil.CurLanguageType;
            try
            {
                Application.platform = RuntimePlatform.WindowsPlayer;
                LuaUtil.SetLanguageType((int)SystemLanguage.Chinese);
                Screen.width = 1920; Screen.height = 1080;
                // Tip 9 holds 40 'w' characters, an offset of 500 right and 50 up, and a 0.5 s
                // delay.
                CSCUIWordTipsDesc desc = new CSCUIWordTipsDesc();
                desc.content = new string('w', 40);
                desc.offset_x = 500;
                desc.offset_y = 50;
                desc.delay_time = 0.5f;
                CSCGameDB.GetInstance().AddUIWordTipsDesc(9, desc);

                GameObject root = new GameObject("u1_uiroot");
                root.AddComponent<RectTransform>();
                root.AddComponent<Canvas>();
                // The screen equals the 1920 x 1080 reference, so the root canvas has scale 1. The
                // UI camera's orthographic size 540 makes one world unit one pixel.
                CanvasScaler scaler = root.AddComponent<CanvasScaler>();
                scaler.referenceResolution = new Vector2(1920, 1080);
                scaler.matchWidthOrHeight = 1;
                Camera cam = new GameObject("uiCamera").AddComponent<Camera>();
                cam.transform.SetParent(root.transform, false);
                cam.transform.localPosition = new Vector3(0, 0, -10);
                cam.orthographic = true;
                cam.orthographicSize = 540;
                GameObject button = new GameObject("btn_tips");
                button.transform.SetParent(root.transform, false);
                button.AddComponent<RectTransform>();
                UIShowWordTips tips = button.AddComponent<UIShowWordTips>();
                tips.UIWordTipsID = 9;
                // One frame passes before the hover.
                HeadlessPlayer.Tick(0.1f);

                tips.OnPointerEnter(new PointerEventData(null));
                // 0.4 s after entering, still short of the 0.5 s delay, there is no tip; by 0.6 s
                // it exists.
                HeadlessPlayer.Run(0.4f, 0.1f);
                Assert.Null(root.transform.Find("ui_tips_word"));
                HeadlessPlayer.Run(0.2f, 0.1f);
                Transform tip = root.transform.Find("ui_tips_word");
                Assert.NotNull(tip);
                // The tip's canvas is sorted on the UIL_MAX layer.
                Assert.Equal(SortingLayer.GetLayerValueFromName("UIL_MAX"), tip.GetComponent<Canvas>().sortingLayerID);
                Transform bg = tip.Find("msg_bg");
                Assert.Equal(desc.content, bg.Find("txt_msg").GetComponent<Text>().text);
                // 40 characters of size 20 are wider than the 576 the tip allows
                Assert.Equal(576, bg.GetComponent<LayoutElement>().preferredWidth);
                // 500 right of the button would leave the screen: the tip's right edge is kept at 960
                Assert.Equal(960 - 576, ((RectTransform)bg).anchoredPosition.x, 2);
                // The 50 px upward offset keeps its value, because the tip fits vertically.
                Assert.Equal(50, ((RectTransform)bg).anchoredPosition.y, 2);

                // After leaving and one frame, the tip has been destroyed, which Unity's == null
                // reports as true.
                tips.OnPointerExit(new PointerEventData(null));
                HeadlessPlayer.Tick(0.1f);
                Assert.True(tip == null);
            }
            finally
            {
                // The language key is deleted only if the test created it, and the database
                // restart follows.
                Application.platform = oldPlatform;
                StringMapUtil.CurLanguageType = oldLanguage;
                if (!hadKey)
                    PlayerPrefs.DeleteKey("USER_LANGUAGE");
                CSCGameDB.GetInstance().OnGameRestart();
            }
        }
    }
}
