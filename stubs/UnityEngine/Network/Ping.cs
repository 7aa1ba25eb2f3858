// Headless stand-in for the Unity engine: Ping. Sends one ICMP echo through .NET in the background; time is the
// round trip in milliseconds, or -1 when no answer came.
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed class Ping
    {
        readonly Task m_Task;
        int m_Time = -1;

        public Ping(string address)
        {
            ip = address;
            m_Task = Task.Run(() =>
            {
                try
                {
                    using (var p = new System.Net.NetworkInformation.Ping())
                    {
                        var reply = p.Send(address, 2000);
                        if (reply.Status == System.Net.NetworkInformation.IPStatus.Success) m_Time = (int)reply.RoundtripTime;
                    }
                }
                catch (System.Exception) { }
            });
        }

        public string ip { get; private set; }
        public bool isDone { get { return m_Task.IsCompleted; } }
        public int time { get { return isDone ? m_Time : -1; } }
    }
}
