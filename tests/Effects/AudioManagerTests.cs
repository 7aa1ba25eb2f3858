/*
 * Checks how AudioManager posts sound events and caches unknown ones, and how AkBankU1 counts bank
 * loads. It inspects AkSoundEngine's posted and unknown event lists and AkBankManager's loaded
 * banks directly. Each test resets HeadlessPlayer, and the audio tests call StopAll on the shared
 * AudioManager instance first.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests.Effects
{
    // AudioManager and AkBankU1 on the Wwise stand-in, whose events end on a later frame.
    [Collection("player")]
    public class AudioManagerTests
    {
        [Fact]
        public void PlayIfEndPostsOnceThenWaitsForTheEndCallback()
        {
            HeadlessPlayer.Reset();
            var speaker = new GameObject("speaker");
            AudioManager.Instance.StopAll();
            // The posted count is taken as a baseline so later checks compare against it, not
            // against an absolute number.
            int posted = AkSoundEngine.postedEvents.Count;

            Assert.NotEqual(0u, AudioManager.Instance.PlaySoundEventIfEnd("ui_click", speaker));
            // While the first ui_click on this speaker is still playing, PlaySoundEventIfEnd
            // returns 0 and posts nothing, so the count rises by only one.
            Assert.Equal(0u, AudioManager.Instance.PlaySoundEventIfEnd("ui_click", speaker));
            Assert.Equal(posted + 1, AkSoundEngine.postedEvents.Count);

            // Once a frame has passed the first event has ended, so the next call posts again and
            // the count reaches baseline + 2.
            HeadlessPlayer.Tick(1f / 30f);
            Assert.NotEqual(0u, AudioManager.Instance.PlaySoundEventIfEnd("ui_click", speaker));
            Assert.Equal(posted + 2, AkSoundEngine.postedEvents.Count);
        }

        [Fact]
        public void AnEventTheBanksLackIsSkippedUntilStopAll()
        {
            HeadlessPlayer.Reset();
            var speaker = new GameObject("speaker");
            AudioManager.Instance.StopAll();
            AkSoundEngine.unknownEvents.Add("missing_event");
            try
            {
                Assert.Equal(0u, AudioManager.Instance.PlaySoundEvent("missing_event", speaker));
                Assert.False(AudioManager.Instance.IsSoundEventValid("missing_event"));
                AkSoundEngine.unknownEvents.Remove("missing_event");
                int posted = AkSoundEngine.postedEvents.Count;
                // Even after the event is removed from the unknown list, the manager still returns
                // 0 without posting, so the earlier failure is remembered.
                Assert.Equal(0u, AudioManager.Instance.PlaySoundEvent("missing_event", speaker));
                Assert.Equal(posted, AkSoundEngine.postedEvents.Count);

                // StopAll clears that remembered failure, so the same event now posts.
                AudioManager.Instance.StopAll();
                Assert.NotEqual(0u, AudioManager.Instance.PlaySoundEvent("missing_event", speaker));
            }
            finally
            {
                // The name is removed again here in case an assertion threw first.
                AkSoundEngine.unknownEvents.Remove("missing_event");
            }
        }

        [Fact]
        public void BankU1LoadsABankOnceAndUnloadsItWithItsLastHolder()
        {
            HeadlessPlayer.Reset();
            // Clears the loaded-bank table so the counts checked below start from nothing.
            AkBankManager.Reset();
            var banks = new GameObject("banks").AddComponent<AkBankU1>();
            banks.LoadBank(1, "battle");
            banks.LoadBank(1, "battle");
            // Two loads from the same holder leave the manager's count at 1, so AkBankU1 passes
            // the bank to the manager once.
            Assert.Equal(1, AkBankManager.loadedBanks["battle"]);

            banks.UnloadBank(1, "battle");
            Assert.True(AkBankManager.loadedBanks.ContainsKey("battle"));
            // The entry survives the first unload and goes only after the second, matching the two
            // loads.
            banks.UnloadBank(1, "battle");
            Assert.False(AkBankManager.loadedBanks.ContainsKey("battle"));
        }
    }
}
