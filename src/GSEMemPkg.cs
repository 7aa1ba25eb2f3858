/*
 * Reads and writes a one-blob archive: a header that lists each entry's offset, length and
 * scrambled name, then all file bytes back to back. MemPkgWriter collects files in order, writes
 * the header once into memory to measure its size, then writes it again with that size as
 * dataStart and appends the data. MemPkg keeps the whole archive in memory and indexes entries by
 * scrambled name. Its ReadFile first looks for a loose override file on disk, then slices the
 * entry's bytes out of the blob. Both sides hash paths through MemPkgPathEncryptor, so a lookup
 * hits only when given the exact path string used when writing.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.IO;

internal class MemPkgItem
{
    /// <summary>
    /// Counted from dataStart, not from the start of the archive.
    /// </summary>
    public int offset;
    public int len;
    public string hashedName;
    /// <summary>
    /// MemPkgWriter always writes this as an empty string.
    /// </summary>
    public string crc;
}

internal class MemPkgHead
{
    public const int FILE_VERSION = 1;

    public int version;
    public int itemCount;
    public int dataStart;

    public List<MemPkgItem> items = new List<MemPkgItem>();
    /// <summary>
    /// Maps each scrambled name to its position in items.
    /// </summary>
    public Dictionary<string,int> itemIndex = new Dictionary<string, int>();

//  Header :  int -->  version
//            int -->  itemCount
//            int -->  dataStart
//
//  Item   : start
//             int  -->  offset
//             int  -->  len
//             String  -->  hashedName
//             String  -->  crc
//           end
    public void Reset()
    {
        version = FILE_VERSION;
        itemCount = 0;
        dataStart = 0;
        items.Clear();
        itemIndex.Clear();
    }

    public void Read(BinaryReader br)
    {
        // Clears earlier contents first, so reading twice does not append.
        Reset();
        version = br.ReadInt32();
        itemCount = br.ReadInt32();
        dataStart = br.ReadInt32();
        for (int i = 0; i < itemCount; i++)
        {
            MemPkgItem mpi = new MemPkgItem();
            mpi.offset = br.ReadInt32();
            mpi.len = br.ReadInt32();
            mpi.hashedName = br.ReadString();
            mpi.crc = br.ReadString();
            items.Add(mpi);

            // Dictionary.Add throws on a duplicate scrambled name; OpenWithBytes catches and logs
            // this, leaving the header partly filled.
            itemIndex.Add(mpi.hashedName, items.Count - 1);
        }
    }
}

public class MemPkg
{
    /// <summary>
    /// Holds the whole archive, header included, which is why ReadFile adds dataStart to each
    /// offset.
    /// </summary>
    byte[] mData;

    MemPkgHead mHead = new MemPkgHead();

    /// <summary>
    /// Keyed by scrambled path; the value is the absolute disk path of an override file.
    /// </summary>
    private Dictionary<string, string> mFileNeedExptFullname = new Dictionary<string, string>();

    public MemPkg()
    {

    }

    public void Open(string path)
    {
    }

    public void OpenWithBytes(byte[] bytes)
    {
        // Set before parsing, so it keeps the new bytes even when reading the header fails.
        mData = bytes;
        MemoryStream ms = null;
        BinaryReader br = null;
        try
        {
            ms = new MemoryStream(mData);
            br = new BinaryReader(ms, Encoding.UTF8);
            mHead.Read(br);

        }
        catch (System.Exception e)
        {
            GSELogBase.LogErr(e.ToString());
        }
        finally
        {
            if (ms != null)
                ms.Close();
            if (br != null)
                br.Close();
        }
    }

    public void OpenToMemory(string path)
    {
        GSELog.LogImpt("OpenToMemory " + GSEG.GSEFileSystem.GetAbsPath(path));
        // When the read returns null, the package keeps whatever it held before.
        byte[] bytes = GSEG.GSEFileSystem.ReadFile(path);
        if (bytes != null)
        {
            this.OpenWithBytes(bytes);
        }
    }
    public void AddExceptFileForLinux(string folderName, string pathExcept)
    {

        DirectoryInfo folder = new DirectoryInfo(folderName);
        DirectoryInfo[] folders = folder.GetDirectories();
        FileInfo[] files = folder.GetFiles();
        for (int i = 0; i < folders.Length; ++i)
        {
            // Recurses into subfolders first, then registers this folder's files.
            AddExceptFileForLinux(folders[i].FullName, pathExcept);
        }

        for (int i = 0; i < files.Length; ++i)
        {
            string name = files[i].FullName;
            name = name.Replace("\\", "/");
            // Backslashes become forward slashes before pathExcept is removed, so pathExcept must
            // use forward slashes. For example, "C:\res\lua\a.lua" with pathExcept "C:/res/"
            // becomes "lua/a.lua".
            name = name.Replace(pathExcept, string.Empty);
            AddExceptionFileData(LuaPkg.NormalizeLuaPath(name), files[i].FullName);
        }
    }

    public bool IsFileExists(string path)
    {
        // Checks only the packed index; override files registered through AddExceptionFileData are
        // not counted.
        string hashedName = HashPath(path);
        return mHead.itemIndex.ContainsKey(hashedName);
    }

    public byte[] ReadFile(string path)
    {
        string hashedName = HashPath(path);

        string fullPath = string.Empty;
        // A registered override wins only if it still exists on disk; otherwise the read falls
        // through to the archive.
        if (mFileNeedExptFullname.TryGetValue(hashedName, out fullPath))
        {
            if (System.IO.File.Exists(fullPath))
                return System.IO.File.ReadAllBytes(fullPath);
        }

        int idx = 0;
        bool ret = mHead.itemIndex.TryGetValue(hashedName, out idx);
        // A missing name and an index past the item list both end in a logged error and null.
        if (!ret || idx >= mHead.items.Count)
        {
            GSELogBase.LogErr("MemPkg Read Fail " + path);
            return null;
        }

        MemPkgItem mpi = mHead.items[idx];

        // 边界检查
        if ((mHead.dataStart + mpi.offset + mpi.len) > mData.Length)
        {
            Debugger.LogError("MemPkg Read Fail mHead.dataStart + mpi.offset + mpi.len > mData.Length " + path);
            return null;
        }

        // Example: dataStart 40, offset 100 and len 20 copy bytes 140 to 159 of mData; the check
        // above rejects any entry whose end passes mData.Length.
        byte[] fileBytes = new byte[mpi.len];
        Array.Copy(mData, mHead.dataStart + mpi.offset, fileBytes, 0, mpi.len);
        return fileBytes;
    }
    // 为环境制作包时  增加适配龙芯平台的 非加密压缩 文件
    public void AddExceptionFileData(string path,  string fullpath)
    {
        string hashedName = HashPath(path);
        // The indexer replaces any earlier mapping, so the last registration for a path wins.
        mFileNeedExptFullname[hashedName] = fullpath;     
       
    }

    public static string HashPath(string path)
    {
        // Deterministic, and case and slash direction change the result.
        return MemPkgPathEncryptor.EncryptFileName(path);
    }
}

public class MemPkgWriter
{
    private class WriteItem
    {
        public string path;
        public byte[] data;
        public int offset;
    }
    /// <summary>
    /// Running total of data bytes added so far, which becomes the next file's offset.
    /// </summary>
    private int currentOffset;
    private List<WriteItem> mWriteItemList = new List<WriteItem>();
    public MemPkgWriter()
    {
    }

    public void Reset()
    {
        mWriteItemList.Clear();
        currentOffset = 0;
    }

    public void AddFile(string path, byte[] data)
    {
        WriteItem item = new WriteItem();
        item.path = path;
        item.data = data;
        // Example: adding files of 10 and 25 bytes gives offsets 0 and 10 and leaves currentOffset
        // at 35.
        item.offset = currentOffset;
        mWriteItemList.Add(item);
        currentOffset += data.Length;
    }

    /// <summary>
    /// size is written as dataStart; it is a fixed four-byte int, so its value never changes the
    /// header's length.
    /// </summary>
    void WriteHeader(BinaryWriter sw, int size)
    {
        //  Header :  int -->  version
        //            int -->  itemCount
        //            int -->  dataStart
        //
        //  Item   : start
        //             int  -->  offset
        //             int  -->  len
        //             String  -->  hashedName
        //             String  -->  crc
        //           end

        sw.Write(MemPkgHead.FILE_VERSION);
        sw.Write(mWriteItemList.Count);
        sw.Write(size);

        for (int i = 0; i < mWriteItemList.Count; i++)
        {
            sw.Write(mWriteItemList[i].offset);
            sw.Write(mWriteItemList[i].data.Length);
            sw.Write(MemPkg.HashPath(mWriteItemList[i].path));
            sw.Write(string.Empty);
        }
    }

    public int GetWriteItemListCount()
    {
        return mWriteItemList.Count;
    }

    public void WriteToFile(string path)
    {
        #region 计算EmptyfileSize
        BinaryWriter sw = null;
        MemoryStream ms = null;
        int size = 0;

        try
        {
            ms = new MemoryStream();
            sw = new BinaryWriter(ms, Encoding.UTF8);
            // This first pass exists only to measure the header, using 0 as a placeholder for
            // dataStart.
            WriteHeader(sw, 0);
            sw.Flush();

            // After Flush the stream position equals the header's byte length, which is exactly
            // where the data begins in the final file.
            size = (int)(ms.Position);
        }
        catch (System.Exception ex)
        {
            GSELogBase.LogErr(ex.ToString());
        }
        finally
        {
            if (ms != null)
            {
                ms.Close();
                ms = null;
            }

            if (sw != null)
            {
                sw.Close();
                sw = null;
            }
        }
        #endregion

        // Any existing file at path is deleted before the new archive is built.
        if (File.Exists(path))
        {
            File.Delete(path);
        }

        #region 写文件头

        try
        {
            ms = new MemoryStream();
            sw = new BinaryWriter(ms, Encoding.UTF8);
            WriteHeader(sw, size);
            

            for (int i = 0; i < mWriteItemList.Count; i++)
            {
                // Writing a byte array adds no length prefix, and the files go in AddFile order,
                // so the stored offsets line up with the data.
                sw.Write(mWriteItemList[i].data);
            }

            sw.Flush();
            var writebuffer = ms.ToArray();
      
            // The whole archive is built in memory and written in one call; if an exception occurs
            // it is only logged.
            File.WriteAllBytes(path, writebuffer);
        }
        catch (System.Exception ex)
        {
            GSELogBase.LogErr(ex.ToString());
        }
        finally
        {
            if (ms != null)
            {
                ms.Close();
                ms = null;
            }

            if (sw != null)
            {
                sw.Close();
                sw = null;
            }
        }
        #endregion
    }
}

static class MemPkgPathEncryptor
{
    static void ToCharBuff(string str)
    {
        // Copies the UTF-16 code units into the shared charBuffer, adds a trailing zero and
        // empties the shared builder; every call reuses both static objects.
        int finalIndex = str.Length;
        for (int i = 0; i < finalIndex; ++i)
        {
            charBuffer[i] = (short)str[i];
        }
        charBuffer[finalIndex] = 0; // 附加zeroByte因为拿到数据尾部有时用
                                    // 以从尾部搜索长度(比如转换成字符串)
        sharedStringBuilder.Length = 0;
    }

    static int[] charBuffer = new int[1024];
    static System.Text.StringBuilder sharedStringBuilder = new System.Text.StringBuilder();
    // 命名加密算法
    public static string EncryptFileName(string filename)
    {
        ToCharBuff(filename);
        int strLen = filename.Length;
        // Characters at even positions are shifted by 0 and those at odd positions by 1.
        int shiftMod = 2;

        for (int i = 0; i < strLen; ++i)
        {
            int shiftCount = i % shiftMod;
            charBuffer[i] = (charBuffer[i] << shiftCount);
            // Each input character becomes two output characters, so the output is twice as long.
            // Example: code 47 at index 0 gives 2+65=67 and 15+65=80; at index 1 it is shifted to
            // 94 and gives 5+65=70 and (14>>1)+65=72.
            char finalByte1 = (char)(((charBuffer[i] & 0xFFF0) >> 4) + 65);
            char finalByte2 = (char)(((charBuffer[i] & 0xF) >> shiftCount) + 65);
            sharedStringBuilder.Append(finalByte1);
            sharedStringBuilder.Append(finalByte2);
        }

        return sharedStringBuilder.ToString();
    }

    public static string DecryptFileName(string filename)
    {
        ToCharBuff(filename);

        int strLen = filename.Length;
        int encLen = strLen / 2;
        int shiftMod = 2;

        for (int i = 0; i < encLen; ++i)
        {
            int ChIdx = i * 2;
            int shiftCount = i % shiftMod;
            // Rebuilds each character from a pair of characters: the first supplies the high bits
            // shifted left by 4, the second the low bits; the result is then shifted right by the
            // position's shift count.
            charBuffer[i] = ((charBuffer[ChIdx] - 65) << 4) +
                            ((charBuffer[ChIdx + 1] - 65) << shiftCount);
            sharedStringBuilder.Append((char)(charBuffer[i] >> shiftCount));
        }

        return sharedStringBuilder.ToString();
    }
}
