/*
 * Paths of files packed in the Android package. A StreamingAssets path of the player
 * ("jar:file://<apk>!/assets/x" or "<streaming assets>/x") becomes the path inside the package
 * ("assets/x"). CheckDataPathPermission tells whether the writable folder can be written ("1")
 * or not ("0"), for the enter-login report.
 */
using System;
using System.IO;
using UnityEngine;

public static class AndroidFileReader
{
    public static string PathInApk2RelPath(string path)
    {
        path = GSEFileUtil.FormalizePath(path);
        int idx = path.IndexOf("!/", StringComparison.Ordinal);
        if (idx >= 0)
        {
            return path.Substring(idx + 2);
        }
        string streaming = GSEFileUtil.GetStreamingAssetsPath();
        if (path.StartsWith(streaming, StringComparison.Ordinal))
        {
            return "assets/" + path.Substring(streaming.Length);
        }
        return path;
    }

    public static string CheckDataPathPermission()
    {
        try
        {
            string probe = GSEFileUtil.CombinePath(GSEFileUtil.GetWritablePath(), ".ddwr");
            File.WriteAllText(probe, "1");
            File.Delete(probe);
            return "1";
        }
        catch (Exception)
        {
            return "0";
        }
    }
}
