/*
 * Registers an English language row and word 7 in the game DB, sets the language, and builds a
 * Text carrying UILanguageCtrl and Image titles carrying UILanguageImageCtrl. It checks the
 * English text, size and best-fit settings, then switches to Chinese with new content for word 7.
 * The finally block restores the language, removes a preference key the test created, and resets
 * the DB.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests.UI
{
    // A Text with UILanguageCtrl shows its word of the game data in the chosen language, and
    // StringMapUtil.SwitchLanguage (its font-rebuild handler's refresh) swaps it next frame;
    // an Image with UILanguageImageCtrl takes its sprite of that language, else the traditional Chinese one.
    [Collection("player")]
    public class LanguageTests
    {
        /// <summary>
        /// Adding word 7 again replaces its content, which is how the test supplies the second
        /// language's text.
        /// </summary>
        static void Words(string content)
        {
            CSCUIPrefabWordDesc w = new CSCUIPrefabWordDesc();
            w.id = 7;
            w.content = content;
            CSCGameDB.GetInstance().AddUIPrefabWordDesc(7, w);
        }

        /// <summary>
        /// The object stays inactive until the sprite list is set, so the control reads it when it
        /// enables; list entries carry the base name plus "_10" or "_41".
        /// </summary>
        static Image Title(string sprite)
        {
            GameObject go = new GameObject("img_title");
            go.SetActive(false);
            Image img = go.AddComponent<Image>();
            img.sprite = Named(sprite);
            go.AddComponent<UILanguageImageCtrl>().imageList = new List<Sprite> { Named(sprite + "_10"), Named(sprite + "_41") };
            go.SetActive(true);
            return img;
        }

        static Sprite Named(string name)
        {
            // Only the name matters; the 4×4 texture gives the sprite something to point at.
            Sprite sp = Sprite.Create(new Texture2D(4, 4), new Rect(0, 0, 4, 4), Vector2.zero);
            sp.name = name;
            return sp;
        }

        [Fact]
        public void LanguageCtrlSwapsTheTextForTheChosenLanguage()
        {
            HeadlessPlayer.Reset();
            // Language selection writes the USER_LANGUAGE preference, so whether it existed is
            // saved for the cleanup.
            bool hadKey = PlayerPrefs.HasKey("USER_LANGUAGE");
            int oldLanguage = StringMapUtil.CurLanguageType;
            try
            {
                CSCVaildLanguageDesc lang = new CSCVaildLanguageDesc();
                lang.name = "English";
                lang.font = "";
                CSCGameDB.GetInstance().AddVaildLanguageDesc(10, lang);
                Words("Start");
                LuaUtil.SetLanguageType((int)SystemLanguage.English);

                GameObject go = new GameObject("txt_start");
                // Kept inactive until the word id and sizes are set, so the control sees them when
                // it enables.
                go.SetActive(false);
                Text txt = go.AddComponent<Text>();
                txt.fontSize = 30;
                UILanguageCtrl ctrl = go.AddComponent<UILanguageCtrl>();
                ctrl.LanguageUniqueId = 7;
                // The text was 30 px; EnglishSize 24 wins, and autoFit turns on best fit capped at
                // that same size.
                ctrl.EnglishSize = 24;
                ctrl.autoFit = true;
                go.SetActive(true);
                // One frame lets the control apply its text and size.
                HeadlessPlayer.Tick(0.1f);
                Assert.Equal("Start", txt.text);
                Assert.Equal(24, txt.fontSize);
                Assert.True(txt.resizeTextForBestFit);
                Assert.Equal(24, txt.resizeTextMaxSize);
                Assert.Equal("btn_title_10", Title("btn_title").sprite.name);

                LuaUtil.SetLanguageType((int)SystemLanguage.Chinese);
                Words("Kaishi");
                StringMapUtil.SwitchLanguage();
                // Checked straight after the switch to show the refresh waits for the next frame.
                Assert.Equal("Start", txt.text);
                HeadlessPlayer.Tick(0.1f);
                Assert.Equal("Kaishi", txt.text);
                // The size stays 24 after the switch.
                Assert.Equal(24, txt.fontSize);
                Assert.Equal("btn_title_41", Title("btn_title").sprite.name);
            }
            finally
            {
                StringMapUtil.CurLanguageType = oldLanguage;
                if (!hadKey)
                    PlayerPrefs.DeleteKey("USER_LANGUAGE");
                // Clears the rows this test added so later tests start from an empty DB.
                CSCGameDB.GetInstance().OnGameRestart();
            }
        }
    }
}
