/*
 * Runs a two-thread pipeline for patch items. The download thread takes items from one queue. It
 * reuses temp files whose size and MD5 already match and downloads the rest, then passes each item
 * to a second queue. The unzip thread extracts each item from that queue into the patch folder and
 * deletes the zip. Items are added with AddDownloadItem before Start, which resets errCode and
 * curDownloadIdx and launches both threads. The threads share errCode, downloadFinish and the
 * locked itemsToUnzip queue. A nonzero errCode stops both loops. The unzip loop also ends once
 * downloadFinish is set and its queue is empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace WELLANO
{
    public class PatchDownloadAndUnZipMgr
    {
        protected Thread downloadThread;
        protected Thread unzipThread;

        public bool downloadFinish { get; protected set; }
        /// <summary>
        /// Adds zipFilesize for reused files and for downloaded ones. The download case adds before
        /// the error check, so a failed item is counted too.
        /// </summary>
        public int totalDownloadByte;

        public int errCode;

        /// <summary>
        /// Incremented before each dequeue, so it is 1-based for the item being handled.
        /// </summary>
        public int curDownloadIdx;
        public long downloadTimeMS { get; protected set; }
        public long unzipTimeMS { get; protected set; }

        protected Queue<FileMD5PatchList.Item> itemsToDownload = new Queue<FileMD5PatchList.Item>();
        protected Queue<FileMD5PatchList.Item> itemsToUnzip = new Queue<FileMD5PatchList.Item>();

        public GSEFileDownloader mFd = new GSEFileDownloader();
        public GSEPatchUnzipper mUnzipper = new GSEPatchUnzipper();

        public PatchDownloadAndUnZipMgr()
        {
            downloadFinish = false;
            mFd.canResume = true;
            downloadTimeMS = 0;
            unzipTimeMS = 0;
        }



        public int GetUnzipWaitCount()
        {
            return itemsToUnzip.Count;
        }

        // brief 是否下载解压都已结束
        public bool IsFinished()
        {
            // Needs Start to have run, because both thread fields are assigned there.
            return !unzipThread.IsAlive && !downloadThread.IsAlive;
        }

        // brief 添加下载任务到下载队列
        public void AddDownloadItem(FileMD5PatchList.Item item)
        {
            itemsToDownload.Enqueue(item);
        }

        public void Start()
        {

            downloadThread = new Thread(DownloadMain);
            unzipThread = new Thread(UnzipMain);

            errCode = 0;
            curDownloadIdx = 0;
            downloadThread.Start();
            unzipThread.Start();
        }

        protected void DownloadMain()
        {
            // errCode can be set by either thread, so an unzip failure also stops further
            // downloads.
            while (itemsToDownload.Count > 0 && errCode == 0)
            {
                curDownloadIdx++;
                var item = itemsToDownload.Dequeue();
                var localPath = GSEFileUtil.CombinePath(new string[] { GSEFileUtil.GetTmpPath(), item.localpath });

                // A temp file whose size and MD5 both match is sent to unzip without downloading.
                if (File.Exists(localPath))
                {
                    var fileSize = GSEFileUtil.GetFileSize(localPath);
                    if (fileSize == item.zipFilesize)
                    {
                        var curFileMd5 = GSEFileUtil.GetFileMD5(localPath);
                        if (curFileMd5 == item.zipedmd5)
                        {
                            lock (itemsToUnzip)
                                itemsToUnzip.Enqueue(item);

                            totalDownloadByte += item.zipFilesize;
                            continue;
                        }
                    }
                    // A file at least as large as expected but with the wrong MD5 is deleted. A
                    // smaller partial file is left in place for the downloader.
                    if (fileSize >= item.zipFilesize)
                    {
                        GSEFileUtil.RemoveFile(localPath);
                    }
                }

                var start = DateTime.Now;
                mFd.StartSync(item.downloadPath, localPath);
                // Only real downloads add to downloadTimeMS. Reused files do not.
                downloadTimeMS += (long)(DateTime.Now - start).TotalMilliseconds;
                totalDownloadByte += item.zipFilesize;
                mFd.mReadSize = 0;

                if (mFd.HasError())
                {
                    // ErrMainFileCantWrite maps to 21006. Every other downloader error maps to
                    // 21004.
                    if(mFd.mainErrorCode == GSEFileDownloader.ErrMainFileCantWrite)
                    {
                        errCode = 21006;
                    }
                    else
                    {
                        errCode = 21004;
                    }
                    
                }

                // The error check runs under the same lock the unzip thread uses. Pending items
                // are dropped, and the method returns without setting downloadFinish.
                lock (itemsToUnzip)
                {
                    if (errCode > 0)
                    {
                        itemsToUnzip.Clear();
                        return;
                    }

                    itemsToUnzip.Enqueue(item);
                }
            }


            // Reached when the queue empties or when the unzip thread has set errCode. A download
            // error returns above and never gets here.
            downloadFinish = true;
        }

        protected void UnzipMain()
        {

            // cnt is a snapshot taken under the lock. It is refreshed after every wait and every
            // extracted item.
            var cnt = 0;
            lock (itemsToUnzip)
            {
                cnt = itemsToUnzip.Count;
            }
            // Example: downloadFinish true and cnt 0 ends the loop. downloadFinish false and cnt 0
            // sleeps 100 ms and polls again.
            while ((!downloadFinish || cnt > 0) && errCode == 0)
            {
                if (cnt == 0)
                {
                    Thread.Sleep(100);
                    lock (itemsToUnzip)
                        cnt = itemsToUnzip.Count;
                    continue;
                }
                FileMD5PatchList.Item item;
                lock (itemsToUnzip)
                {
                    item = itemsToUnzip.Dequeue();
                }

                var unziptPath = GSEFileUtil.GetPatchPath();
                var zipFilePath = GSEFileUtil.CombinePath(new string[] { GSEFileUtil.GetTmpPath(), item.localpath });
                var start = DateTime.Now;
                // The unzipper gets the expected zipped MD5 along with the source and target
                // paths.
                mUnzipper.StartSync(zipFilePath, item.zipedmd5, unziptPath);
                unzipTimeMS += (long)(DateTime.Now - start).TotalMilliseconds;
                if (mUnzipper.HasError())
                {
                    GSELogBase.LogErr("PatchDownloadAndUnZipMgr.UnzipMain mUnzipper.HasError() " + zipFilePath + "zipedmd5=" + item.zipedmd5 + ", unzipPath=" + unziptPath);
                    // Setting errCode also stops the download loop at its next check.
                    errCode = 21005;
                    return;
                }

                // The zip is removed only after a successful extract. A failed zip stays in the
                // temp folder, where the size and MD5 check of a later run may reuse it.
                GSEFileUtil.RemoveFile(zipFilePath);

                lock (itemsToUnzip)
                    cnt = itemsToUnzip.Count;
            }
        }
    }
}
