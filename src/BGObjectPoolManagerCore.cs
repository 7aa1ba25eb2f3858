/*
 * The object pool. Each entry is a prototype asset, named after the file name of its path, with the
 * instances made from it. Instantiate hands out an idle instance of the entry or clones a new one;
 * Destroy puts a pooled instance back (inactive, unparented) to be reused, and destroys anything
 * else. Prototypes come from the asset bundles through BGAssetBundleManager (the path's bundle is
 * found in the path map), or from Resources when a load asks for no bundle. Update runs the async
 * requests, the delayed destroys, the preload queue and the automatic recycling of idle instances.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Called with each instance PreOrder creates, after it has been deactivated and registered in the
/// pool.
/// </summary>
public delegate void PreOrderDel(UnityEngine.Object inst);

public partial class BGObjectPoolManager
{
    /// <summary>
    /// Set by the constructor, so the last pool built is the one GetInstance returns.
    /// </summary>
    public static BGObjectPoolManager Instance;

    /// <summary>
    /// When true, AddErrEntry also writes the first failure for each path to the error log.
    /// </summary>
    public bool errLog = false;
    // seconds of preloading per frame; at least one queued preload runs each frame
    public float prelaodTimePerFrameLimit = 0.005f;
    /// <summary>
    /// Turns on the ReleaseUnusedObject check in Update, run every recycleCheckInterval seconds.
    /// </summary>
    public bool autoReleaseUnusedObject = false;
    // pooled instance count from which the automatic recycling starts
    public int autoReleaseStartThreshold = 0;
    /// <summary>
    /// ReleaseUnusedObject then runs GC.Collect after each pass and counts it in the recycle info.
    /// </summary>
    public bool autoGC = false;

    /// <summary>
    /// Optional hooks; each call here checks for null first, and most hooks receive the asset path.
    /// </summary>
    public UnityAction<string> onCreateEntry;
    public UnityAction<string> onReleaseEntry;
    public UnityAction<string> onPreloadEntry;
    public UnityAction<string> onAsyncCreateEntry;
    public UnityAction<string, bool> onCreateInst;
    public UnityAction<string> onReleaseInst;
    public UnityAction<string> onPreorderInst;
    public UnityAction<string> onAsyncCreateInst;
    public UnityAction<bool> onReleasePool;
    public UnityAction onReleaseAll;
    public UnityAction<string, bool> onEnableDebug;

    /// <summary>
    /// useTime is the instance's use count when the delay began, so Update can tell whether the
    /// object has been handed out again since.
    /// </summary>
    private class DelayDestroyItem
    {
        public UnityEngine.Object target;
        public float time;
        public int useTime;
    }

    private class PreloadItem
    {
        public string path;
        public BGPoolEntry.KeepType keepType;
        public BGPoolEntry.ResType resType;
    }

    /// <summary>
    /// Keyed by file name, not full path, so two paths with the same file name share one entry.
    /// </summary>
    private Dictionary<string, BGPoolEntry> entries = new Dictionary<string, BGPoolEntry>();
    /// <summary>
    /// Maps Unity instance IDs to the pool records of clones; only CloneInst adds to it, so
    /// unpooled copies never appear.
    /// </summary>
    private Dictionary<int, BGPoolEntryIns> instances = new Dictionary<int, BGPoolEntryIns>();
    /// <summary>
    /// Loose assets loaded by path outside any entry; loadedAssetBundles keeps the bundle each one
    /// holds a reference on until UnloadAsset releases it or GetOrCreateEntry moves it into a new
    /// entry.
    /// </summary>
    private Dictionary<string, UnityEngine.Object> loadedAssets = new Dictionary<string, UnityEngine.Object>();
    private Dictionary<string, string> loadedAssetBundles = new Dictionary<string, string>();
    private List<BaseAsyncPoolLoadAssetRequest> asyncRequests = new List<BaseAsyncPoolLoadAssetRequest>();
    private List<DelayDestroyItem> delayDestroys = new List<DelayDestroyItem>();
    private Queue<PreloadItem> preloadQueue = new Queue<PreloadItem>();
    private List<BGErrEntry> errEntry = new List<BGErrEntry>();
    private BGPoolRecycleInfo recycleInfo = new BGPoolRecycleInfo();
    private bool disablePreload = false;
    private int nextEntryID = 0;
    private float recycleCheckInterval = 10f;
    /// <summary>
    /// Seconds an idle instance must sleep before a non-fatal recycle may destroy it.
    /// </summary>
    private float wasteSleepTime = 30f;
    /// <summary>
    /// Idle instances every entry keeps through a non-fatal recycle, raised per entry by its
    /// keepCount.
    /// </summary>
    private int wasteKeepCount = 0;
    private float lastRecycleCheckTime = 0f;
    private System.Diagnostics.Stopwatch preloadWatch = new System.Diagnostics.Stopwatch();

    public BGObjectPoolManager()
    {
        Instance = this;
        // The pool is the first user of the bundles: the manifest and the path map load here.
        if (BGAssetBundleManager.Instance != null)
        {
            BGAssetBundleManager.Instance.Init();
        }
        BGPoolProfile.Instance.Init();
    }

    public static BGObjectPoolManager GetInstance()
    {
        return Instance;
    }

    // entries are named as the async requests name them
    private static string GetEntryName(string path)
    {
        return GSEFileSystem.GetFileName(path);
    }

    #region update
    public void Update()
    {
        // Walks backwards so RemoveAt keeps the remaining indexes valid; a request whose Update
        // returns false is finished and dropped.
        for (int i = asyncRequests.Count - 1; i >= 0; i--)
        {
            BaseAsyncPoolLoadAssetRequest request = asyncRequests[i];
            if (!request.Update())
            {
                asyncRequests.RemoveAt(i);
                AsyncPoolLoadAssetRequest loadRequest = request as AsyncPoolLoadAssetRequest;
                // Only a finished AsyncPoolLoadAssetRequest with an asset is parked under its
                // path, and only when no asset is cached there yet.
                if (loadRequest != null && loadRequest.GetAsset() != null && !loadedAssets.ContainsKey(loadRequest.path))
                {
                    loadedAssets[loadRequest.path] = loadRequest.GetAsset();
                    recycleInfo.asyncLoadSinceLastRecycle++;
                }
            }
        }

        if (delayDestroys.Count > 0)
        {
            // Both passes compare with the same Time.time, so exactly the collected items are
            // removed.
            List<DelayDestroyItem> due = delayDestroys.FindAll(d => d.time <= Time.time);
            delayDestroys.RemoveAll(d => d.time <= Time.time);
            for (int i = 0; i < due.Count; i++)
            {
                BGPoolEntryIns ins = GetEntryIns(due[i].target);
                // an instance that went back to the pool and out again since belongs to a new user
                if (ins != null && ins.useTime != due[i].useTime)
                    continue;
                // A pooled instance still in use goes back to the pool, one already idle is left
                // alone, and anything else is destroyed outright.
                Destroy(due[i].target);
            }
        }

        UpdatePreloadQueue();
        UpdateAsyncLoaders();

        // e.g. with interval 10 and threshold 50, every ten seconds a pool holding 50 or more
        // instances, used or idle, runs a non-fatal recycle.
        if (autoReleaseUnusedObject && Time.time - lastRecycleCheckTime >= recycleCheckInterval)
        {
            lastRecycleCheckTime = Time.time;
            if (GetPooledInstCount() >= autoReleaseStartThreshold)
            {
                ReleaseUnusedObject(false);
            }
        }
    }

    partial void UpdateAsyncLoaders();

    /// <summary>
    /// The stopwatch spans the whole loop, so one slow load can use up the budget and the remaining
    /// items wait for the next Update.
    /// </summary>
    private void UpdatePreloadQueue()
    {
        if (preloadQueue.Count == 0)
            return;
        preloadWatch.Reset();
        preloadWatch.Start();
        do
        {
            PreloadItem item = preloadQueue.Dequeue();
            BGPoolEntry entry = GetOrCreateEntry(item.path, null, item.resType, onPreloadEntry);
            if (entry != null)
            {
                // A preload overwrites the keep type of the entry it finds or creates; a failed
                // load is recorded by GetOrCreateEntry and the item is dropped.
                entry.keepType = item.keepType;
            }
        }
        while (preloadQueue.Count > 0 && preloadWatch.Elapsed.TotalSeconds < prelaodTimePerFrameLimit);
        preloadWatch.Stop();
    }
    #endregion

    #region entries
    private BGPoolEntryIns GetEntryIns(UnityEngine.Object inst)
    {
        BGPoolEntryIns ins;
        // ReferenceEquals skips Unity's overloaded null check, so a destroyed object still yields
        // its instance ID and can be found.
        if (ReferenceEquals(inst, null) || !instances.TryGetValue(inst.GetInstanceID(), out ins))
            return null;
        return ins;
    }

    /// <summary>
    /// Returns the entry named after the path's file name, creating it on first use. The prototype
    /// comes from loadedAssets when cached there, which moves the asset and its bundle reference
    /// into the entry, or else from the bundle, looked up in the path map when none is given. A
    /// failed load is recorded once and returns null.
    /// </summary>
    private BGPoolEntry GetOrCreateEntry(string path, string bundle, BGPoolEntry.ResType resType, UnityAction<string> onCreate)
    {
        string name = GetEntryName(path);
        BGPoolEntry entry;
        if (entries.TryGetValue(name, out entry))
            return entry;
        UnityEngine.Object prototype = null;
        if (!loadedAssets.TryGetValue(path, out prototype))
        {
            if (string.IsNullOrEmpty(bundle))
            {
                bundle = BGAssetBundleManager.GetResLoader().GetAssetBundleNameFromAssetPath(path);
            }
            prototype = LoadFromBundle<UnityEngine.Object>(path, bundle);
        }
        else
        {
            loadedAssets.Remove(path);
            loadedAssetBundles.TryGetValue(path, out bundle);
            loadedAssetBundles.Remove(path);
        }
        if (prototype == null)
        {
            AddErrEntry(path, "[BGObjectPoolManager]Can't load asset " + path);
            return null;
        }
        entry = CreateEntry(name, path, bundle, prototype, resType);
        if (onCreate != null)
        {
            onCreate(path);
        }
        return entry;
    }

    private BGPoolEntry CreateEntry(string name, string path, string bundle, UnityEngine.Object prototype, BGPoolEntry.ResType resType)
    {
        BGPoolEntry entry = new BGPoolEntry();
        // IDs count up from 1 with each entry made, so a removed and recreated entry gets a new
        // ID.
        entry.entryID = ++nextEntryID;
        entry.name = name;
        entry.path = path;
        entry.bundle = bundle;
        entry.prototype = prototype;
        entry.instanceID = prototype.GetInstanceID();
        entry.type = prototype.GetType();
        entry.resType = resType;
        entry.keepType = BGPoolEntry.KeepType.KT_None;
        entries[name] = entry;
        recycleInfo.loadSinceLastRecycle++;
        return entry;
    }

    private UnityEngine.Object CloneInst(BGPoolEntry entry)
    {
        // Each clone is renamed to the entry name, dropping the (Clone) suffix Unity adds.
        UnityEngine.Object inst = UnityEngine.Object.Instantiate(entry.prototype);
        inst.name = entry.name;
        BGPoolEntryIns ins = new BGPoolEntryIns();
        ins.instanceID = inst.GetInstanceID();
        ins.name = entry.name;
        ins.instance = inst;
        entry.instances.Add(ins);
        // number mirrors the list length and is refreshed here and after recycling.
        entry.number = entry.instances.Count;
        instances[ins.instanceID] = ins;
        recycleInfo.instanceSinceLastRecycle++;
        return inst;
    }

    private GameObject Spawn(BGPoolEntry entry, bool inAsync)
    {
        BGPoolEntryIns ins = null;
        // Takes the first idle instance whose object still exists; destroyed ones are skipped and
        // left for ReleaseIdleInsts to drop.
        for (int i = 0; i < entry.instances.Count; i++)
        {
            BGPoolEntryIns item = entry.instances[i];
            if (!item.used && item.instance != null)
            {
                ins = item;
                break;
            }
        }
        if (ins == null)
        {
            CloneInst(entry);
            // CloneInst appends, so the last list item is the new clone.
            ins = entry.instances[entry.instances.Count - 1];
            if (onCreateInst != null)
            {
                onCreateInst(entry.path, inAsync);
            }
        }
        ins.used = true;
        ins.useTime++;
        entry.active++;
        GameObject go = ins.instance as GameObject;
        // Only entries flagged needActive are reactivated here; reused GameObjects otherwise stay
        // inactive as Destroy or PreOrder left them.
        if (go != null && entry.needActive && !go.activeSelf)
        {
            go.SetActive(true);
        }
        if (go != null)
        {
            // handed-out objects are found by instance ID (effects put on a unit's anchor)
            BGObjectInstanceIDManager.GetInstance().AddObject(go);
        }
        return go;
    }

    /// <summary>
    /// Creates count idle instances ahead of use, each deactivated with its sleep clock started so
    /// recycling counts it as idle. A non-null del is also stored on the entry for
    /// LogPreOrderObjects.
    /// </summary>
    private void PreOrder(BGPoolEntry entry, int count, PreOrderDel del)
    {
        if (del != null)
        {
            entry.preOrderDel = del;
        }
        for (int i = 0; i < count; i++)
        {
            UnityEngine.Object inst = CloneInst(entry);
            GameObject go = inst as GameObject;
            if (go != null)
            {
                go.SetActive(false);
            }
            entry.instances[entry.instances.Count - 1].sleepStartTime = Time.time;
            if (onCreateInst != null)
            {
                onCreateInst(entry.path, false);
            }
            if (onPreorderInst != null)
            {
                onPreorderInst(entry.path);
            }
            if (del != null)
            {
                del(inst);
            }
        }
    }

    /// <summary>
    /// Destroys all of the entry's instances when destroyUsed is true and otherwise only the idle
    /// ones; in-use ones are just unregistered. The entry then leaves the map, is flagged release
    /// and gives back its bundle reference.
    /// </summary>
    private void RemoveEntry(BGPoolEntry entry, bool destroyUsed)
    {
        // Backward loop so RemoveAt does not shift the items still to visit.
        for (int i = entry.instances.Count - 1; i >= 0; i--)
        {
            BGPoolEntryIns ins = entry.instances[i];
            if (ins.used && !destroyUsed)
                continue;
            instances.Remove(ins.instanceID);
            if (ins.instance != null)
            {
                UnityEngine.Object.Destroy(ins.instance);
            }
            entry.instances.RemoveAt(i);
        }
        if (entry.instances.Count > 0)
        {
            // instances still in use keep working; they are no longer pooled
            for (int i = 0; i < entry.instances.Count; i++)
            {
                instances.Remove(entry.instances[i].instanceID);
            }
            entry.instances.Clear();
        }
        entries.Remove(entry.name);
        entry.release = true;
        if (!string.IsNullOrEmpty(entry.bundle) && BGAssetBundleManager.Instance != null)
        {
            BGAssetBundleManager.Instance.UnloadAssetBundleWithDepby(entry.bundle, entry.path, false);
        }
        recycleInfo.unloadSinceLastRecycle++;
        if (onReleaseEntry != null)
        {
            onReleaseEntry(entry.path);
        }
    }

    public BGPoolEntry GetBGPoolEntryByName(string name)
    {
        BGPoolEntry entry;
        // A full path is reduced to its file name before the lookup.
        if (string.IsNullOrEmpty(name) || !entries.TryGetValue(GetEntryName(name), out entry))
            return null;
        return entry;
    }

    public bool IsPooledObject(string path)
    {
        return GetBGPoolEntryByName(path) != null;
    }

    public bool IsGameObject(string path)
    {
        BGPoolEntry entry = GetBGPoolEntryByName(path);
        if (entry != null)
            return entry.prototype is GameObject;
        // Without an entry the asset is loaded by LoadAsset and stays cached in loadedAssets with
        // its bundle reference.
        return LoadAsset<UnityEngine.Object>(path, true) is GameObject;
    }

    public bool IsPrefabAssetExist(string path)
    {
        return BGAssetBundleManager.GetResLoader().IsAssetExist(path);
    }

    public string GetAssetBundleNameWithSceneName(string sceneName)
    {
        return BGAssetBundleManager.GetResLoader().GetAssetBundleNameWithSceneName(sceneName);
    }
    #endregion

    #region loading
    /// <summary>
    /// Takes a reference on the bundle before reading the asset and gives it back when the asset is
    /// missing, so only a successful load leaves a reference held.
    /// </summary>
    private T LoadFromBundle<T>(string path, string bundle) where T : UnityEngine.Object
    {
        // No bundle name or no bundle manager gives null without touching any reference.
        if (string.IsNullOrEmpty(bundle) || BGAssetBundleManager.Instance == null)
            return null;
        BGAssetBundleManager.Instance.LoadAssetBundleWithDepby(bundle, path);
        T asset = BGAssetBundleManager.GetAssetFromBundleByType<T>(bundle, GetEntryName(path), path);
        if (asset == null)
        {
            BGAssetBundleManager.Instance.UnloadAssetBundleWithDepby(bundle, path, false);
        }
        return asset;
    }

    // loadBundle: load from inside an asset bundle; otherwise from Resources.
    public T LoadAsset<T>(string path, bool loadBundle = true) where T : UnityEngine.Object
    {
        if (string.IsNullOrEmpty(path))
            return null;
        if (!loadBundle)
        {
            return Resources.Load<T>(path);
        }
        BGPoolEntry entry = GetBGPoolEntryByName(path);
        // An entry found by file name is used only when its path is the same and its prototype
        // fits T, since another path can share the file name.
        if (entry != null && entry.path == path && entry.prototype is T)
            return (T)entry.prototype;
        UnityEngine.Object asset;
        if (loadedAssets.TryGetValue(path, out asset) && asset is T)
            return (T)asset;
        string bundle = BGAssetBundleManager.GetResLoader().GetAssetBundleNameFromAssetPath(path);
        T result = LoadFromBundle<T>(path, bundle);
        if (result == null)
        {
            AddErrEntry(path, "[BGObjectPoolManager]Can't load asset " + path);
            return null;
        }
        if (loadedAssets.ContainsKey(path))
        {
            // the same path held as another type keeps its bundle ref
            BGAssetBundleManager.Instance.UnloadAssetBundleWithDepby(bundle, path, false);
        }
        else
        {
            loadedAssets[path] = result;
            loadedAssetBundles[path] = bundle;
        }
        return result;
    }

    // A plain serializable class stored as the bytes of a TextAsset; keepAsset false unloads the
    // TextAsset once the class is read.
    public T LoadClassFromBundle<T>(string path, bool keepAsset) where T : class
    {
        TextAsset text = LoadAsset<TextAsset>(path);
        if (text == null)
            return null;
        T result;
        using (MemoryStream stream = new MemoryStream(text.bytes))
        {
            // A result of another type comes back as null through the as cast.
            result = new BinaryFormatter().Deserialize(stream) as T;
        }
        if (!keepAsset)
        {
            // Drops only the cached TextAsset and its bundle reference; the returned object stays.
            UnloadAsset(path);
        }
        return result;
    }

    /// <summary>
    /// Returns a request that is already complete when the asset is pooled or cached; otherwise
    /// starts a bundle load and tracks it in asyncRequests, where Update moves the finished asset
    /// into loadedAssets.
    /// </summary>
    public AsyncPoolLoadAssetRequest AsyncLoadAsset<T>(string path, BGPoolEntry.KeepType keepType) where T : UnityEngine.Object
    {
        if (string.IsNullOrEmpty(path))
            return null;
        BGPoolEntry entry = GetBGPoolEntryByName(path);
        if (entry != null && entry.path == path && entry.prototype is T)
        {
            // Even a hit on an existing entry takes the new keep type.
            entry.keepType = keepType;
            return new AsyncPoolLoadAssetRequest(entry.prototype, path, this);
        }
        UnityEngine.Object asset;
        if (loadedAssets.TryGetValue(path, out asset) && asset is T)
            return new AsyncPoolLoadAssetRequest(asset, path, this);
        string bundle = BGAssetBundleManager.GetResLoader().GetAssetBundleNameFromAssetPath(path);
        BaseABAsyncLoadAssetOperation op = BGAssetBundleManager.Instance.GetAssetFromBundleByTypeAsync<T>(bundle, GetEntryName(path), path);
        if (op == null)
            return null;
        // The bundle is recorded before the asset arrives, so UnloadAsset releases it even while
        // the load is running.
        loadedAssetBundles[path] = bundle;
        AsyncPoolLoadAssetRequest request = new AsyncPoolLoadAssetRequest(op, path, this);
        asyncRequests.Add(request);
        return request;
    }

    /// <summary>
    /// Releases the loose asset for path and its bundle reference; with removeFromPoolRecord the
    /// entry for the path is removed too, destroying its in-use instances as well.
    /// </summary>
    public void UnloadAsset(string path, bool removeFromPoolRecord = false)
    {
        if (string.IsNullOrEmpty(path))
            return;
        string bundle;
        if (loadedAssetBundles.TryGetValue(path, out bundle))
        {
            loadedAssets.Remove(path);
            loadedAssetBundles.Remove(path);
            BGAssetBundleManager.Instance.UnloadAssetBundleWithDepby(bundle, path, false);
        }
        if (removeFromPoolRecord)
        {
            ReleaseRes(path, true);
        }
    }

    /// <summary>
    /// Queues a load for UpdatePreloadQueue and returns true, or gives an existing entry the new
    /// keep type. Disabled preloading, an empty path or an asset the loader does not know return
    /// false.
    /// </summary>
    public bool PreloadResources(string path, BGPoolEntry.KeepType keepType, BGPoolEntry.ResType resType)
    {
        if (disablePreload || string.IsNullOrEmpty(path))
            return false;
        BGPoolEntry entry = GetBGPoolEntryByName(path);
        if (entry != null)
        {
            entry.keepType = keepType;
            return true;
        }
        if (!IsPrefabAssetExist(path))
            return false;
        PreloadItem item = new PreloadItem();
        item.path = path;
        item.keepType = keepType;
        item.resType = resType;
        preloadQueue.Enqueue(item);
        return true;
    }

    public int GetPreloadQueueLen()
    {
        return preloadQueue.Count;
    }

    public void DisablePreload(bool disable)
    {
        disablePreload = disable;
        // Disabling also drops the items already queued; enabling does not bring them back.
        if (disable)
        {
            preloadQueue.Clear();
        }
    }

    /// <summary>
    /// Puts count idle instances in the pool. When async is set and no entry exists, the count and
    /// del travel on a create request that Update drives; otherwise the entry is found or loaded at
    /// once and filled.
    /// </summary>
    public void PreOrderGameObject(string path, int count, PreOrderDel del = null, bool async = false)
    {
        if (string.IsNullOrEmpty(path) || count <= 0)
            return;
        BGPoolEntry entry = GetBGPoolEntryByName(path);
        if (entry == null && async)
        {
            string bundle = BGAssetBundleManager.GetResLoader().GetAssetBundleNameFromAssetPath(path);
            BaseABAsyncLoadAssetOperation op = BGAssetBundleManager.Instance.GetAssetFromBundleByTypeAsync<GameObject>(bundle, GetEntryName(path), path);
            if (op == null)
                return;
            AsyncPoolCreateObjectRequest request = new AsyncPoolCreateObjectRequest(op, path, BGPoolEntry.KeepType.KT_None, BGPoolEntry.ResType.RT_Unknown, this, count);
            request.onPreOrder = del;
            asyncRequests.Add(request);
            return;
        }
        if (entry == null)
        {
            entry = GetOrCreateEntry(path, null, BGPoolEntry.ResType.RT_Unknown, onCreateEntry);
            if (entry == null)
                return;
        }
        PreOrder(entry, count, del);
    }

    /// <summary>
    /// With an entry present an instance is spawned at once and wrapped in a finished request;
    /// otherwise the prototype loads asynchronously and Update drives the request.
    /// </summary>
    public AsyncPoolCreateObjectRequest AsyncCreateObject(string path, BGPoolEntry.KeepType keepType, BGPoolEntry.ResType resType)
    {
        if (string.IsNullOrEmpty(path))
            return null;
        BGPoolEntry entry = GetBGPoolEntryByName(path);
        if (entry != null)
        {
            GameObject inst = Spawn(entry, true);
            return new AsyncPoolCreateObjectRequest(inst, path, keepType, resType, this);
        }
        string bundle = BGAssetBundleManager.GetResLoader().GetAssetBundleNameFromAssetPath(path);
        BaseABAsyncLoadAssetOperation op = BGAssetBundleManager.Instance.GetAssetFromBundleByTypeAsync<GameObject>(bundle, GetEntryName(path), path);
        if (op == null)
            return null;
        AsyncPoolCreateObjectRequest request = new AsyncPoolCreateObjectRequest(op, path, keepType, resType, this);
        asyncRequests.Add(request);
        return request;
    }

    // Registers an asynchronously loaded prototype and puts num instances in the pool.
    public void InstantiateByPrototype(string name, string path, GameObject prototype, BGPoolEntry.KeepType keepType, BGPoolEntry.ResType resType, int num, PreOrderDel onPreOrder)
    {
        BGPoolEntry entry;
        if (!entries.TryGetValue(name, out entry))
        {
            // A new entry takes the path's bundle from the path map and the requested keep type.
            entry = CreateEntry(name, path, BGAssetBundleManager.GetResLoader().GetAssetBundleNameFromAssetPath(path), prototype, resType);
            entry.keepType = keepType;
        }
        else if (BGAssetBundleManager.Instance != null)
        {
            // the entry already holds a ref on the bundle
            BGAssetBundleManager.Instance.UnloadAssetBundleWithDepby(entry.bundle, path, false);
        }
        PreOrder(entry, num, onPreOrder);
    }
    #endregion

    #region instantiate
    /// <summary>
    /// The entry is found or loaded synchronously, then an idle instance is reused or a new clone
    /// made.
    /// </summary>
    public GameObject Instantiate(string path, BGPoolEntry.ResType resType = BGPoolEntry.ResType.RT_Unknown)
    {
        if (string.IsNullOrEmpty(path))
            return null;
        BGPoolEntry entry = GetOrCreateEntry(path, null, resType, onCreateEntry);
        if (entry == null)
            return null;
        return Spawn(entry, false);
    }

    public GameObject InstantiateObejctFromBundle(string assetName, string bundleName, bool pooled = true, BGPoolEntry.ResType resType = BGPoolEntry.ResType.RT_Unknown)
    {
        if (string.IsNullOrEmpty(assetName))
            return null;
        // bundleName, when given, replaces the path map lookup for a new entry.
        BGPoolEntry entry = GetOrCreateEntry(assetName, bundleName, resType, onCreateEntry);
        if (entry == null)
            return null;
        if (pooled)
            return Spawn(entry, false);
        // An unpooled copy still creates and keeps the entry, but the copy is not tracked, so
        // Destroy removes it outright.
        GameObject go = UnityEngine.Object.Instantiate(entry.prototype) as GameObject;
        if (go != null)
        {
            go.name = entry.name;
        }
        return go;
    }

    public GameObject InstantiateObejctFromBundleWithoutPooled(string assetName, string bundleName)
    {
        return InstantiateObejctFromBundle(assetName, bundleName, false);
    }

    public UnityEngine.Object InstantiateAssetFromBundleWithoutPooled(string assetName, string bundleName)
    {
        UnityEngine.Object asset = LoadFromBundle<UnityEngine.Object>(assetName, bundleName);
        if (asset == null)
            return null;
        UnityEngine.Object inst = UnityEngine.Object.Instantiate(asset);
        inst.name = GetEntryName(assetName);
        // the copy owns nothing in the bundle
        BGAssetBundleManager.Instance.UnloadAssetBundleWithDepby(bundleName, assetName, false);
        return inst;
    }

    public GameObject InstantiateObjectWithoutPooled(string path)
    {
        // The prototype stays cached in loadedAssets with its bundle reference after the copy is
        // made.
        GameObject prototype = LoadAsset<GameObject>(path);
        if (prototype == null)
            return null;
        GameObject go = UnityEngine.Object.Instantiate(prototype);
        go.name = GetEntryName(path);
        return go;
    }

    public UnityEngine.Object InstantiateObject(string path, bool cacheIt = false, string bundlePath = null, BGPoolEntry.ResType resType = BGPoolEntry.ResType.RT_Unknown)
    {
        if (string.IsNullOrEmpty(path))
            return null;
        BGPoolEntry entry = GetBGPoolEntryByName(path);
        // Without cacheIt an unknown path is loaded as a loose asset instead of becoming an entry.
        if (entry == null && cacheIt)
        {
            entry = GetOrCreateEntry(path, bundlePath, resType, onCreateEntry);
        }
        // Only GameObject prototypes are handed out from the pool; other asset types are copied
        // with Instantiate and not tracked.
        if (entry != null && entry.prototype is GameObject)
            return Spawn(entry, false);
        UnityEngine.Object asset = entry != null ? entry.prototype : LoadAsset<UnityEngine.Object>(path);
        if (asset == null)
            return null;
        UnityEngine.Object inst = UnityEngine.Object.Instantiate(asset);
        inst.name = GetEntryName(path);
        return inst;
    }

    public GameObject CreateUIObject(string assetName, bool pooled)
    {
        if (pooled)
            return Instantiate(assetName, BGPoolEntry.ResType.RT_UI);
        return InstantiateObjectWithoutPooled(assetName);
    }
    #endregion

    #region destroy
    /// <summary>
    /// Returns a pooled instance to the pool or destroys anything else; a positive delay defers the
    /// work to Update.
    /// </summary>
    public void Destroy(UnityEngine.Object target, float delay = 0f)
    {
        // Unity's null check makes an already destroyed object a no-op.
        if (target == null)
            return;
        BGPoolEntryIns ins = GetEntryIns(target);
        if (delay > 0f)
        {
            DelayDestroyItem item = new DelayDestroyItem();
            item.target = target;
            item.time = Time.time + delay;
            item.useTime = ins != null ? ins.useTime : 0;
            delayDestroys.Add(item);
            return;
        }
        if (ins == null)
        {
            UnityEngine.Object.Destroy(target);
            return;
        }
        // An instance that is already idle is left as it is, so a second Destroy does nothing.
        if (!ins.used)
            return;
        BGPoolEntry entry;
        if (!entries.TryGetValue(ins.name, out entry))
            return;
        ins.used = false;
        // wasteSleepTime is measured from this moment during recycling.
        ins.sleepStartTime = Time.time;
        entry.active--;
        GameObject go = target as GameObject;
        if (go != null)
        {
            go.SetActive(false);
            if (entry.clearParent)
            {
                // false keeps the local position, rotation and scale values as the new world
                // values at the scene root.
                go.transform.SetParent(null, false);
            }
        }
        if (onReleaseInst != null)
        {
            onReleaseInst(entry.path);
        }
    }

    // Puts the pooled objects found under go back in the pool, so that destroying go spares them.
    public void CheckHavePooledSubObject(GameObject go)
    {
        if (go == null)
            return;
        Transform[] children = go.GetComponentsInChildren<Transform>(true);
        for (int i = 0; i < children.Length; i++)
        {
            GameObject child = children[i].gameObject;
            BGPoolEntryIns ins = GetEntryIns(child);
            // go itself is skipped so only pooled descendants go back; idle ones are left alone.
            if (child != go && ins != null && ins.used)
            {
                Destroy(child);
            }
        }
    }

    /// <summary>
    /// With removeFromPoolRecord, or when no instance is in use, the whole entry goes with its
    /// bundle reference; otherwise only its idle instances are destroyed, ignoring keep count and
    /// sleep time.
    /// </summary>
    public void ReleaseRes(string path, bool removeFromPoolRecord)
    {
        BGPoolEntry entry = GetBGPoolEntryByName(path);
        if (entry == null)
            return;
        if (removeFromPoolRecord || entry.active <= 0)
        {
            RemoveEntry(entry, removeFromPoolRecord);
        }
        else
        {
            ReleaseIdleInsts(entry, 0, 0f, true);
        }
    }

    public void RemoveInBundleEntry(string bundle)
    {
        // Copies the values first because RemoveEntry takes entries out of the dictionary being
        // walked.
        List<BGPoolEntry> list = new List<BGPoolEntry>(entries.Values);
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].bundle == bundle)
            {
                // In-use instances survive, only unregistered from the pool.
                RemoveEntry(list[i], false);
            }
        }
    }

    public void KeepInstsInPool(string path, int count)
    {
        BGPoolEntry entry = GetBGPoolEntryByName(path);
        if (entry != null)
        {
            // keepCount sets how many idle instances a recycle spares for this entry and, while
            // non-zero, keeps a non-fatal recycle from removing the entry unless its keep type is
            // KT_Immediate.
            entry.keepCount = count;
        }
    }
    #endregion

    #region recycle
    /// <summary>
    /// wasteSleepTime is also set by UpdateRecycleWasteSetting; whichever call runs last wins.
    /// </summary>
    public void UpdateRecycleSetting(int releaseThreshold, float checkInterval, float wasteSleepTime, bool autoGC)
    {
        this.autoReleaseStartThreshold = releaseThreshold;
        this.recycleCheckInterval = checkInterval;
        this.wasteSleepTime = wasteSleepTime;
        this.autoGC = autoGC;
    }

    public void UpdateRecycleWasteSetting(int keepCount, float sleepTime)
    {
        this.wasteKeepCount = keepCount;
        this.wasteSleepTime = sleepTime;
    }

    // Destroys idle instances beyond the kept count that slept at least sleepTime; returns how many.
    private int ReleaseIdleInsts(BGPoolEntry entry, int keep, float sleepTime, bool force)
    {
        int idle = 0;
        int released = 0;
        for (int i = 0; i < entry.instances.Count; i++)
        {
            BGPoolEntryIns ins = entry.instances[i];
            if (ins.used)
                continue;
            if (ins.instance == null)
            {
                // A record whose object was destroyed elsewhere is dropped below but not counted
                // as released.
                ins.nullInst = true;
                continue;
            }
            idle++;
            // idle counts live idle instances in list order, so the first keep of them survive,
            // e.g. keep 2 with five idle instances asleep long enough destroys the last three;
            // force ignores the sleep time.
            if (idle <= keep || (!force && Time.time - ins.sleepStartTime < sleepTime))
                continue;
            UnityEngine.Object.Destroy(ins.instance);
            ins.instance = null;
            ins.nullInst = true;
            released++;
        }
        // The second pass removes each flagged record from the list and the ID map and counts it
        // in recycleCount.
        for (int i = entry.instances.Count - 1; i >= 0; i--)
        {
            if (entry.instances[i].nullInst)
            {
                instances.Remove(entry.instances[i].instanceID);
                entry.recycleCount++;
                entry.instances.RemoveAt(i);
            }
        }
        entry.number = entry.instances.Count;
        return released;
    }

    public bool ReleaseUnusedObject(bool fatal)
    {
        int items = 0;
        int pools = 0;
        List<BGPoolEntry> list = new List<BGPoolEntry>(entries.Values);
        for (int i = 0; i < list.Count; i++)
        {
            BGPoolEntry entry = list[i];
            // A fatal pass keeps nothing; otherwise the larger of the entry's keepCount and the
            // global count is kept, e.g. keepCount 1 and wasteKeepCount 3 keep 3.
            int keep = fatal ? 0 : Mathf.Max(entry.keepCount, wasteKeepCount);
            items += ReleaseIdleInsts(entry, keep, wasteSleepTime, fatal);
            bool immediate = entry.keepType == BGPoolEntry.KeepType.KT_Immediate;
            // An entry with any instance left, used or idle, stays. A fatal pass removes every
            // emptied entry; otherwise keepInMem protects it, and so does a non-zero keepCount
            // unless the keep type is KT_Immediate.
            if (entry.instances.Count == 0 && (!entry.keepInMem || fatal) && (fatal || immediate || entry.keepCount == 0))
            {
                RemoveEntry(entry, false);
                pools++;
            }
        }
        recycleInfo.recycleItemCount += items;
        recycleInfo.recyclePoolCount += pools;
        recycleInfo.hasRecycleDone = true;
        if (autoGC)
        {
            GC.Collect();
            recycleInfo.totalAutoGCCount++;
        }
        if (onReleasePool != null)
        {
            onReleasePool(autoGC);
        }
        // True when anything was destroyed or removed; GC and the hook run either way.
        return items > 0 || pools > 0;
    }

    public bool CheckRecycleDone()
    {
        // Reads and clears the flag, so each recycle is reported once.
        bool done = recycleInfo.hasRecycleDone;
        recycleInfo.hasRecycleDone = false;
        return done;
    }

    public BGPoolRecycleInfo GetRecycleInfo()
    {
        return recycleInfo;
    }

    public void ResetRecycleInfo()
    {
        // Only the lifetime GC count survives the reset.
        int totalAutoGC = recycleInfo.totalAutoGCCount;
        recycleInfo = new BGPoolRecycleInfo();
        recycleInfo.totalAutoGCCount = totalAutoGC;
    }
    #endregion

    #region counts
    /// <summary>
    /// Counts every instance record, used or idle.
    /// </summary>
    private int GetPooledInstCount()
    {
        int count = 0;
        foreach (BGPoolEntry entry in entries.Values)
        {
            count += entry.instances.Count;
        }
        return count;
    }

    public int GetItemCount(string path)
    {
        BGPoolEntry entry = GetBGPoolEntryByName(path);
        return entry == null ? 0 : entry.instances.Count;
    }

    public bool HasValidPooledInst(string name)
    {
        BGPoolEntry entry = GetBGPoolEntryByName(name);
        if (entry == null)
            return false;
        for (int i = 0; i < entry.instances.Count; i++)
        {
            if (!entry.instances[i].used && entry.instances[i].instance != null)
                return true;
        }
        return false;
    }

    public bool IsPooledInstReachLimit(string name, int count)
    {
        BGPoolEntry entry = GetBGPoolEntryByName(name);
        // Counts only instances handed out, not idle ones.
        return entry != null && entry.active >= count;
    }

    /// <summary>
    /// type is compared with ResType's numeric value; this sums active instances, while
    /// GetPoolCountByType counts entries.
    /// </summary>
    public int GetCountByType(int type)
    {
        int count = 0;
        foreach (BGPoolEntry entry in entries.Values)
        {
            if ((int)entry.resType == type)
                count += entry.active;
        }
        return count;
    }

    public int GetPoolCountByType(int type)
    {
        int count = 0;
        foreach (BGPoolEntry entry in entries.Values)
        {
            if ((int)entry.resType == type)
                count++;
        }
        return count;
    }
    #endregion

    #region lifecycle
    /// <summary>
    /// Every entry goes with its in-use instances, loose assets give back their bundle references,
    /// and pending async requests are aborted before the lists and queues are emptied.
    /// </summary>
    public void Release()
    {
        List<BGPoolEntry> list = new List<BGPoolEntry>(entries.Values);
        for (int i = 0; i < list.Count; i++)
        {
            RemoveEntry(list[i], true);
        }
        // Keys are copied because UnloadAsset removes from the dictionary being walked.
        List<string> paths = new List<string>(loadedAssetBundles.Keys);
        for (int i = 0; i < paths.Count; i++)
        {
            UnloadAsset(paths[i]);
        }
        for (int i = 0; i < asyncRequests.Count; i++)
        {
            asyncRequests[i].Abort();
        }
        asyncRequests.Clear();
        // Cleared after the unload loop, which only empties loadedAssets for paths with a recorded
        // bundle.
        loadedAssets.Clear();
        delayDestroys.Clear();
        preloadQueue.Clear();
        errEntry.Clear();
        ClearAsyncLoaders();
        if (onReleaseAll != null)
        {
            onReleaseAll();
        }
    }

    partial void ClearAsyncLoaders();

    public void OnGameRestart()
    {
        Release();
    }

    public void TestReleaseAllRes()
    {
        Release();
        if (BGAssetBundleManager.Instance != null)
        {
            BGAssetBundleManager.Instance.UnloadUnusedBundle();
        }
    }
    #endregion

    #region debug
    private void AddErrEntry(string path, string log)
    {
        // Only the first error per path is kept and logged.
        for (int i = 0; i < errEntry.Count; i++)
        {
            if (errEntry[i].name == path)
                return;
        }
        BGErrEntry entry = new BGErrEntry();
        entry.name = path;
        entry.ErrLog = log;
        errEntry.Add(entry);
        if (errLog)
        {
            GSELogBase.LogErr(log);
        }
    }

    public void EnableDebug(string entry, bool logIt)
    {
        if (onEnableDebug != null)
        {
            onEnableDebug(entry, logIt);
        }
    }

    // GM switch: logs the particle instances of the pooled effects.
    public void SetParticleLod()
    {
        AllEffectStat();
    }

    public void AllEffectStat()
    {
        foreach (BGPoolEntry entry in entries.Values)
        {
            if (entry.resType == BGPoolEntry.ResType.RT_Effect)
                GSELog.LogInfo("[BGObjectPoolManager]Effect " + entry.path + " active:" + entry.active + " total:" + entry.instances.Count);
        }
    }

    public void PrintState()
    {
        GSELog.LogInfo("[BGObjectPoolManager]entries:" + entries.Count + " instances:" + GetPooledInstCount() + " preload:" + preloadQueue.Count + " async:" + asyncRequests.Count);
    }

    public void PrintDebugInfo()
    {
        foreach (BGPoolEntry entry in entries.Values)
        {
            GSELog.LogInfo("[BGObjectPoolManager]" + entry.path + " bundle:" + entry.bundle + " active:" + entry.active + " total:" + entry.instances.Count + " keep:" + entry.keepType);
        }
    }

    public void LogErrEntry()
    {
        for (int i = 0; i < errEntry.Count; i++)
        {
            GSELog.LogWarn(errEntry[i].ErrLog);
        }
    }

    public void LogMemUse()
    {
        GSELog.LogInfo("[BGObjectPoolManager]mem:" + GC.GetTotalMemory(false) + " entries:" + entries.Count + " instances:" + GetPooledInstCount());
    }

    public void LogPreOrderObjects()
    {
        foreach (BGPoolEntry entry in entries.Values)
        {
            if (entry.preOrderDel != null)
                GSELog.LogInfo("[BGObjectPoolManager]preorder " + entry.path + " total:" + entry.instances.Count);
        }
    }
    #endregion
}
