/*
 * Sets reachability to carrier data, then starts U1Main and polls the update UI, recording its
 * message line until the ok/cancel box shows. It checks that the box mentions the mobile network
 * and that "Checking for updates..." was seen. It confirms the update is still not done after a
 * second without an answer. After OK is clicked, it records messages until the update is done,
 * then checks for a download or preparing step and version 1.0.0.5. The finally block puts LAN
 * reachability back for later tests.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests.Startup
{
    // The update screen over the CDN route: on a mobile network it asks before downloading, then
    // shows the progress of each step in its message line.
    public partial class CdnUpdateTests
    {
        [Fact]
        public void UpdateScreenAsksOnMobileNetworkThenShowsProgress()
        {
            // A carrier data network is the condition that makes the update screen ask before it
            // downloads.
            Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
            try
            {
                new GameObject("u1main").AddComponent<U1Main>();
                var seen = new List<string>();
                Transform box = null;
                RunUntil(() =>
                {
                    var ui = GameObject.Find("/u1_uiroot/ui_updator(Clone)");
                    // The updator UI has not been instantiated yet on the first frames, so polling
                    // simply continues.
                    if (ui == null) return false;
                    seen.Add(ui.transform.Find("panel_main/txt_updatormsg").GetComponent<Text>().text);
                    box = ui.transform.Find("ui_updator_okcancelbox");
                    // Polling ends once the ok/cancel box is active; box stays set for the asserts
                    // below.
                    return box.gameObject.activeSelf;
                }, 30f);

                Assert.Contains("mobile network", box.Find("msg_bg/txt_msg").GetComponent<Text>().text);
                Assert.Contains("Checking for updates...", seen);
                HeadlessPlayer.Run(1f, 0.1f);
                // While the question stays unanswered, the update must not go ahead.
                Assert.False(GSEG.ResUpdateMgr.IsUpdateDone());

                box.Find("msg_bg/btn_ok").GetComponent<Button>().onClick.Invoke();
                // Clicking OK hides the box straight away, before any further frame runs.
                Assert.False(box.gameObject.activeSelf);
                Text msg = box.parent.Find("panel_main/txt_updatormsg").GetComponent<Text>();
                RunUntil(() =>
                {
                    // msg is checked for null on each poll before its text is added to seen.
                    if (msg != null) seen.Add(msg.text);
                    return GSEG.ResUpdateMgr.IsUpdateDone();
                }, 30f);
                Assert.True(GSEG.ResUpdateMgr.IsUpdateDone());
                Assert.Contains(seen, s => s.StartsWith("Download") || s.StartsWith("Preparing resources"));
                Assert.Equal("1.0.0.5", U1G.GSEGameInit.GetGameVersionString());
            }
            finally
            {
                Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            }
        }
    }
}
