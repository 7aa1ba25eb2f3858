/*
 * Downloads a URL once and serves it from FileCacheMgr's cache afterwards. The file lives at
 * FileCacheMgr.GetFilePathByUrl(url); a copy can also be written to a save path. SyncDownload
 * blocks and returns the local path ("" on failure); AsyncDownload returns the path at once, and
 * OnDownloadAndCopyEnd is called when the file is there (isAvalible tells whether it is).
 * StartCalcCache checks on a worker thread whether a recorded copy is still the server's.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading;

public class GSEUrlDownloader : GSEFileDownloader
{
    public string localPathForCache;
    public bool isAvalible = false;
    public DownloaderCallback OnDownloadAndCopyEnd;

    private string mSaveFile;
    static List<GSEUrlDownloader> s_Running = new List<GSEUrlDownloader>();

    public static void Init()
    {
        FileCacheMgr.Init();
    }

    public static void OnGameRestart()
    {
        lock (s_Running)
        {
            foreach (GSEUrlDownloader d in s_Running)
            {
                d.Abort();
            }
            s_Running.Clear();
        }
    }

    public string SyncDownload(string url)
    {
        return SyncDownload(url, null);
    }

    public string SyncDownload(string url, string localSaveFile)
    {
        mSaveFile = localSaveFile;
        localPathForCache = FileCacheMgr.GetFilePathByUrl(url);
        if (!FileCacheMgr.IsLocalCached(url))
        {
            canResume = true;
            StartSync(url, localPathForCache);
            if (HasError())
            {
                isAvalible = false;
                return string.Empty;
            }
            RecordDownloadInfo();
        }
        isAvalible = CopyToSaveFile();
        return isAvalible ? (mSaveFile ?? localPathForCache) : string.Empty;
    }

    public string AsyncDownload(string url)
    {
        return AsyncDownload(url, null, null);
    }

    public string AsyncDownload(string url, DownloaderCallback onEnd)
    {
        return AsyncDownload(url, null, onEnd);
    }

    public string AsyncDownload(string url, string localSaveFile, DownloaderCallback onEnd)
    {
        mSaveFile = localSaveFile;
        OnDownloadAndCopyEnd = onEnd;
        localPathForCache = FileCacheMgr.GetFilePathByUrl(url);
        mUrl = url;
        lock (s_Running)
        {
            s_Running.Add(this);
        }
        new Thread(ProcDownloadCalcCache) { IsBackground = true }.Start(this);
        return mSaveFile ?? localPathForCache;
    }

    public void StartCalcCache(string localPath, string localUrl)
    {
        localPathForCache = localPath;
        mUrl = localUrl;
        mSaveFile = null;
        OnDownloadAndCopyEnd = null;
        new Thread(ProcDownloadCalcCache) { IsBackground = true }.Start(this);
    }

    /// <summary>
    /// Thread procedure: uses the cached copy when it is still the server's, else downloads it,
    /// then writes the save copy and calls OnDownloadAndCopyEnd.
    /// </summary>
    public static void ProcDownloadCalcCache(object state)
    {
        GSEUrlDownloader self = (GSEUrlDownloader)state;
        if (FileCacheMgr.IsLocalCached(self.mUrl))
        {
            self.isAvalible = self.CopyToSaveFile();
        }
        else
        {
            self.canResume = true;
            self.StartSync(self.mUrl, self.localPathForCache);
            if (!self.HasError())
            {
                self.RecordDownloadInfo();
            }
            self.isAvalible = !self.HasError() && self.CopyToSaveFile();
        }
        lock (s_Running)
        {
            s_Running.Remove(self);
        }
        if (self.OnDownloadAndCopyEnd != null)
        {
            self.OnDownloadAndCopyEnd();
        }
    }

    public void RecordDownloadInfo()
    {
        FileCacheMgr.RecordFileInfo(mUrl, localPathForCache, GSEFileUtil.GetFileSize(localPathForCache));
    }

    bool CopyToSaveFile()
    {
        if (string.IsNullOrEmpty(mSaveFile))
        {
            return File.Exists(localPathForCache);
        }
        return GSEFileUtil.CopyFileSync(localPathForCache, mSaveFile);
    }
}
