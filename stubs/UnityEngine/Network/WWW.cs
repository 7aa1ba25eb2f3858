// Headless stand-in for the Unity engine: WWW. The request runs at once in the background: http(s) through
// HttpClient, file:// and plain paths read from disk. A coroutine that yields it waits until isDone.
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient s_Client = new HttpClient();
        readonly Task m_Task;
        byte[] m_Bytes;
        string m_Error;

        public WWW(string url)
        {
            this.url = url;
            m_Task = Task.Run(() =>
            {
                try
                {
                    if (url.StartsWith("http://") || url.StartsWith("https://"))
                    {
                        using (var resp = s_Client.GetAsync(url).GetAwaiter().GetResult())
                        {
                            m_Bytes = resp.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
                            if (!resp.IsSuccessStatusCode) m_Error = (int)resp.StatusCode + " " + resp.ReasonPhrase;
                        }
                    }
                    else
                    {
                        m_Bytes = File.ReadAllBytes(url.StartsWith("file://") ? url.Substring(7) : url);
                    }
                }
                catch (Exception e)
                {
                    m_Error = e.Message;
                }
            });
        }

        public string url { get; private set; }
        public bool isDone { get { return m_Task.IsCompleted; } }
        /// <summary>
        /// Only ever 0 or 1 here, jumping when the background task ends; Unity's WWW reports the
        /// fraction downloaded so far.
        /// </summary>
        public float progress { get { return isDone ? 1f : 0f; } }
        public string error { get { return isDone ? m_Error : null; } }
        public byte[] bytes { get { m_Task.Wait(); return m_Bytes ?? new byte[0]; } }
        public string text { get { return Encoding.UTF8.GetString(bytes); } }
        public override bool keepWaiting { get { return !isDone; } }
        /// <summary>
        /// Does nothing here, so a background request keeps running to its end, while Unity's
        /// Dispose aborts a download still in progress.
        /// </summary>
        public void Dispose() { }
    }
}
