/*
 * Keeps a persistent index of downloaded files keyed by host-free URLs from
 * CDNManager.GetUrlAbstract, so a file fetched from any CDN is found again. Init sets the paths,
 * reads limits from GSEKeyConfig and calls LoadCacheList, which rebuilds _fileCacheDict from the
 * comma-separated list file and drops entries whose files are gone. RecordFileInfo adds an entry,
 * IsLocalCached decides whether a stored file is complete and memoizes the verdict, and
 * GetFilePathByUrl picks the local path for a URL. Every change to the index is followed by
 * SaveCacheList, which rewrites the whole file.
 */
using System.IO;
using System;
using System.Net;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using System.Security.Cryptography;

public static class FileCacheMgr
{
    /// <summary>
    /// One line of the list file; paramCount is the number of comma-separated fields a line must
    /// have.
    /// </summary>
    struct FileCacheInfo
    {
        public static int paramCount = 5;
        public string fileUrl;
        public string fileLocalPath;
        public string fileMD5;
        /// <summary>
        /// Size in bytes; recordTime holds the DateTime.Now ticks at recording.
        /// </summary>
        public long fileSize;
        public long recordTime;
    }
    //文件缓存中心
    //FileCacheMgr开始和结束都要处理文件操作
    //游戏进入主页面读取缓存
    //缓存进入文件 md5 url+fileMd5  日期 本地文件

    private static Dictionary<string, FileCacheInfo> _fileCacheDict = new Dictionary<string, FileCacheInfo>();
    /// <summary>
    /// Last IsLocalCached verdict per abstract URL; only a true value lets a later call skip the
    /// network check.
    /// </summary>
    private static Dictionary<string, bool> _fileCacheResultDict = new Dictionary<string, bool>();

    private static string _fileCacheListPath;
    private static string _fileCacheFolder;

    private static MD5 md5;
    private static System.Random random;

    /// <summary>
    /// maxCacheSize is compared against whole megabytes; maxCacheDays is the age limit
    /// ClearOldCache applies.
    /// </summary>
    private static long maxCacheSize;
    private static int maxCacheDays;

