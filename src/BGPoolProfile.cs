/*
 * Collects object pool statistics by subscribing to BGObjectPoolManager events in Init. Entry
 * handlers raise global counters and create or update a per-path ObjectEntryStat in entryStats;
 * instance handlers only update an existing stat and log an error if the path was never recorded.
 * Each entry event refreshes a one-line summary, shown only in debug builds, and every handler can
 * trace to GSELogBase when debugging targets its entry. OutputProfileStat turns the counters into
 * a text report, and OnReleaseAll builds it before zeroing all counters and the per-entry table.
 */
using System.Text;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;


/// <summary>
/// Holds pool-wide counters as plain public integers, all starting at zero.
/// </summary>
public class ObjectPoolSpot
{
    public int timeSinceStart = 0;
    public int entryCnt = 0;
    public int preloadListLength = 0;
    public int releaseEntryCnt = 0;
    public int releaseItemCnt = 0;
    public int entryReloadAfterReleaseCnt = 0; //场景一开始就会加载的entry和instance，统计loadafterRelease没意义
    public int nonPreloadEntryCnt = 0; //未预加载的entry数量
    public int nonPreorderInstCnt = 0; //未预加的instance数量
    public int autoGCCnt = 0; //autoGC触发数量
}

/// <summary>
/// Per-path counters kept in BGPoolProfile.entryStats; they only grow until OnReleaseAll drops the
/// whole table.
/// </summary>
public class ObjectEntryStat
{
    public int releaseInstCnt = 0;
    public int createInstCnt = 0;
    public int preorderInstCnt = 0;
    public int asyncCreateInstCnt = 0;
    /// <summary>
    /// Peak of createInstCnt minus releaseInstCnt, raised only when an instance is created.
    /// </summary>
    public int maxInstCnt = 0;
    public int reloadAfterReleaseCnt = 0;
    public int nonPreorderInstCnt = 0;
    /// <summary>
    /// Set by OnPreloadEntry or OnAsyncCreateEntry; entries still false appear in the report's
    /// not-preloaded list.
    /// </summary>
    public bool preloaded = false;

}

public class BGPoolProfile
{
    /// <summary>
    /// Created lazily by Instance on first access and never replaced afterwards.
    /// </summary>
    private static BGPoolProfile instance = null;
    //设置了Entry值后，只会打出此路径下的物件的log
    //不包含bundle:前缀
    private bool enableDebug = false;
    public bool enableProfile = false;

    private int createEntryCnt = 0;
    private int asyncCreateEntryCnt = 0;
    private int preloadEntryCnt = 0;
    private int releaseEntryCnt = 0;
    private int nonPreloadEntryCnt = 0;
    private int nonPreloadInstCnt = 0;
    private int autoGCCnt = 0;
    /// <summary>
    /// Compared with GSEFileSystem.GetFileName of each event path rather than the full path, so it
    /// must be given in that form for DebugPoolLog to match.
    /// </summary>
    string debugEntry = string.Empty;
    /// <summary>
    /// Keyed by full path; entries are never removed one by one, only cleared in OnReleaseAll,
    /// which is what lets a later create of the same path count as a reload.
    /// </summary>
    private Dictionary<string, ObjectEntryStat> entryStats = new Dictionary<string, ObjectEntryStat>();

    private bool enableShortReport = false;

