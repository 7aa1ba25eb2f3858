using System;
using System.IO;
using Game.Tests.Startup;
using UnityEngine;
using Xunit;

namespace Game.Tests.UI
{
    // The startup logo U1Main puts up holds the update flow back for 5 s on a Chinese system
    // (3 s elsewhere), playing its sound and animation, then hands over to it and goes away.
    [Collection("player")]
    public class LogoTests
    {
        [Fact]
        public void LogoStaysFiveSecondsOnAChineseSystemThenStartsTheUpdateFlow()
        {
            string root = Path.Combine(Path.GetTempPath(), "u1logo_" + Guid.NewGuid().ToString("N"));
            SystemLanguage oldLanguage = Application.systemLanguage;
            StartScene.Make(root, RuntimePlatform.LinuxPlayer, Path.Combine(AppContext.BaseDirectory, "StreamingAssets"));
            try
            {
                Application.systemLanguage = SystemLanguage.ChineseSimplified;
                int posted = AkSoundEngine.postedEvents.Count;
                new GameObject("u1main").AddComponent<U1Main>();
                HeadlessPlayer.Tick(0.1f);
                UILogo logo = U1SceneObjs.UIRoot.GetComponentInChildren<UILogo>();
                Assert.NotNull(logo);
                // The hero variant plays: its sound and its animator controller.
                Assert.Contains(AkSoundEngine.postedEvents.GetRange(posted, AkSoundEngine.postedEvents.Count - posted), e => e.name == "logo_hero");
                Assert.Equal("ui_logo 1", logo.GetComponent<Animator>().runtimeAnimatorController.name);

                HeadlessPlayer.Run(4.5f, 0.1f);
                Assert.True(logo != null && logo.gameObject.activeSelf);
                Assert.False(U1G.GSEGameInit.IsGameInitDone());

                HeadlessPlayer.Run(0.6f, 0.1f);
                Assert.True(logo == null);
                HeadlessPlayer.Run(0.5f, 0.1f);
                Assert.True(U1G.GSEGameInit.IsGameInitDone());
            }
            finally
            {
                Application.systemLanguage = oldLanguage;
                StartScene.End(root);
            }
        }
    }
}
