/*
 * File helpers shared by the resource update, the caches and Lua. Init fixes the game's folders;
 * every folder path ends with '/', since callers append file names to it directly:
 *   writable = persistentDataPath/, patch = writable/patch/, tmp = writable/tmp/,
 *   obb = writable/obb/, streaming assets = streamingAssetsPath/, data = dataPath/.
 * Readers return null (-1 for a size, "" for an MD5) when the file is missing, and accept a null
 * path.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public class GSEFileUtil
{
    /// <summary>
    /// The copy methods call it with the source path in forward slashes and the destination path
    /// they built; returning false skips that entry, and for a folder its whole subtree.
    /// </summary>
    public delegate bool FilePathFilter(string srcPath, string desPath);
    /// <summary>
    /// WalkDir calls it once per file, with the path in forward slashes.
    /// </summary>
    public delegate void WalkDirDelegate(string path);

    /// <summary>
    /// Set to true only at the end of Init, after the folders exist; nothing in this class sets it
    /// back.
    /// </summary>
    public static bool IsInit = false;

    /// <summary>
    /// Set only by Init, each ending with '/'; until Init has run the getters below return null.
    /// </summary>
    static string sWritablePath;
    static string sPatchPath;
    static string sTmpPath;
    static string sObbDataPath;
    static string sStreamingAssetsPath;
    static string sDataPath;

    public static void Init()
    {
        // Init fills the paths before creating any folder, since the patch and tmp paths are built
        // from the writable one. Only the writable, patch and tmp folders are created here; the
        // obb folder is only named. CreateFolder can throw, and IsInit is then left false.
        sWritablePath = WithSlash(Application.persistentDataPath);
        sPatchPath = sWritablePath + "patch/";
        sTmpPath = sWritablePath + "tmp/";
        sObbDataPath = sWritablePath + "obb/";
        sStreamingAssetsPath = WithSlash(Application.streamingAssetsPath);
        sDataPath = WithSlash(Application.dataPath);
        CreateFolder(sWritablePath);
        CreateFolder(sPatchPath);
        CreateFolder(sTmpPath);
        IsInit = true;
    }

    /// <summary>
    /// Normalises separators and adds one trailing '/': "C:\Data" becomes "C:/Data/", while "a/b/"
    /// stays as it is.
    /// </summary>
    static string WithSlash(string path)
    {
        path = FormalizePath(path);
        return path.EndsWith("/") ? path : path + "/";
    }

    public static string GetWritablePath() { return sWritablePath; }
    public static string GetPatchPath() { return sPatchPath; }
    public static string GetTmpPath() { return sTmpPath; }
    public static string GetObbDataPath() { return sObbDataPath; }
    public static string GetStreamingAssetsPath() { return sStreamingAssetsPath; }
    public static string GetDataPath() { return sDataPath; }

    /// <summary>
    /// Absolute path of a game file: the first search folder of the file system that holds it.
    /// </summary>
    public static string GetFileAbsPath(string path)
    {
        // Goes through the shared file system's search folders, so the answer follows their
        // current order and may come from its cache; null when no folder holds the file.
        return GSEG.GSEFileSystem.GetAbsPath(path);
    }

    public static string GetDictoryAbsPath(string path)
    {
        // The same lookup for a folder, checked with Directory.Exists instead of File.Exists.
        return GSEG.GSEFileSystem.GetAbsPathFolder(path);
    }

    /// <summary>
    /// Turns backslashes into '/' and collapses runs of slashes, so "a\b//c" becomes "a/b/c"; a
    /// null path gives null.
    /// </summary>
    public static string FormalizePath(string path)
    {
        if (path == null)
        {
            return null;
        }
        path = path.Replace('\\', '/');
        while (path.Contains("//") && !path.Contains("://"))
        {
            path = path.Replace("//", "/");
        }
        return path;
    }

    /// <summary>
    /// Adds a '/' only when path1 lacks a trailing separator. path2 is not checked, so a leading
    /// slash on it gives a double slash, and backslashes are not converted.
    /// </summary>
    public static string CombinePathFast(string path1, string path2)
    {
        if (path1.EndsWith("/") || path1.EndsWith("\\"))
        {
            return path1 + path2;
        }
        return path1 + "/" + path2;
    }

    /// <summary>
    /// Joins with exactly one '/' at each seam and turns backslashes into '/'. Example: ("a/",
    /// "/b", "c") gives "a/" then "a/b" (the leading slash dropped) then "a/b/c" (one added). An
    /// empty first element leaves the builder empty, so the next element gets no slash before it.
    /// </summary>
    public static string CombinePath(params string[] paths)
    {
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < paths.Length; i++)
        {
            string p = paths[i].Replace('\\', '/');
            if (sb.Length > 0)
            {
                bool endSlash = sb[sb.Length - 1] == '/';
                bool beginSlash = p.StartsWith("/");
                if (endSlash && beginSlash)
                {
                    p = p.Substring(1);
                }
                else if (!endSlash && !beginSlash)
                {
                    sb.Append('/');
                }
            }
            sb.Append(p);
        }
        return sb.ToString();
    }

    public static bool IsFileExist(string filePath)
    {
        return filePath != null && File.Exists(filePath);
    }

    public static int GetFileSize(string filePath)
    {
        // A missing file or null path gives -1, while an existing empty file gives 0.
        if (!IsFileExist(filePath))
        {
            return -1;
        }
        return (int)new FileInfo(filePath).Length;
    }

    public static string GetFileStringData(string filePath)
    {
        if (!IsFileExist(filePath))
        {
            return null;
        }
        return File.ReadAllText(filePath);
    }

    public static byte[] GetBytesData(string filePath)
    {
        if (!IsFileExist(filePath))
        {
            return null;
        }
        return File.ReadAllBytes(filePath);
    }

    /// <summary>
    /// Streams the file through MD5 instead of reading it whole; a missing file gives "", which no
    /// real result equals, since a result always has 32 characters.
    /// </summary>
    public static string GetFileMD5(string filePath)
    {
        if (!IsFileExist(filePath))
        {
            return string.Empty;
        }
        using (MD5 md5 = MD5.Create())
        using (FileStream fs = File.OpenRead(filePath))
        {
            return ToHex(md5.ComputeHash(fs));
        }
    }

    /// <summary>
    /// Hashes the UTF-8 bytes of the string; GSEGifTexture uses this value of a URL as the name of
    /// its cached download.
    /// </summary>
    public static string GetStringMD5(string srcStr)
    {
        using (MD5 md5 = MD5.Create())
        {
            return ToHex(md5.ComputeHash(Encoding.UTF8.GetBytes(srcStr)));
        }
    }

    /// <summary>
    /// Two lowercase hex digits per byte, so a 16-byte MD5 hash gives 32 characters.
    /// </summary>
    static string ToHex(byte[] hash)
    {
        StringBuilder sb = new StringBuilder(hash.Length * 2);
        for (int i = 0; i < hash.Length; i++)
        {
            sb.Append(hash[i].ToString("x2"));
        }
        return sb.ToString();
    }

    /// <summary>
    /// Makes a file ready to be written: creates its folder and clears a read-only flag.
    /// </summary>
    public static bool EnsureFileWritable(string path)
    {
        try
        {
            // GetDirectoryName gives "" for a bare file name, and no folder is created then.
            // Setting Normal removes a read-only flag, so a later overwrite such as File.Copy in
            // CopyFileSync is not refused by it.
            string dir = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            if (File.Exists(path))
            {
                File.SetAttributes(path, FileAttributes.Normal);
            }
            return true;
        }
        catch (Exception e)
        {
            // Any failure is logged and reported as false instead of thrown.
            GSELogBase.LogErr("EnsureFileWritable failed " + path + " " + e.Message);
            return false;
        }
    }

    /// <summary>
    /// A missing file is not an error; delete failures are logged and swallowed, so callers get no
    /// sign of them.
    /// </summary>
    public static void RemoveFile(string path)
    {
        try
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }
        catch (Exception e)
        {
            GSELogBase.LogErr("RemoveFile failed " + path + " " + e.Message);
        }
    }

    public static void ForceRemoveFile(string path)
    {
        // Clears a read-only flag so the delete can go through; this call sits outside
        // RemoveFile's try, so its exceptions reach the caller.
        if (File.Exists(path))
        {
            File.SetAttributes(path, FileAttributes.Normal);
        }
        RemoveFile(path);
    }

    public static void RemoveFolder(string dir)
    {
        try
        {
            // Deletes recursively, contents included; failures are only logged.
            if (Directory.Exists(dir))
            {
                Directory.Delete(dir, true);
            }
        }
        catch (Exception e)
        {
            GSELogBase.LogErr("RemoveFolder failed " + dir + " " + e.Message);
        }
    }

    public static void CreateFolder(string dir)
    {
        if (!Directory.Exists(dir))
        {
            Directory.CreateDirectory(dir);
        }
    }

    /// <summary>
    /// The destination is deleted first because File.Move throws when the target already exists. If
    /// that delete fails it is only logged and Move then throws to the caller.
    /// </summary>
    public static void RenameFile(string oldpath, string newpath)
    {
        ForceRemoveFile(newpath);
        File.Move(oldpath, newpath);
    }

    public static void CopyFile(string srcpath, string targetpath)
    {
        // Drops CopyFileSync's success flag.
        CopyFileSync(srcpath, targetpath);
    }

    public static bool CopyFileSync(string srcpath, string targetpath)
    {
        try
        {
            // Its result is ignored: if preparing fails the copy is still tried, and that failure
            // is what gets logged and returned.
            EnsureFileWritable(targetpath);
            File.Copy(srcpath, targetpath, true);
            return true;
        }
        catch (Exception e)
        {
            GSELogBase.LogErr("CopyFile failed " + srcpath + " -> " + targetpath + " " + e.Message);
            return false;
        }
    }

    public static void CopyFileOrDirectory(string srcPath, string desPath)
    {
        // Anything that is not an existing folder is treated as a file, so a missing source ends
        // in CopyFileSync's logged failure.
        if (Directory.Exists(srcPath))
        {
            CopyDirectory(srcPath, desPath);
        }
        else
        {
            CopyFileSync(srcPath, desPath);
        }
    }

    public static void CopyDirectory(string srcDir, string desDir)
    {
        CopyDirWithFilter(srcDir, desDir, null);
    }

    /// <summary>
    /// Copies the folder tree; a file or folder is copied only when the filter (if any) accepts
    /// its source and destination paths.
    /// </summary>
    public static void CopyDirWithFilter(string srcDir, string desDir, FilePathFilter filter)
    {
        // The destination folder is created even when the filter rejects every entry.
        CreateFolder(desDir);
        foreach (string file in Directory.GetFiles(srcDir))
        {
            string des = CombinePath(desDir, Path.GetFileName(file));
            if (filter == null || filter(FormalizePath(file), des))
            {
                CopyFileSync(file, des);
            }
        }
        // Files are copied before sub folders, and each accepted sub folder is copied by the same
        // method with the same filter.
        foreach (string dir in Directory.GetDirectories(srcDir))
        {
            string des = CombinePath(desDir, Path.GetFileName(dir));
            if (filter == null || filter(FormalizePath(dir), des))
            {
                CopyDirWithFilter(dir, des, filter);
            }
        }
    }

    /// <summary>
    /// Copies only the files directly in srcDir that the filter accepts, not its sub folders.
    /// </summary>
    public static void CopyDirectoryFile(string srcDir, string desDir, FilePathFilter filter)
    {
        // Unlike CopyDirWithFilter there is no recursion; sub folders are ignored whatever the
        // filter says.
        CreateFolder(desDir);
        foreach (string file in Directory.GetFiles(srcDir))
        {
            string des = CombinePath(desDir, Path.GetFileName(file));
            if (filter == null || filter(FormalizePath(file), des))
            {
                CopyFileSync(file, des);
            }
        }
    }

    /// <summary>
    /// Calls the visitor with the path of every file under dir, sub folders included.
    /// </summary>
    public static void WalkDir(string dir, WalkDirDelegate walkDirDelegate)
    {
        if (!Directory.Exists(dir))
        {
            return;
        }
        // AllDirectories walks the whole tree in one call; a missing folder and a folder with no
        // files both give no calls.
        foreach (string file in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
        {
            walkDirDelegate(FormalizePath(file));
        }
    }
}
