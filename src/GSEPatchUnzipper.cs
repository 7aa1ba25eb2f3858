/*
 * Unpacks a downloaded patch archive into the patch folder. StartSync checks the archive's MD5
 * against the one the patch list gives, then extracts every entry under the target folder,
 * overwriting; Start does the same on a background thread. The static helpers check files
 * against MD5s (checkingIdx tells how far a list check has got).
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Threading;
using WELLANO;

public class GSEPatchUnzipper
{
    public static int checkingIdx = 0;

    private string mZipPath;
    private string mZipMd5;
    private string mDestDir;
    private volatile bool mDone = false;
    private volatile bool mError = false;
    private int mEntryCount = 0;
    private int mEntryDone = 0;

    public void StartSync(string zipPath, string zipMd5, string destDir)
    {
        Begin(zipPath, zipMd5, destDir);
        Proc(this);
    }

    public void Start(string zipPath, string zipMd5, string destDir)
    {
        Begin(zipPath, zipMd5, destDir);
        new Thread(Proc) { IsBackground = true }.Start(this);
    }

    void Begin(string zipPath, string zipMd5, string destDir)
    {
        mZipPath = zipPath;
        mZipMd5 = zipMd5;
        mDestDir = destDir;
        mDone = false;
        mError = false;
        mEntryCount = 0;
        mEntryDone = 0;
    }

    /// <summary>
    /// Thread procedure: checks and extracts the archive of the unzipper passed in.
    /// </summary>
    public static void Proc(object state)
    {
        GSEPatchUnzipper self = (GSEPatchUnzipper)state;
        try
        {
            if (!CheckFileMD5(self.mZipPath, self.mZipMd5))
            {
                GSELogBase.LogErr("GSEPatchUnzipper md5 mismatch " + self.mZipPath);
                self.SetError();
            }
            else
            {
                using (ZipArchive zip = ZipFile.OpenRead(self.mZipPath))
                {
                    self.mEntryCount = zip.Entries.Count;
                    foreach (ZipArchiveEntry entry in zip.Entries)
                    {
                        ExtractEntry(entry, self.mDestDir);
                        self.mEntryDone++;
                    }
                }
            }
        }
        catch (Exception e)
        {
            GSELogBase.LogErr("GSEPatchUnzipper failed " + self.mZipPath + " " + e.Message);
            self.SetError();
        }
        self.mDone = true;
    }

    static void ExtractEntry(ZipArchiveEntry entry, string destDir)
    {
        string target = Path.Combine(destDir, entry.FullName);
        if (entry.FullName.EndsWith("/"))
        {
            Directory.CreateDirectory(target);
            return;
        }
        GSEFileUtil.EnsureFileWritable(target);
        entry.ExtractToFile(target, true);
    }

    public void SetError()
    {
        mError = true;
    }

    public bool HasError()
    {
        return mError;
    }

    public bool IsDone()
    {
        return mDone;
    }

    public double GetProgress()
    {
        if (mDone)
        {
            return 1.0;
        }
        return mEntryCount > 0 ? (double)mEntryDone / mEntryCount : 0.0;
    }

    public void Dispose()
    {
    }

    public static bool CheckFileMD5(string path, string md5)
    {
        if (!GSEFileUtil.IsFileExist(path) || md5 == null)
        {
            return false;
        }
        return string.Equals(GSEFileUtil.GetFileMD5(path), md5, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Checks every file of the list, found under the folder given, against its MD5; returns
    /// how many are missing or differ.
    /// </summary>
    public static int CheckFileMD5InList(string path, FileMD5PatchList list)
    {
        int bad = 0;
        var items = list.getFiles();
        for (int i = 0; i < items.Count; i++)
        {
            checkingIdx = i;
            if (!CheckFileMD5(GSEFileUtil.CombinePath(path, items[i].localpath), items[i].md5))
            {
                bad++;
            }
        }
        return bad;
    }

    public static bool UnzipFile(string zipPath, string destDir)
    {
        try
        {
            using (ZipArchive zip = ZipFile.OpenRead(zipPath))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    ExtractEntry(entry, destDir);
                }
            }
            return true;
        }
        catch (Exception e)
        {
            GSELogBase.LogErr("GSEPatchUnzipper.UnzipFile failed " + zipPath + " " + e.Message);
            return false;
        }
    }
}
