/*
 * Client reports of the start and the resource update. Each report is queued with its fields and
 * logged; OnUpdate (ticked by U1G every frame) posts the queued ones as a form to the cbulog
 * address of gse_conf, when the settings give one.
 */
using System.Collections.Generic;
using System.Text;

public class U1ReportMgr
{
    /// <summary>
    /// Reports waiting for OnUpdate. Every read and write locks on this queue, so reports can be
    /// queued while OnUpdate drains it.
    /// </summary>
    static Queue<Dictionary<string, string>> s_Pending = new Queue<Dictionary<string, string>>();

    public static void reportCbuLog(Dictionary<string, string> prop)
    {
        lock (s_Pending)
        {
            // Stores a copy, so changes the caller makes to prop afterwards do not reach the
            // queued report.
            s_Pending.Enqueue(new Dictionary<string, string>(prop));
        }
    }

    public static void reportHotUpdateInfo(int stage, string name)
    {
        reportCbuLog(new Dictionary<string, string> { { "type", "hotupdate" }, { "stage", stage.ToString() }, { "name", name } });
    }

    public static void reportNewDeviceLaunches(string step)
    {
        reportCbuLog(new Dictionary<string, string> { { "type", "newdevice" }, { "stage", step } });
    }

    public static void reportUpdateGameBdc(int code, bool success, float time)
    {
        reportCbuLog(new Dictionary<string, string> { { "type", "updategame" }, { "code", code.ToString() }, { "success", success ? "1" : "0" }, { "time", time.ToString() } });
    }

    /// <summary>
    /// Drains the whole queue in one call and returns once it is empty. A report is dequeued before
    /// it is sent, so one that is not posted is not kept for a later frame.
    /// </summary>
    public void OnUpdate()
    {
        while (true)
        {
            Dictionary<string, string> prop;
            // The lock covers only the dequeue; building the body, logging and posting run outside
            // it.
            lock (s_Pending)
            {
                if (s_Pending.Count == 0)
                {
                    return;
                }
                prop = s_Pending.Dequeue();
            }

            StringBuilder body = new StringBuilder();
            foreach (var kv in prop)
            {
                if (body.Length > 0)
                {
                    body.Append('&');
                }
                // Builds a URL-encoded form body. For example, type=hotupdate, stage=2 and name "a
                // b" give type=hotupdate&stage=2&name=a%20b, and a null value becomes an empty
                // one.
                body.Append(System.Uri.EscapeDataString(kv.Key)).Append('=').Append(System.Uri.EscapeDataString(kv.Value ?? string.Empty));
            }
            GSELog.LogImpt("U1ReportMgr report " + body);

            var conf = GSEG.GameInitConfig != null ? GSEG.GameInitConfig.gseConf : null;
            // A report is posted only when an init config exists and its cbulog holds "://";
            // otherwise it is only logged.
            if (conf != null && !string.IsNullOrEmpty(conf.cbulog) && conf.cbulog.Contains("://"))
            {
                // Each posted report gets its own GSEFileDownloader.
                new GSEFileDownloader().StartPost(conf.cbulog, body.ToString());
            }
        }
    }
}
