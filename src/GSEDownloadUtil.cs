/*
 * Static download helpers: writing a WWW result to disk, reporting a file's age, and passing URL
 * and path lookups on to CDNManager and FileCacheMgr.
 */
using System;
using System.IO;

using UnityEngine;

public class GSEDownloadUtil
{
    public static int WriteWWWToFile(WWW www, string path)
    {
        try
        {
            File.WriteAllBytes(path, www.bytes);
        }
        catch (Exception e)
        {
            GSELog.LogImpt(e.ToString());
            // Returns -1 on any write failure and 0 on success.
            return -1;
        }
        return 0;
    }
    
    /// <summary>
    /// 用来把URL改成最佳或可用的CDN
    /// </summary>
    public static string MatchBestCDN(string url)
    {
        return CDNManager.MatchBestCDN(url);
    }

    /// <summary>
    /// 取得文件本地缓存时间
    /// </summary>
    public static double GetFileCachedTimeInHour(string filePath)
    {
        if (!File.Exists(filePath)) {
            return -1;
        }
        System.DateTime lastModify = System.IO.File.GetLastWriteTimeUtc(filePath);
        System.DateTime now = DateTime.UtcNow;
        // Both times are UTC; a file written 90 minutes ago gives 1.5.
        double hours = now.Subtract(lastModify).TotalHours;
        return hours;
    }

    public static string GetFilePathByUrl(string path)
    {
        return FileCacheMgr.GetFilePathByUrl(path);
    }
}
