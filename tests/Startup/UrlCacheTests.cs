/*
 * Runs a loopback HTTP server on a free port that answers every request with whatever mContent
 * holds at that moment, and points the app's persistent data folder at a fresh temp directory
 * before initialising the file and URL-download layers. The test downloads once and checks the
 * body and the list.cache entry. It then changes the served body and shows that a second sync
 * download and an async download to a copy both still give the first body. Dispose closes the
 * server, which ends its thread, and deletes the folder.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;

namespace Game.Tests.Startup
{
    // Downloads through the URL cache (GSEUrlDownloader over FileCacheMgr) from a local server: the
    // first one fetches the file, later ones (sync, or async with a copy) use the cached file.
    [Collection("player")]
    public class UrlCacheTests : IDisposable
    {
        /// <summary>
        /// A unique folder per test instance, so runs never share a cache; Dispose removes it
        /// recursively.
        /// </summary>
        readonly string mRoot = Path.Combine(Path.GetTempPath(), "u1cache_" + Guid.NewGuid().ToString("N"));
        readonly HttpListener mServer = new HttpListener();
        readonly string mUrl;
        /// <summary>
        /// Volatile because the server thread reads it while the test thread writes it; changing it
        /// reveals whether a later download reached the server.
        /// </summary>
        volatile string mContent = "first";

        public UrlCacheTests()
        {
            // Binding to port 0 makes the OS choose a free port, which is read back and released
            // so the HttpListener can take it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            mUrl = "http://127.0.0.1:" + port + "/files/notice.txt";
            // The prefix covers the whole host, so any path under it, including mUrl, is answered.
            mServer.Prefixes.Add("http://127.0.0.1:" + port + "/");
            mServer.Start();
            new Thread(() =>
            {
                while (mServer.IsListening)
                {
                    HttpListenerContext ctx;
                    // GetContext throws once Dispose closes the listener, which ends the thread.
                    try { ctx = mServer.GetContext(); } catch (Exception) { return; }
                    // Read per request, so each response carries the content current when it
                    // arrives.
                    byte[] body = Encoding.UTF8.GetBytes(mContent);
                    // the test may close the server while a late request is answered
                    try
                    {
                        ctx.Response.ContentLength64 = body.Length;
                        ctx.Response.OutputStream.Write(body);
                        ctx.Response.Close();
                    }
                    catch (Exception) { return; }
                }
            }) { IsBackground = true }.Start();

            // Set ahead of both Init calls so the cache, and the list.cache file checked below,
            // live under mRoot.
            Application.persistentDataPath = mRoot;
            GSEFileUtil.Init();
            GSEUrlDownloader.Init();
        }

        public void Dispose()
        {
            mServer.Close();
            Directory.Delete(mRoot, true);
        }

        [Fact]
        public void DownloadsOnceThenServesFromCache()
        {
            string path = new GSEUrlDownloader().SyncDownload(mUrl);
            Assert.Equal("first", File.ReadAllText(path));
            // The cache's list file records the URL path of the entry just fetched.
            Assert.Contains("/files/notice.txt", File.ReadAllText(Path.Combine(mRoot, "list.cache")));

            // From here a request that reaches the server would store "other", so reading "first"
            // proves the cache answered.
            mContent = "other";
            Assert.Equal(path, new GSEUrlDownloader().SyncDownload(mUrl));
            Assert.Equal("first", File.ReadAllText(path));

            string save = Path.Combine(mRoot, "copy.txt");
            var downloader = new GSEUrlDownloader();
            bool ended = false;
            downloader.AsyncDownload(mUrl, save, () => ended = true);
            // Polls for at most 200 × 10 ms = 2 s before checking the callback ran.
            for (int i = 0; i < 200 && !ended; i++) Thread.Sleep(10);
            Assert.True(ended);
            Assert.True(downloader.isAvalible);
            Assert.Equal("first", File.ReadAllText(save));
        }
    }
}