    //开始的时候初始化
    public static void Init()
    {
        GSEFeatureVersion.Set("FileCacheMgr", 1);
        _fileCacheListPath = GSEFileUtil.CombinePath(GSEFileUtil.GetWritablePath(), "list.cache");
        _fileCacheFolder = GSEFileUtil.CombinePath(GSEFileUtil.GetWritablePath(), "downloadCaches");
        if (!Directory.Exists(_fileCacheFolder))
        {
            Directory.CreateDirectory(_fileCacheFolder);
        }
        md5 = MD5.Create();
        random = new System.Random();
        // GSEKeyConfig must be loaded before this, else the defaults of 100 MB and 7 days apply.
        maxCacheSize = GSEKeyConfig.GetInt("FileCacheMgr.MaxCachSize", 100);
        maxCacheDays = GSEKeyConfig.GetInt("FileCacheMgr.MaxCacheDays", 7);
        // Needs the paths and limits set above, since loading may call ClearOldCache or
        // ClearAllCache.
        LoadCacheList();
    }
    //加载文件缓存列表
    private static void LoadCacheList()
    {
        try
        {
            _fileCacheDict.Clear();
            if (!File.Exists(_fileCacheListPath))
            {
                return;
            }
            string[] contents = File.ReadAllLines(_fileCacheListPath);
            long cacheSize = 0;
            for (int i = 0; i < contents.Length; i++)
            {
                string[] fileInfo = contents[i].Split(',');
                // One malformed line discards the whole cache, files included.
                if (fileInfo.Length != FileCacheInfo.paramCount)
                {
                    ClearAllCache();
                    return;
                }
                FileCacheInfo fsInfo = new FileCacheInfo();
                fsInfo.fileUrl = fileInfo[(int)FileInfoParam.FIP_URL];
                // Saved paths are relative to the writable path and are made absolute here.
                fsInfo.fileLocalPath = GSEFileUtil.CombinePath(GSEFileUtil.GetWritablePath(), fileInfo[(int)FileInfoParam.FIP_LOCAL_PATH]);
                fsInfo.fileSize = Convert.ToInt64(fileInfo[(int)FileInfoParam.FIP_SIZE]);
                fsInfo.fileMD5 = fileInfo[(int)FileInfoParam.FIP_MD5];
                fsInfo.recordTime = Convert.ToInt64(fileInfo[(int)FileInfoParam.FIP_TIME]);

                // Entries whose file is missing are left out and disappear from the list at the
                // next save.
                if (GSEFileUtil.IsFileExist(fsInfo.fileLocalPath))
                {
                    // A duplicate URL makes Add throw, which lands in the catch below and clears
                    // everything.
                    _fileCacheDict.Add(fsInfo.fileUrl, fsInfo);
                    // Sizes are truncated to whole megabytes per file: a 1,572,864-byte file adds
                    // 1 and any file under 1 MB adds 0.
                    cacheSize += (fsInfo.fileSize / 1024 / 1024);
                }
            }
            if (cacheSize > maxCacheSize)
            {
                // Over the size limit only entries older than maxCacheDays are removed, so the
                // total may still exceed it.
                ClearOldCache();
            }
        }
        catch (System.Exception e)
        {
            Debug.LogError(e.ToString());
            ClearAllCache();
        }
    }
    //文件内容记录
    private static void SaveCacheList()
    {
        GSEFileUtil.EnsureFileWritable(_fileCacheListPath);
        // File.Create truncates the list, so the file holds exactly the current dictionary.
        FileStream fs = File.Create(_fileCacheListPath);
        try
        {
            StringBuilder toSave = new StringBuilder();
            foreach (var item in _fileCacheDict)
            {
                // Field order here must match the FileInfoParam indexes LoadCacheList reads; the
                // writable-path prefix is removed so saved paths are relative.
                toSave.Append(item.Value.fileUrl + "," + item.Value.fileLocalPath.Replace(GSEFileUtil.GetWritablePath(), string.Empty) + "," + item.Value.fileSize + "," + item.Value.fileMD5 + "," + item.Value.recordTime + "\n");
            }
            byte[] toSaveByte = System.Text.Encoding.UTF8.GetBytes(toSave.ToString());
            fs.Write(toSaveByte, 0, toSaveByte.Length);
        }
        finally
        {
            fs.Close();
            fs.Dispose();
        }
    }
    //私有属性返回
    public static string GetCachePath()
    {
        if (!Directory.Exists(_fileCacheFolder))
        {
            Directory.CreateDirectory(_fileCacheFolder);
        }
        return _fileCacheFolder;
    }
    //完整性检查 url对比
    public static bool IsLocalCached(string url)
    {
        bool isValid = false;
        HttpWebRequest request = null;
        HttpWebResponse response = null;
        string abstractUrl = CDNManager.GetUrlAbstract(url);

        // Fast path: an entry whose file exists and was last judged valid returns true without a
        // request.
        if (_fileCacheDict.ContainsKey(abstractUrl))
        {
            if (File.Exists(_fileCacheDict[abstractUrl].fileLocalPath))
            {
                if (_fileCacheResultDict.ContainsKey(abstractUrl) && _fileCacheResultDict[abstractUrl] == true)
                {
                    GSELog.LogImpt("_fileCacheResultDict.ContainsKey(abstractUrl) && _fileCacheResultDict[abstractUrl] == true " + url);
                    return true;
                }
            }
        }
        try
        {
            if (_fileCacheDict.ContainsKey(abstractUrl))
            {
                if (File.Exists(_fileCacheDict[abstractUrl].fileLocalPath))
                {
                    // Synchronous request to the real URL, blocking the caller for up to 10
                    // seconds.
                    request = (HttpWebRequest)HttpWebRequest.Create(url);
                    request.Timeout = 10000;
                    response = null;
                    try{
                        response = (HttpWebResponse)request.GetResponse();
                    }
                    catch(Exception e)
                    {
                        
                        GSELog.LogImpt("net error：" + url +"\n"+ e);
                        isValid = GSEFileUtil.GetFileSize (_fileCacheDict[abstractUrl].fileLocalPath) > 0; //网络错误，先判断是否有缓存再决定是否断点重传
                    }
                    
                    if (response != null)
                    {
                        string loacalPath = _fileCacheDict[abstractUrl].fileLocalPath;
                        long localSize = GSEFileUtil.GetFileSize(loacalPath);

                        // Complete only when the local size equals Content-Length; a response
                        // without a length reports -1 and fails this check.
                        if (localSize == response.ContentLength)
                        {
                            isValid = true;
                        }
                    }
                }
            }
        }
        catch (System.Exception e)
        {
            GSELog.LogImpt(e.ToString());
            // Any other failure drops the entry and saves the list, so the URL counts as uncached
            // afterwards.
            if (_fileCacheDict.ContainsKey(abstractUrl))
            {
                _fileCacheDict.Remove(abstractUrl);
                SaveCacheList();
            }
        }
        finally
        {
            try
            {
                if (response != null)
                {
                    response.Close();
                }
                if (request != null)
                {
                    request.Abort();
                }
            }
            catch (System.Exception e)
            {
                GSELogBase.LogErr(e.ToString());
            }
            finally
            {
                response = null;
                request = null;
            }
        }

        // Both outcomes are stored, but only true is consulted by the fast path above.
        _fileCacheResultDict[abstractUrl] = isValid;

        GSELog.LogImpt("IsLocalCached ret = " + isValid + "  " + url);

        return isValid;
    }
    //文件记录url对比
    public static void RecordFileInfo(string url, string localPath, long fileSize)
    {
        GSELog.LogImpt("RecordFileInfo " + url + " " + localPath);
        // A missing file is only logged; the entry is still recorded.
        if (!File.Exists(localPath))
        {
            GSELogBase.LogErr("RecordFileInfo file not found " + localPath);
        }
        string abstractUrl = CDNManager.GetUrlAbstract(url);
        FileCacheInfo newFileInfo = new FileCacheInfo();
        newFileInfo.fileUrl = abstractUrl;
        newFileInfo.fileLocalPath = localPath;
        newFileInfo.recordTime = DateTime.Now.Ticks;
        newFileInfo.fileSize = fileSize;
        // "-" fills the MD5 field so the saved line keeps five fields.
        newFileInfo.fileMD5 = "-";
        _fileCacheDict[abstractUrl] = newFileInfo;

        SaveCacheList();

        // Marks the file valid so the next IsLocalCached returns true without a request.
        _fileCacheResultDict[abstractUrl] = true;
    }
    //获取记录文件夹路径
    public static string GetFilePathByUrl(string url)
    {
        string abstractUrl = CDNManager.GetUrlAbstract(url);
        if (_fileCacheDict.ContainsKey(abstractUrl))
        {
            return _fileCacheDict[abstractUrl].fileLocalPath;
        }
        // Unknown URLs are named by the uppercase hex MD5 of the abstract URL, 32 characters that
        // then get ".tmp"; md5 exists only after Init.
        string abstractUrlMd5 = BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(abstractUrl))).Replace("-", string.Empty);
        //find tmp name
        return GetFilePathByName(abstractUrlMd5);
    }
    //获取记录文件信息
    public static string GetFilePathByName(string fileName)
    {
        // A name that already has an extension gets it appended again, so "a.zip" becomes
        // "a.zip.zip"; a name without one gets ".tmp".
        string ext = Path.GetExtension(fileName);
        ext = string.IsNullOrEmpty(ext) ? ".tmp" : ext;
        return GSEFileUtil.CombinePath(GetCachePath(), fileName + ext);
    }
    //清理旧的文件
    public static bool ClearOldCache()
    {
        List<FileCacheInfo> sortList = new List<FileCacheInfo>(_fileCacheDict.Values);
        // Walks backwards so RemoveAt does not skip entries.
        for (int i = sortList.Count - 1; i > -1; i--)
        {
            DateTime old = new DateTime(sortList[i].recordTime);
            // Age is measured in local time from recordTime ticks, matching the DateTime.Now used
            // by RecordFileInfo.
            if ((DateTime.Now - old).TotalDays > maxCacheDays)
            {
                File.Delete(sortList[i].fileLocalPath);
                sortList.RemoveAt(i);
            }
        }
        //get new dict
        _fileCacheDict.Clear();
        for (int i = sortList.Count - 1; i > -1; i--)
        {
            _fileCacheDict.Add(sortList[i].fileUrl, sortList[i]);
        }

        SaveCacheList();
        return true;
    }

    public static bool ClearAllCache()
    {
        if (Directory.Exists(_fileCacheFolder))
        {
            // Deletes the folder with its contents, then recreates it empty and writes an empty
            // list.
            Directory.Delete(_fileCacheFolder, true);
        }
        if (File.Exists(_fileCacheListPath))
        {
            File.Delete(_fileCacheListPath);
        }
        if (!Directory.Exists(_fileCacheFolder))
        {
            Directory.CreateDirectory(_fileCacheFolder);
        }
        _fileCacheDict.Clear();

        SaveCacheList();

        return true;
    }

    //暂时没用
    public static void OnGameRestart()
    {
    }
}
