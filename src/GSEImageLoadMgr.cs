/*
 * Image downloads of the UI (GSEImageLoad, GSEGifTexture): each request fetches a URL into a file
 * on a background thread; UpdateDownload, ticked by GSEG.UpdateAll, hands every finished request
 * its result on the main thread. OnGameRestart aborts what is still running.
 */
using System;
using System.Collections.Generic;

public class GSEImageLoadMgr
{
    class Request
    {
        public GSEFileDownloader downloader;
        public Action<bool> onDone;
    }

    private List<Request> mRequests = new List<Request>();

    public void AddDownload(string url, string localPath, Action<bool> onDone)
    {
        Request req = new Request { downloader = new GSEFileDownloader(), onDone = onDone };
        req.downloader.Start(url, localPath);
        mRequests.Add(req);
    }

    public void UpdateDownload()
    {
        for (int i = mRequests.Count - 1; i >= 0; i--)
        {
            Request req = mRequests[i];
            if (req.downloader.IsDone())
            {
                mRequests.RemoveAt(i);
                req.onDone(!req.downloader.HasError());
            }
        }
    }

    public void OnGameRestart()
    {
        for (int i = 0; i < mRequests.Count; i++)
        {
            mRequests[i].downloader.Abort();
        }
        mRequests.Clear();
    }
}
