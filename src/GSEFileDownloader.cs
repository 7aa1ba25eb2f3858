/*
 * HTTP download on a background thread: Start fetches a URL into a file, StartGetString and
 * StartPost into memory (GetStringResponse), StartSync does the file download on the calling
 * thread. IsDone is true once the transfer ended, with or without error; HasError and
 * mainErrorCode/subErrorCode/errorMsg tell what went wrong (22006, ErrMainFileCantWrite, is a disk
 * error). With canResume, a partial file is continued with a Range request. A failed try is
 * repeated SetRetryCount times. Finished transfers add to the shared download speed (KB/s).
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public class GSEFileDownloader
{
    /// <summary>
    /// Invoked at the end of ProcDownload. For Start, StartGetString and StartPost it runs on the
    /// background thread, and for StartSync on the caller's thread.
    /// </summary>
    public delegate void DownloaderCallback();

    /// <summary>
    /// Starts as Idle until the first Begin. Begin moves it to Downloading, and ProcDownload ends
    /// it in Done or Error, which IsDone and IsAvailable both read.
    /// </summary>
    public enum State
    {
        Idle,
        Downloading,
        Done,
        Error,
    }

    /// <summary>
    /// Values for mainErrorCode, where 0 means success. Only ErrMainWebException from a non-success
    /// HTTP status also fills subErrorCode, with that status.
    /// </summary>
    public const int ErrMainFileCantOpen = 22001;
    public const int ErrMainWebException = 22002;
    public const int ErrMainHttpTimeout = 22003;
    public const int ErrMainHttpDNSErr = 22004;
    public const int ErrMainIOErr = 22005;
    public const int ErrMainFileCantWrite = 22006;

    /// <summary>
    /// Shared by all downloaders and summed at the end of each ProcDownload. For example, 2,048,000
    /// bytes over 4 s of total elapsed time give s_DownloadSpeed 500 KB/s. ResetDownloadSpeed
    /// clears all three.
    /// </summary>
    public static long s_TotleReadSize = 0;
    public static float s_TotalElapseTime = 0;
    public static float s_DownloadSpeed = 0;

    /// <summary>
    /// Only used for file downloads: when the target file already has bytes, a Range request asks
    /// for the rest.
    /// </summary>
    public bool canResume = false;
    public int mainErrorCode = 0;
    public int subErrorCode = 0;
    public DownloaderCallback OnDownloadEnd;
    /// <summary>
    /// Called only after a successful transfer, and before OnDownloadEnd, which is called whether
    /// or not the transfer failed.
    /// </summary>
    public DownloaderCallback OnDownloadEndRecord;
    public string mUrl;
    public string errorMsg = string.Empty;
    /// <summary>
    /// Stays 0 when the server sends no Content-Length, which keeps GetProgress at 0 until Done.
    /// </summary>
    public long mContentSize = 0;
    public long mReadSize = 0;

    /// <summary>
    /// Marked volatile because the download thread writes it while other threads poll IsDone,
    /// HasError or GetState.
    /// </summary>
    private volatile State mState = State.Idle;
    private string mFilePath;
    /// <summary>
    /// null selects GET. Any non-null string, even an empty one, selects a form-encoded POST.
    /// </summary>
    private string mPostBody;
    private byte[] mResponse;
    private int mRetryCount = 0;
    /// <summary>
    /// Seconds, applied as HttpClient.Timeout to each attempt separately.
    /// </summary>
    private float mTimeout = 30f;
    private CancellationTokenSource mCancel;

    public static void ResetDownloadSpeed()
    {
        s_TotleReadSize = 0;
        s_TotalElapseTime = 0;
        s_DownloadSpeed = 0;
    }

    public string GetFilePath()
    {
        return mFilePath;
    }

    public void Start(string url, string path)
    {
        Begin(url, path, null);
        // Begin has already set Downloading before the thread starts, so IsDone is false right
        // after Start returns.
        new Thread(ProcDownload) { IsBackground = true }.Start(this);
    }

    public void StartSync(string url, string path)
    {
        Begin(url, path, null);
        ProcDownload(this);
    }

    public void StartGetString(string url)
    {
        Begin(url, null, null);
        new Thread(ProcDownload) { IsBackground = true }.Start(this);
    }

    public void StartPost(string url, string body)
    {
        // A null body becomes empty so the request is still a POST.
        Begin(url, null, body ?? string.Empty);
        new Thread(ProcDownload) { IsBackground = true }.Start(this);
    }

    void Begin(string url, string path, string postBody)
    {
        mUrl = url;
        mFilePath = path;
        mPostBody = postBody;
        mResponse = null;
        mainErrorCode = 0;
        subErrorCode = 0;
        errorMsg = string.Empty;
        mContentSize = 0;
        mReadSize = 0;
        // A fresh token source per transfer means an Abort of an earlier transfer cannot cancel
        // this one.
        mCancel = new CancellationTokenSource();
        mState = State.Downloading;
    }

    public void SetTimeout(float seconds)
    {
        mTimeout = seconds;
    }

    public void SetRetryCount(int count)
    {
        mRetryCount = count;
    }

    public void Abort()
    {
        if (mCancel != null)
        {
            // Cancels the pending send or read. The attempt then ends with ErrMainWebException and
            // "aborted", and no further retry starts.
            mCancel.Cancel();
        }
    }

    public void Dispose()
    {
        Abort();
        mResponse = null;
    }

    public bool HasError()
    {
        return mState == State.Error;
    }

    public bool IsDone()
    {
        return mState == State.Done || mState == State.Error;
    }

    public bool IsAvailable()
    {
        return mState != State.Downloading;
    }

    public State GetState()
    {
        return mState;
    }

    public double GetProgress()
    {
        // Done reports 1.0 even when the size was unknown. Otherwise, for example, 512 of 2048
        // bytes gives 0.25.
        if (mState == State.Done)
        {
            return 1.0;
        }
        return mContentSize > 0 ? (double)mReadSize / mContentSize : 0.0;
    }

    public string GetStringResponse()
    {
        // mResponse is only filled for StartGetString and StartPost, so file downloads give an
        // empty string.
        return mResponse != null ? Encoding.UTF8.GetString(mResponse) : string.Empty;
    }

    /// <summary>
    /// Thread procedure: runs the transfer of the downloader passed in, with its retries.
    /// </summary>
    public static void ProcDownload(object state)
    {
        GSEFileDownloader fd = (GSEFileDownloader)state;
        DateTime start = DateTime.Now;
        long readBefore = fd.mReadSize;
        // attempt runs from 0 to mRetryCount inclusive, so SetRetryCount(2) allows up to three
        // tries. A success or a cancellation stops the loop early.
        for (int attempt = 0; ; attempt++)
        {
            // Cleared on each try so that a success after a failed try reports no error.
            fd.mainErrorCode = 0;
            fd.subErrorCode = 0;
            fd.errorMsg = string.Empty;
            fd.RunOnce();
            if (fd.mainErrorCode == 0 || attempt >= fd.mRetryCount || fd.mCancel.IsCancellationRequested)
            {
                break;
            }
        }

        float elapse = (float)(DateTime.Now - start).TotalSeconds;
        // Only the bytes gained during this call count toward the shared speed, which is kept in
        // KB by dividing by 1024.
        s_TotleReadSize += fd.mReadSize - readBefore;
        s_TotalElapseTime += elapse;
        if (s_TotalElapseTime > 0)
        {
            s_DownloadSpeed = s_TotleReadSize / 1024f / s_TotalElapseTime;
        }

        // The state is set before the callbacks, so they already see IsDone true and the final
        // error code.
        fd.mState = fd.mainErrorCode == 0 ? State.Done : State.Error;
        if (fd.mainErrorCode == 0 && fd.OnDownloadEndRecord != null)
        {
            fd.OnDownloadEndRecord();
        }
        if (fd.OnDownloadEnd != null)
        {
            fd.OnDownloadEnd();
        }
    }

    void RunOnce()
    {
        try
        {
            using (HttpClient client = new HttpClient())
            {
                client.Timeout = TimeSpan.FromSeconds(mTimeout);
                HttpRequestMessage request;
                if (mPostBody != null)
                {
                    request = new HttpRequestMessage(HttpMethod.Post, mUrl);
                    request.Content = new StringContent(mPostBody, Encoding.UTF8, "application/x-www-form-urlencoded");
                }
                else
                {
                    request = new HttpRequestMessage(HttpMethod.Get, mUrl);
                }

                long existing = 0;
                if (mFilePath != null && canResume && File.Exists(mFilePath))
                {
                    existing = new FileInfo(mFilePath).Length;
                    if (existing > 0)
                    {
                        // Asks for the bytes from existing to the end, for example "bytes=1000-"
                        // for a 1000-byte partial file.
                        request.Headers.Range = new System.Net.Http.Headers.RangeHeaderValue(existing, null);
                    }
                }

                using (HttpResponseMessage response = client.Send(request, HttpCompletionOption.ResponseHeadersRead, mCancel.Token))
                {
                    // A 416 reply to a Range request is taken as a finished file: both sizes
                    // become the file length and no error is set.
                    if (response.StatusCode == HttpStatusCode.RequestedRangeNotSatisfiable && existing > 0)
                    {
                        // The partial file is already whole.
                        mContentSize = existing;
                        mReadSize = existing;
                        return;
                    }
                    if (!response.IsSuccessStatusCode)
                    {
                        mainErrorCode = ErrMainWebException;
                        // For example, a 404 reply gives mainErrorCode 22002 and subErrorCode 404.
                        subErrorCode = (int)response.StatusCode;
                        errorMsg = "http status " + (int)response.StatusCode + " " + response.ReasonPhrase;
                        return;
                    }

                    // Appends only when the server answered 206. A 200 reply resends the whole
                    // body, so the file is recreated from the start.
                    bool append = existing > 0 && response.StatusCode == HttpStatusCode.PartialContent;
                    long length = response.Content.Headers.ContentLength ?? -1;
                    // On a 206 with existing 1000 and Content-Length 3000, mContentSize becomes
                    // 4000 and mReadSize starts at 1000.
                    mContentSize = length >= 0 ? length + (append ? existing : 0) : 0;
                    mReadSize = append ? existing : 0;

                    using (Stream input = response.Content.ReadAsStream(mCancel.Token))
                    using (Stream output = OpenOutput(append))
                    {
                        // OpenOutput has already set the error code and message.
                        if (output == null)
                        {
                            return;
                        }
                        byte[] buf = new byte[64 * 1024];
                        int n;
                        while ((n = input.Read(buf, 0, buf.Length)) > 0)
                        {
                            // A write failure maps to ErrMainFileCantWrite. A read failure instead
                            // leaves the loop for the outer IOException handler, which sets
                            // ErrMainIOErr.
                            try
                            {
                                output.Write(buf, 0, n);
                            }
                            catch (IOException e)
                            {
                                mainErrorCode = ErrMainFileCantWrite;
                                errorMsg = e.Message;
                                return;
                            }
                            mReadSize += n;
                        }
                        if (mFilePath == null)
                        {
                            // For string and post requests, the body is kept in memory as bytes.
                            mResponse = ((MemoryStream)output).ToArray();
                        }
                    }
                }
            }
        }
        catch (OperationCanceledException e)
        {
            // HttpClient's own timeout also raises a cancellation exception. Only Abort sets this
            // token, which separates "aborted" from a timeout.
            mainErrorCode = mCancel.IsCancellationRequested ? ErrMainWebException : ErrMainHttpTimeout;
            errorMsg = mCancel.IsCancellationRequested ? "aborted" : e.Message;
        }
        catch (HttpRequestException e)
        {
            SocketException se = e.InnerException as SocketException;
            // An unresolved host name maps to ErrMainHttpDNSErr, and any other request failure to
            // ErrMainWebException.
            mainErrorCode = se != null && se.SocketErrorCode == SocketError.HostNotFound ? ErrMainHttpDNSErr : ErrMainWebException;
            errorMsg = e.Message;
        }
        catch (IOException e)
        {
            mainErrorCode = ErrMainIOErr;
            errorMsg = e.Message;
        }
        catch (Exception e)
        {
            mainErrorCode = ErrMainWebException;
            errorMsg = e.Message;
        }
    }

    Stream OpenOutput(bool append)
    {
        if (mFilePath == null)
        {
            return new MemoryStream();
        }
        try
        {
            GSEFileUtil.EnsureFileWritable(mFilePath);
            return new FileStream(mFilePath, append ? FileMode.Append : FileMode.Create, FileAccess.Write);
        }
        catch (Exception e)
        {
            // An IOException maps to ErrMainFileCantWrite, and anything else, such as an access
            // denial, to ErrMainFileCantOpen.
            mainErrorCode = e is IOException ? ErrMainFileCantWrite : ErrMainFileCantOpen;
            errorMsg = e.Message;
            return null;
        }
    }
}
