using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests.Startup
{
    // The mobile/tvOS route of the update flow against a CDN and SDK server on 127.0.0.1: prefix,
    // patch list, local compare, download and unzip, validate, new version in the patch res.man.
    [Collection("player")]
    public partial class CdnUpdateTests : IDisposable
    {
        /// <summary>
        /// The patched main script adds patched = true, so Lua can show which script was loaded.
        /// </summary>
        const string NewLua = "U1GameInit = { started = true, patched = true }\n";
        readonly string mRoot = Path.Combine(Path.GetTempPath(), "u1cdn_" + Guid.NewGuid().ToString("N"));
        readonly HttpListener mServer = new HttpListener();
        readonly int mPort;
        /// <summary>
        /// The theory swaps this archive on the test thread while the server thread reads it, so
        /// the field is volatile.
        /// </summary>
        volatile byte[] mZip;
        readonly byte[] mManifestZip;
        /// <summary>
        /// The list starts with the target version line, followed by one line per archive.
        /// </summary>
        string mPatchList;

        public CdnUpdateTests()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            mPort = ((IPEndPoint)probe.LocalEndpoint).Port;
            // Binding to port 0 makes the system pick a free port. The probe is stopped so the
            // HTTP listener can then bind that port.
            probe.Stop();

            // The package: version 1.0.0.0, settings pointing at this machine, the old main script.
            string pkg = Path.Combine(mRoot, "StreamingAssets");
            Directory.CreateDirectory(Path.Combine(pkg, "U1"));
            File.WriteAllText(Path.Combine(pkg, "res.man"), "fv:1,ver:1.0.0.0,chnl:default,obbv:0");
            File.WriteAllText(Path.Combine(pkg, "files.txt"), "");
            File.WriteAllText(Path.Combine(pkg, "U1", "U1Main.lua"), "U1GameInit = { started = true }\n");
            File.WriteAllText(Path.Combine(pkg, "gse_conf"),
                "{\"sdkaddrs\":[\"127.0.0.1:" + mPort + "\"],\"patchlistRequestPath\":[\"/prefix?app=u1\"],\"patchlistRequestTag\":\"t\"," +
                "\"authenv\":\"dev\",\"authtag\":\"dev\",\"loginurl\":\"/login\",\"chnlurl\":\"/chnl\",\"bindurl\":\"/bind\",\"prebindurl\":\"/prebind\"," +
                "\"checkroleurl\":\"/checkrole\",\"cbulog\":\"/cbulog\",\"goodlisturl\":\"/goods\",\"initorderurl\":\"/order\",\"payconfirmurl\":\"/pay\"," +
                "\"httpconf\":{\"baseurl\":\"/httpconf\"},\"appstoreurl\":\"\"}");

            // The patch: zips holding the new main script and a bundle manifest naming a new bundle, listed with
            // their sizes and MD5s.
            mManifestZip = Zip("CommonAssets/CommonAssets", Encoding.UTF8.GetBytes("{\"manifest\":{\"newb\":[]}}"), out string line);
            mZip = Zip("U1/U1Main.lua", Encoding.UTF8.GetBytes(NewLua), out mPatchList);
            // The final list is the pkgver line, then the U1Main.lua line, then the CommonAssets
            // line.
            mPatchList = "#pkgver 1.0.0.5\n" + mPatchList + line;

            mServer.Prefixes.Add("http://127.0.0.1:" + mPort + "/");
            mServer.Start();
            // A background thread does not keep the process alive if the test ends without closing
            // the server.
            new Thread(Serve) { IsBackground = true }.Start();

            // The tvOS platform is passed to take the mobile route through the update flow.
            StartScene.Make(mRoot, RuntimePlatform.tvOS, pkg);
        }

        public void Dispose()
        {
            // Closing the listener makes the pending GetContext throw, which ends the Serve loop.
            mServer.Close();
            StartScene.End(mRoot);
        }

        /// <summary>
        /// Zips one entry and builds its patch-list line with both MD5s and sizes.
        /// </summary>
        static byte[] Zip(string path, byte[] data, out string listLine)
        {
            var ms = new MemoryStream();
            // The archive is opened with leaveOpen true and must be disposed before ToArray,
            // because disposing writes the archive's closing records while keeping the stream
            // readable.
            using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
            using (var s = zip.CreateEntry(path).Open())
                s.Write(data);
            byte[] zipped = ms.ToArray();
            listLine = path + " 1.0.0.5/" + Path.ChangeExtension(path, "zip") + " " + Md5(data) + " " + data.Length + " " + Md5(zipped) + " " + zipped.Length + "\n";
            return zipped;
        }

        static string Md5(byte[] data)
        {
            // The hash is written as lowercase hex with BitConverter's dashes removed.
            return BitConverter.ToString(MD5.HashData(data)).Replace("-", "").ToLowerInvariant();
        }

        void Serve()
        {
            while (mServer.IsListening)
            {
                HttpListenerContext ctx;
                // GetContext throws once the listener is closed, which is the normal way the
                // thread exits.
                try { ctx = mServer.GetContext(); } catch (Exception) { return; }
                string path = ctx.Request.Url.AbsolutePath;
                byte[] body = null;
                if (path == "/prefix")
                    body = Encoding.UTF8.GetBytes("{\"info\":{\"cdn\":[\"http://127.0.0.1:" + mPort + "/cdn/v1\"],\"ver_base\":\"1.0.0.0\",\"ver_current\":\"1.0.0.5\"}}");
                else if (path == "/cdn/dev/patchlist_t.txt")
                    body = Encoding.UTF8.GetBytes(mPatchList);
                else if (path == "/cdn/v1/1.0.0.5/U1/U1Main.zip")
                    body = mZip;
                else if (path == "/cdn/v1/1.0.0.5/CommonAssets/CommonAssets.zip")
                    body = mManifestZip;
                else if (path == "/cbulog")
                    body = new byte[0];
                // the test may close the server while a late request is answered
                try
                {
                    if (body == null)
                        ctx.Response.StatusCode = 404;
                    else
                        ctx.Response.OutputStream.Write(body);
                    ctx.Response.Close();
                }
                catch (Exception) { return; }
            }
        }

        /// <summary>
        /// Each step advances 0.1 s of game time and sleeps 5 ms of real time so the server thread
        /// and downloads can progress. It stops when done reports true or after seconds / 0.1
        /// steps, which is 300 steps for 30.
        /// </summary>
        void RunUntil(Func<bool> done, float seconds)
        {
            for (float t = 0; t < seconds && !done(); t += 0.1f)
            {
                HeadlessPlayer.Tick(0.1f);
                Thread.Sleep(5);
            }
        }

        [Fact]
        public void UpdateDownloadsUnzipsValidatesAndRunsThePatchedMainScript()
        {
            new GameObject("u1main").AddComponent<U1Main>();
            // The wait ends once the update manager reports done, or after 30 s of ticks.
            RunUntil(() => GSEG.ResUpdateMgr.IsUpdateDone(), 30f);

            Assert.True(U1G.GSEGameInit.IsGameInitDone());
            Assert.Equal("1.0.0.5", U1G.GSEGameInit.GetGameVersionString());
            string patch = GSEFileUtil.GetPatchPath();
            Assert.Equal(NewLua, File.ReadAllText(Path.Combine(patch, "U1", "U1Main.lua")));
            Assert.Contains("ver:1.0.0.5", File.ReadAllText(Path.Combine(patch, "res.man")));
            Assert.Equal(true, GSEG.LuaScriptMgr.DoString("return U1GameInit.patched")[0]);
            // The manifest read after the update is the patched one, because it names the new
            // bundle "newb".
            Assert.True(BGAssetBundleManager.IsValidAssetBundle("newb"));  // the patched manifest is the one read
            // The update screen is gone once the update succeeded.
            Assert.Null(GameObject.Find("/u1_uiroot/ui_updator(Clone)"));
        }

        [Theory]
        [InlineData(false, "(21005)")]  // an archive whose MD5 differs from the list's fails the unzip check
        [InlineData(true, "(21004)")]   // a listed archive that the CDN lacks fails the download
        public void BadArchiveEndsInTheRetryBox(bool missing, string code)
        {
            // The bad archive is set before U1Main is created, so the first download request
            // already sees it.
            mZip = missing ? null : Encoding.UTF8.GetBytes("not the listed archive");
            new GameObject("u1main").AddComponent<U1Main>();
            Transform box = null;
            RunUntil(() =>
            {
                var ui = GameObject.Find("/u1_uiroot/ui_updator(Clone)");
                box = ui != null ? ui.transform.Find("ui_updator_okcancelbox") : null;
                // The wait ends only when the retry box exists and is active, not when it is
                // merely created.
                return box != null && box.gameObject.activeSelf;
            }, 30f);

            Assert.NotNull(box);
            Assert.True(box.gameObject.activeSelf);
            Assert.Contains(code, box.Find("msg_bg/txt_msg").GetComponent<Text>().text);
            Assert.False(GSEG.ResUpdateMgr.IsUpdateDone());

            // Repair from the update screen wipes the patch state and asks to quit.
            string patchMan = Path.Combine(GSEFileUtil.GetPatchPath(), "res.man");
            // The patch folder's res.man already exists after the failed update, so its deletion
            // by the repair can be checked.
            Assert.True(File.Exists(patchMan));
            // A CDN URL list is stored, so its removal by the repair can be checked.
            PlayerPrefs.SetString("LAST_CDN_URL_LIST", "x");
            Transform ui = box.parent;
            // The clear-patch button only opens a confirmation box, and the OK button in that box
            // performs the repair.
            ui.Find("ui_top_buttons/btn_clear_patch").GetComponent<Button>().onClick.Invoke();
            Transform repair = ui.Find("ui_updator_clearpatch_box");
            Assert.True(repair.gameObject.activeSelf);
            repair.Find("msg_bg/btn_ok").GetComponent<Button>().onClick.Invoke();
            Assert.False(File.Exists(patchMan));
            Assert.False(File.Exists(Path.Combine(GSEFileUtil.GetWritablePath(), "patchlist_r.dat")));
            Assert.True(File.Exists(Path.Combine(GSEFileUtil.GetWritablePath(), "fixclient.txt")));
            Assert.False(PlayerPrefs.HasKey("LAST_CDN_URL_LIST"));
            Assert.True(Application.quitRequested);
        }
    }
}
