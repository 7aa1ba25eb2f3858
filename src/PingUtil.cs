/*
 * Pings groups of addresses and saves the fastest choice in PlayerPrefs for the next start.
 * GetBestTordetraAddress and GetBestCDNAddressList queue one task per address through
 * AddTask(string), record the group in tordetraList or cdnList, and return the result saved by an
 * earlier run. The pings now in flight only affect later calls. Each frame, Update starts a DoTask
 * coroutine for every task still UNDO. Once every address of a group is DONE, Update saves the
 * winner or the ordered list and clears the group. Resolution threads and Update share the tasks
 * dictionary through locker. The callback overload of AddTask is a separate path that reports one
 * ping time and never touches tasks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Net;
using System.Net.NetworkInformation;
using LuaInterface;
using UnityEngine;
using Ping = UnityEngine.Ping;
using UnityEngine.Events;

/// <summary>
/// Ping 工具类
/// 同时ping多个连接。选取最优
/// </summary>
public class PingUtil : U1MonoSingleton<PingUtil>
{
    //最后一次访问的 tordetraHttpConfig.json 地址
    public string[] tordetraList;
    //最后一次访问的 cdnconfig 地址列表
    public string[] cdnList;

    /// <summary>
    /// PlayerPrefs keys: the first holds a single address, the second holds addresses joined by
    /// spaces, fastest first.
    /// </summary>
    public string LAST_BEST_TORDETRA_URL = "LAST_BEST_TORDETRA_URL";
    public string LAST_CDN_URL_LIST = "LAST_CDN_URL_LIST";
    

    /// <summary>
    /// One ping per address key. time starts at int.MaxValue, so an address that never gets a
    /// positive reading loses every comparison. A null ip, from a failed lookup, starts as DONE, so
    /// it is never pinged but still lets its group complete.
    /// </summary>
    private class PingTask
    {
        public enum PingTaskState
        {
            UNDO = 0,
            DOING,
            DONE
        }

        public PingTask(IPAddress _ip) {
            ip = _ip;
            time = int.MaxValue;
            state = _ip != null ? PingTaskState.UNDO : PingTaskState.DONE;
        }

        public IPAddress ip;
        public float time;
        public PingTaskState state;
    }
    
    /// <summary>
    /// Guards tasks, which getIp writes from thread-pool threads while Update reads it on the main
    /// thread.
    /// </summary>
    object locker = new object();
    Dictionary<string, PingTask> tasks = new Dictionary<string, PingTask>();
    /// <summary>
    /// Main-thread scratch copy, so coroutines can start after the lock is released.
    /// </summary>
    Dictionary<string, PingTask> waitTasks = new Dictionary<string, PingTask>();
    /// <summary>
    /// Seconds a ping is awaited; the choosing code also uses it as a 5000 ms cutoff.
    /// </summary>
    int PING_TIME_MAX = 5;

    /// <summary>
    /// A literal IP is stored at once. A host name is resolved on the thread pool so the DNS call
    /// does not block the caller. Adding the same key again replaces the task with a fresh UNDO
    /// one.
    /// </summary>
    public void AddTask(string ip)
    {
        IPAddress ipAddress;
        if (IPAddress.TryParse(ip, out ipAddress))
        {
            lock (locker)
            {
                tasks[ip] = new PingTask(ipAddress);
            }
            return;
        }

        ThreadPool.QueueUserWorkItem(getIp, ip);
    }

    /// <summary>
    /// Stores under the original host string so the key matches the list entries. On no address or
    /// a SocketException, ipAddress stays null, so the stored task is already DONE with time
    /// int.MaxValue.
    /// </summary>
    private void getIp(object obj)
    {
        string ip = (string)obj;
        IPAddress ipAddress = null;
        try
        {
            IPHostEntry ipHostEntry = Dns.GetHostEntry(ip);
            if (ipHostEntry == null || ipHostEntry.AddressList.Length == 0 || !IPAddress.TryParse(ipHostEntry.AddressList[0].ToString(), out ipAddress))
            {
                ipAddress = null;
            }
        }
        catch (System.Net.Sockets.SocketException se)
        {
            GSELog.LogImpt("Network connect error \n" + se.StackTrace);
        }

        lock (locker)
        {
            tasks[ip] = new PingTask(ipAddress);
        }
    }

    /// <summary>
    /// Does nothing, and never calls back, when the device reports no network; otherwise the result
    /// comes through the callback only.
    /// </summary>
    public void AddTask(string ip, UnityAction<string, int> callback = null)
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            GSELog.LogImpt("Can't add task because network connect is disabled.");
            return;
        }
        CoroutineUtil.StartGlobalCoroutine(PingCoroutine(ip, callback));
    }

    IEnumerator PingCoroutine(string ip, UnityAction<string, int> callback)
    {
        if (ip.StartsWith("http://"))
        {
            ip = ip.Substring(7);
        }
        ip = ip.Split('/')[0];

        IPAddress ipAddress;
        if (!IPAddress.TryParse(ip, out ipAddress)) {
            try {
                IPHostEntry ipHostEntry = Dns.GetHostEntry(ip);
                if (ipHostEntry == null || ipHostEntry.AddressList.Length == 0 || !IPAddress.TryParse(ipHostEntry.AddressList[0].ToString(), out ipAddress))
                {
                    if (callback != null)
                    {
                        callback(ip, -1);
                    }
                }
            }
            catch (System.Net.Sockets.SocketException se)
            {
                GSELog.LogImpt("Network connect error \n" + se.StackTrace);
                if (callback != null)
                {
                    callback(ip, -1);
                }
            }
        }

        // When lookup failed, ipAddress is null and the callback has already received -1, so
        // nothing else happens.
        if (null != ipAddress)
        {
            float timer = 0;

            Ping ping = new Ping(ipAddress.ToString());
            // Waits frame by frame, up to PING_TIME_MAX seconds of frame time. Unity gives
            // ping.time as -1 for a ping that has not finished, so a timeout reaches the callback
            // as -1.
            while (!ping.isDone && timer < PING_TIME_MAX)
            {
                yield return null;
                timer += Time.deltaTime;
            }
            if (callback != null)
            {
                callback(ip, ping.time);
            }
        }
    }

	/// <summary>
	/// StartCoroutine runs DoTask up to its first yield, which sets DOING. A task started here is
	/// therefore not picked up again on the next frame.
	/// </summary>
	void Update () {
        waitTasks.Clear();
        lock (locker)
        {
            foreach (var pair in tasks)
            {
                if (pair.Value.state == PingTask.PingTaskState.UNDO)
                {
                    waitTasks[pair.Key] = pair.Value;
                }
            }
        }

        foreach (var pair in waitTasks)
        {
            CoroutineUtil.StartGlobalCoroutine(DoTask(pair.Key, pair.Value));
        }

        // The lock covers the whole if block. An address still resolving has no entry yet, which
        // also holds the choice back.
        lock (locker)
        if (null != tordetraList && tordetraList.Length > 0)
        {
            bool canChooseBestIP = true;
            for (int i = 0; i < tordetraList.Length; i++)
            {
                string key = tordetraList[i];
                PingTask item;
                if (!tasks.TryGetValue(key, out item) || item.state != PingTask.PingTaskState.DONE)
                {
                    canChooseBestIP = false;
                    break;
                }
            }
            if (canChooseBestIP)
            {
                // Starts from the first address and switches only to a reading under 5000 ms that
                // beats the current best. For times [int.MaxValue, 120, 80], the best goes to the
                // second address and then to the third. When every ping timed out, the first
                // address is kept.
                string bestKey = tordetraList[0];
                PingTask bestItem;
                for (int i = 0; i < tordetraList.Length; i++)
                {
                    string key = tordetraList[i];
                    if (tasks.TryGetValue(key, out PingTask item)
                        && tasks.TryGetValue(bestKey, out bestItem)
                        && item.time < PING_TIME_MAX * 1000
                        && item.time < bestItem.time)
                    {
                        bestKey = key;
                    }
                }
                for (int i = 0; i < tordetraList.Length; i++)
                {
                    tasks.Remove(tordetraList[i]);    //清除本次连接结果。避免因为PlayerPrefs里记录而！产生影响！ 
                }
                PlayerPrefs.SetString(LAST_BEST_TORDETRA_URL, bestKey);
                // Clearing the group stops the choice from being made again on later frames.
                tordetraList = null;
            }
        }

        lock (locker)
        if (null != cdnList && cdnList.Length > 0)
        {
            bool canChooseBestIP = true;
            for (int i = 0; i < cdnList.Length; i++)
            {
                string key = cdnList[i];
                PingTask item;
                if (!tasks.TryGetValue(key, out item) || item.state != PingTask.PingTaskState.DONE)
                {
                    canChooseBestIP = false;
                    break;
                }
            }
            if (canChooseBestIP)
            {
                // Keeps only addresses answered under 5000 ms, sorted ascending by time; OrderBy
                // is stable, so ties keep list order. For times a=90, b=40, c=timeout, it saves "b
                // a ". When nothing answered, an empty string is saved, and the next
                // GetBestCDNAddressList call then returns an empty list.
                List<KeyValuePair<string, PingTask>> choosen = new List<KeyValuePair<string, PingTask>>();
                for (int i = 0; i < cdnList.Length; i++)
                {
                    if (tasks.TryGetValue(cdnList[i], out PingTask item)
                        && item.time < PING_TIME_MAX * 1000)
                    {
                        choosen.Add(new KeyValuePair<string, PingTask>(cdnList[i], item));
                    }
                }
                choosen = choosen.OrderBy(c => c.Value.time).ToList();
                string saveString = string.Empty;
                for (int i = 0; i < choosen.Count; i++)
                {
                    saveString += choosen[i].Key + " ";
                }
                PlayerPrefs.SetString(LAST_CDN_URL_LIST, saveString);
                cdnList = null;
            }
        }
    }

    /// <summary>
    /// The time is replaced only by a positive reading. A timeout (-1) or a 0 ms reading keeps
    /// int.MaxValue, which the choosing code treats as unusable.
    /// </summary>
    IEnumerator DoTask(string key, PingTask task)
    {
        task.state = PingTask.PingTaskState.DOING;
        lock (locker)
        {
            tasks[key] = task;
        }
        float timer = 0;
        Ping ping = new Ping(task.ip.ToString());
        while (!ping.isDone && timer < PING_TIME_MAX)
        {
            yield return null;
            timer += Time.deltaTime;
        }
        task.state = PingTask.PingTaskState.DONE;
        if (ping.time > 0)
        {
            task.time = ping.time;
        }
        lock (locker)
        {
            tasks[key] = task;
        }
    }

    /// <summary>
    /// Returns the saved best only if it is among the current addresses. For addresses [a, b], a
    /// saved "b" gives "b" and a saved "c" gives "a". An empty array returns an empty string and
    /// queues no pings.
    /// </summary>
    public string GetBestTordetraAddress(string[] addresses)
    {
        if (addresses.Length == 0)
        {
            return string.Empty;
        }
        for (int i = 0; i < addresses.Length; i++)
        {
            AddTask(addresses[i]);
        }
        tordetraList = addresses;

        string bestUrl = PlayerPrefs.GetString(LAST_BEST_TORDETRA_URL, addresses[0]);
        if (!addresses.Contains(bestUrl))
        {
            bestUrl = addresses[0];
        }
        return bestUrl;
    }

    /// <summary>
    /// 获取最快的CDN地址顺序列表,可用列表
    /// </summary>
    /// <returns></returns>
    public List<string> GetBestCDNAddressList(string[] addresses)
    {
        List<string> retArr = new List<string>();
        if (addresses.Length == 0)
        {
            return retArr;
        }
        // This default, the input joined by spaces, is used only when nothing was saved before.
        // For [x, y] it is "x y ", which splits to [x, y, ""], and the empty piece is dropped. A
        // saved list is returned as saved, without filtering against the current addresses.
        string save = string.Empty;
        for (int i = 0; i < addresses.Length; i++)
        {
            AddTask(addresses[i]);
            save = save + addresses[i] + " ";
        }
        cdnList = addresses;
        string saveString = PlayerPrefs.GetString(LAST_CDN_URL_LIST, save);
        string[] saveStringArray = saveString.Split(' ');
        for (int i = 0; i < saveStringArray.Length; i++)
        {
            if (saveStringArray[i].Length > 0)
            {
                retArr.Add(saveStringArray[i]);
            }
        }
        return retArr;
    }
}
