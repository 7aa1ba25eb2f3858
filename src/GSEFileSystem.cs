/*
 * The game's file lookup: an ordered list of search folders, the front one winning. A relative
 * path (with or without a leading '/') is looked up in each folder in turn; an absolute path that
 * exists is used as it is. It starts with the package's StreamingAssets folder, so files such as
 * gse_conf can be read while GSEG.Init still runs; the update flow puts the obb and patch folders
 * in front (from a worker thread too). Resolved paths are cached until ClearCache or a change of
 * the folder list.
 */
using System.Collections.Generic;
using System.IO;

public class GSEFileSystem
{
    List<string> mSearchFolders = new List<string>();
    Dictionary<string, string> mAbsPathCache = new Dictionary<string, string>();

    public GSEFileSystem()
    {
        mSearchFolders.Add(GSEFileUtil.GetStreamingAssetsPath());
    }

    public void ResetAll()
    {
        lock (mSearchFolders)
        {
            mSearchFolders.Clear();
        }
        ClearCache();
    }

    public void AddSearchFolderInFront(string folder)
    {
        folder = GSEFileUtil.FormalizePath(folder);
        if (!folder.EndsWith("/"))
        {
            folder += "/";
        }
        lock (mSearchFolders)
        {
            mSearchFolders.Remove(folder);
            mSearchFolders.Insert(0, folder);
        }
        ClearCache();
    }

    /// <summary>
    /// The search folders, the front one (which wins) first.
    /// </summary>
    public string[] GetSearchFolders()
    {
        lock (mSearchFolders)
        {
            return mSearchFolders.ToArray();
        }
    }

    public void ClearCache()
    {
        lock (mAbsPathCache)
        {
            mAbsPathCache.Clear();
        }
    }

    public void OnGameRestart()
    {
        ResetAll();
    }

    /// <summary>
    /// Absolute path of the file in the first search folder that holds it, or null.
    /// </summary>
    public string GetAbsPath(string path)
    {
        return Resolve(path, false);
    }

    /// <summary>
    /// Absolute path of the folder in the first search folder that holds it, or null.
    /// </summary>
    public string GetAbsPathFolder(string path)
    {
        return Resolve(path, true);
    }

    string Resolve(string path, bool isFolder)
    {
        if (string.IsNullOrEmpty(path))
        {
            return null;
        }
        string key = (isFolder ? "d:" : "f:") + path;
        lock (mAbsPathCache)
        {
            string cached;
            if (mAbsPathCache.TryGetValue(key, out cached))
            {
                return cached;
            }
        }

        string result = null;
        if (Path.IsPathRooted(path) && Exists(path, isFolder))
        {
            result = GSEFileUtil.FormalizePath(path);
        }
        else
        {
            string rel = GSEFileUtil.FormalizePath(path).TrimStart('/');
            lock (mSearchFolders)
            {
                for (int i = 0; i < mSearchFolders.Count; i++)
                {
                    string abs = mSearchFolders[i] + rel;
                    if (Exists(abs, isFolder))
                    {
                        result = abs;
                        break;
                    }
                }
            }
        }

        if (result != null)
        {
            lock (mAbsPathCache)
            {
                mAbsPathCache[key] = result;
            }
        }
        return result;
    }

    static bool Exists(string path, bool isFolder)
    {
        return isFolder ? Directory.Exists(path) : File.Exists(path);
    }

    /// <summary>
    /// Bytes of the file found through the search folders, or null when no folder holds it.
    /// </summary>
    public byte[] ReadFile(string path)
    {
        string abs = GetAbsPath(path);
        if (abs == null)
        {
            return null;
        }
        try
        {
            return File.ReadAllBytes(abs);
        }
        catch (IOException e)
        {
            GSELogBase.LogErr("GSEFileSystem.ReadFile failed " + abs + " " + e.Message);
            return null;
        }
    }

    /// <summary>
    /// Bytes of the copy shipped in the package (StreamingAssets), whatever the search folders.
    /// </summary>
    public byte[] ReadFileInPackage(string path)
    {
        return GSEFileUtil.GetBytesData(GSEFileUtil.GetStreamingAssetsPath() + GSEFileUtil.FormalizePath(path).TrimStart('/'));
    }

    /// <summary>
    /// The file name of a path without folder and extension ("" for an empty path); asset and
    /// pool entries are named so.
    /// </summary>
    public static string GetFileName(string path)
    {
        if (string.IsNullOrEmpty(path))
        {
            return string.Empty;
        }
        return Path.GetFileNameWithoutExtension(GSEFileUtil.FormalizePath(path));
    }
}