    public static BGPoolProfile Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new BGPoolProfile();
            }
            return instance;
        }
    }

    /// <summary>
    /// Replaces any previous target, so only one entry is traced at a time; enable false stops
    /// tracing whatever the entry.
    /// </summary>
    public void OnEnableDebug(string entry, bool enable)
    {
        debugEntry = entry;
        enableDebug = enable;
    }

    private void DebugPoolLog(string entryName, string log)
    {
        if(enableDebug && entryName == debugEntry)
        {
            if(log == null)
                log = string.Empty;
            log += " entry:" + entryName;
            GSELogBase.LogErr(log);
        }
    }
    
    /// <summary>
    /// Call once before pool activity: each call adds another subscription to every event, so a
    /// second call would count every event twice.
    /// </summary>
    public void Init()
    {
        BGObjectPoolManager.Instance.onCreateEntry += OnCreateEntry;
        BGObjectPoolManager.Instance.onReleaseEntry += OnReleaseEntry;
        BGObjectPoolManager.Instance.onPreloadEntry += OnPreloadEntry;
        BGObjectPoolManager.Instance.onAsyncCreateEntry += OnAsyncCreateEntry;

        BGObjectPoolManager.Instance.onCreateInst += OnCreateInst;
        BGObjectPoolManager.Instance.onReleaseInst += OnReleaseInst;
        BGObjectPoolManager.Instance.onPreorderInst += OnPreOrderInst;
        BGObjectPoolManager.Instance.onAsyncCreateInst += onAsyncCreateInst;

        BGObjectPoolManager.Instance.onReleasePool += OnReleasePool;
        BGObjectPoolManager.Instance.onReleaseAll += OnReleaseAll;
        BGObjectPoolManager.Instance.onEnableDebug += OnEnableDebug;

        // Counters are still kept in release builds; only the on-screen summary is switched off.
        if(Debug.isDebugBuild) //Release 下不统计
        {
            enableShortReport = true;
        }
    }


    void OnCreateEntry(string path)
    {
        createEntryCnt++;
        // A path already present was created or preloaded since the last OnReleaseAll, so this
        // counts as a reload instead of adding a new stat.
        ObjectEntryStat stat;
        //不需要预先Create的时候生成的Entry;
        if(entryStats.TryGetValue(path, out stat))
        {
            stat.reloadAfterReleaseCnt++;
        }
        else
        {
            stat = new ObjectEntryStat();
            entryStats.Add(path, stat);
        }

        RefreshShortReport();
        DebugPoolLog(GSEFileSystem.GetFileName(path), "OnCreateEntry");

    }

    void OnAsyncCreateEntry(string path)
    {
        createEntryCnt++;
        // An async entry counts toward both createEntryCnt and asyncCreateEntryCnt and is also
        // marked preloaded.
        asyncCreateEntryCnt++;
        ObjectEntryStat stat;
        if(entryStats.TryGetValue(path, out stat))
        {
            stat.preloaded = true;
            stat.reloadAfterReleaseCnt++;
            entryStats[path] = stat;
        }
        else
        {
            stat = new ObjectEntryStat();
            stat.preloaded = true;
            entryStats.Add(path, stat);
        }

        RefreshShortReport();
        DebugPoolLog(GSEFileSystem.GetFileName(path), "OnAsyncCreateEntry");
    }

    void OnReleaseEntry(string path)
    {
        // Only the global counter changes; the path's stat is kept so a later create of it counts
        // as a reload.
        releaseEntryCnt++;
        RefreshShortReport();
        DebugPoolLog(GSEFileSystem.GetFileName(path), "OnReleaseEntry");
    }

    void OnPreloadEntry(string path)
    {
        // Preloading does not raise createEntryCnt; the short report subtracts preloadEntryCnt
        // from creates to get its NP figure.
        preloadEntryCnt++;
        ObjectEntryStat stat;
        if(entryStats.TryGetValue(path, out stat))
        {
            stat.preloaded = true;

            entryStats[path] = stat;
        }
        else
        {
            stat = new ObjectEntryStat();
            stat.preloaded = true;
            entryStats.Add(path, stat);
        }

        RefreshShortReport();
        DebugPoolLog(GSEFileSystem.GetFileName(path), "OnPreloadEntry");
    }

    void OnCreateInst(string path, bool inAsync)
    {

        ObjectEntryStat stat;
        if(entryStats.TryGetValue(path, out stat))
        {
            // ObjectEntryStat is a class, so changing the fetched stat updates the one stored in
            // entryStats.
            stat.createInstCnt++;
            if(inAsync)
            {
                stat.asyncCreateInstCnt++;
            }

            // For example create, create, create, release, release, create leaves 2 live while
            // maxInstCnt stays at 3.
            stat.maxInstCnt = Mathf.Max(stat.createInstCnt - stat.releaseInstCnt, stat.maxInstCnt);
        }
        else
        {
            // The instance is not counted at all in this case; only the error is logged.
            GSELogBase.LogErr("Createinst stat error, need create entry first!");
        }
        
        DebugPoolLog(GSEFileSystem.GetFileName(path), "OnCreateInst isAsync:" + inAsync.ToString());
    }

    void onAsyncCreateInst(string path)
    {
        ObjectEntryStat stat;
        if(entryStats.TryGetValue(path, out stat))
        {
            // Same effect as OnCreateInst with inAsync true.
            stat.createInstCnt++;
            stat.asyncCreateInstCnt++;

            stat.maxInstCnt = Mathf.Max(stat.createInstCnt - stat.releaseInstCnt, stat.maxInstCnt);
        }
        else
        {
            GSELogBase.LogErr("Async create inst stat error, need create entry first!");
        }
        DebugPoolLog(GSEFileSystem.GetFileName(path), "onAsyncCreateInst " );
    }

    void OnReleaseInst(string path)
    {
        ObjectEntryStat stat;
        if(entryStats.TryGetValue(path, out stat))
        {
            // Releasing never lowers maxInstCnt, which keeps the peak.
            stat.releaseInstCnt++;
        }
        else
        {
            GSELogBase.LogErr("ReleaseInst stat error, need create entry first!");
        }
        DebugPoolLog(GSEFileSystem.GetFileName(path), "OnReleaseInst " );
    }

    void OnPreOrderInst(string path)
    {
        ObjectEntryStat stat;
        if(entryStats.TryGetValue(path, out stat))
        {
            // Preordered instances do not raise createInstCnt, so they are tallied separately from
            // created ones.
            stat.preorderInstCnt++;
        }
        else
        {
            GSELogBase.LogErr("PreOrderInst stat error, need create entry first!");
        }
        DebugPoolLog(GSEFileSystem.GetFileName(path), "OnPreOrderInst ");
    }

    void OnReleasePool(bool autoGC)
    {
        // Pool releases that are not automatic are not counted.
        if(autoGC)
        {
            autoGCCnt++;
        }
    }

    void RefreshShortReport()
    {
        if(!enableShortReport)
            return;

        StringBuilder builder = new StringBuilder();
        // With 10 creates, 3 releases, 4 preloads and 2 async creates this yields "PoolStat:
        // 7(C)/4(NP)/2(A)/10(T)".
        string shortReport = builder.Append("PoolStat: ")
            .Append(createEntryCnt - releaseEntryCnt).Append("(C)/")
            .Append(createEntryCnt - preloadEntryCnt - asyncCreateEntryCnt).Append("(NP)/")
            .Append(asyncCreateEntryCnt).Append("(A)/")
            .Append(createEntryCnt).Append("(T)")
            .ToString();
        LuaUtil.ShowCustomString("PoolProfile", shortReport);
    }

    public string OutputProfileStat()
    {
        StringBuilder entryBuilder = new StringBuilder();

        StringBuilder globalBuilder = new StringBuilder();
        StringBuilder nonPreloadBuilder = new StringBuilder();
        int nonPreorderInst = 0;
        int realTotalCreateInst = 0;
        int reloadInsts = 0;
        List<string> nonPreloadEntryList = new List<string>();
        //log
        entryBuilder.Append("============EntryStats===========\n");
        foreach(var pair in entryStats)
        {
            entryBuilder.Append(pair.Key).Append(":\n");
            entryBuilder.Append("    create:").Append(pair.Value.createInstCnt).Append("\n");
            entryBuilder.Append("    asyncCreate:").Append(pair.Value.asyncCreateInstCnt).Append("\n");
            entryBuilder.Append("    release:").Append(pair.Value.releaseInstCnt).Append("\n");
            entryBuilder.Append("    preload:").Append(pair.Value.preorderInstCnt).Append("\n");
            entryBuilder.Append("    max:").Append(pair.Value.maxInstCnt).Append("\n");
            entryBuilder.Append("    reload:").Append(pair.Value.reloadAfterReleaseCnt).Append("\n");
            // For example 5 creates, 2 of them async, and 1 preorder give 5 - 2 - 1 = 2
            // non-preordered instances.
            var entryNonPreorderInstCnt = pair.Value.createInstCnt - pair.Value.asyncCreateInstCnt - pair.Value.preorderInstCnt;
            entryBuilder.Append("    nonPreorder:").Append(entryNonPreorderInstCnt).Append("\n");

            nonPreorderInst += entryNonPreorderInstCnt;
            realTotalCreateInst += pair.Value.createInstCnt;
            reloadInsts += pair.Value.reloadAfterReleaseCnt;

            // Entries never marked by OnPreloadEntry or OnAsyncCreateEntry are gathered for the
            // final not-preloaded section.
            if(!pair.Value.preloaded)
            {
                nonPreloadEntryList.Add(pair.Key);
            }


            
        }
        nonPreloadEntryCnt = nonPreloadEntryList.Count;
        nonPreloadInstCnt = nonPreorderInst;
        //global log
        globalBuilder.Append("==========GlobalPoolStat========\n");
        globalBuilder.Append("createEntry:").Append(createEntryCnt).Append("\n");
        globalBuilder.Append("asyncCreateEntry:").Append(asyncCreateEntryCnt).Append("\n");
        globalBuilder.Append("preloadEntryCnt:").Append(preloadEntryCnt).Append("\n");
        globalBuilder.Append("releaseEntryCnt:").Append(releaseEntryCnt).Append("\n");
        globalBuilder.Append("nonPreloadEntryCnt:").Append(nonPreloadEntryCnt).Append("\n");
        globalBuilder.Append("nonPreloadInstCnt:").Append(nonPreloadInstCnt).Append("\n");
        globalBuilder.Append("totalCreateInstCnt:").Append(realTotalCreateInst).Append("\n");
        globalBuilder.Append("autoGCCnt:").Append(autoGCCnt).Append("\n");
        globalBuilder.Append("notPreloadIsnt:").Append(nonPreorderInst).Append("\n");
        // Sum of every entry's reloadAfterReleaseCnt, gathered in the loop above.
        globalBuilder.Append("reloadEntry:").Append(reloadInsts).Append("\n");

        //非预预加的Entry 表
        nonPreloadBuilder.Append("==========NotPreloadEntrys========\n");
        foreach(var pair in nonPreloadEntryList)
        {
            nonPreloadBuilder.Append(pair).Append("\n");
        }

        // Global totals come first, then per-entry blocks, then the not-preloaded paths.
        var output = globalBuilder.Append(entryBuilder.ToString()).Append(nonPreloadBuilder.ToString()).ToString();
        return output;
    }
    public void WritePoolProfileReport()
    {
        var allLog = OutputProfileStat();
    }

    public void OnReleaseAll()
    {
        // The report is built before the reset so it reflects the counters gathered so far; the
        // debug target and the short-report flag are left as they are.
        WritePoolProfileReport();
        entryStats.Clear();
        createEntryCnt = 0;
        asyncCreateEntryCnt = 0;
        preloadEntryCnt = 0;
        releaseEntryCnt = 0;
        nonPreloadEntryCnt = 0;
        nonPreloadInstCnt = 0;
        autoGCCnt = 0;
    }
}
