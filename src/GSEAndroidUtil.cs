/*
 * Copies a file out of the Android package (a zip archive at Application.dataPath) to a path on
 * disk. Returns 0 on success, 1 when the package has no such entry, 2 when it cannot be written.
 */
using System;
using System.IO;
using System.IO.Compression;
using UnityEngine;

public static class GSEAndroidUtil
{
    public static int ExtractFileFromApk(string pathInApk, string dstPath)
    {
        try
        {
            using (ZipArchive apk = ZipFile.OpenRead(Application.dataPath))
            {
                ZipArchiveEntry entry = apk.GetEntry(pathInApk);
                if (entry == null)
                {
                    GSELogBase.LogErr("ExtractFileFromApk no entry " + pathInApk);
                    return 1;
                }
                GSEFileUtil.EnsureFileWritable(dstPath);
                entry.ExtractToFile(dstPath, true);
                return 0;
            }
        }
        catch (Exception e)
        {
            GSELogBase.LogErr("ExtractFileFromApk failed " + pathInApk + " " + e.Message);
            return 2;
        }
    }
}
