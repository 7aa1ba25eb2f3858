/*
 * Keeps a reference-counted table of loaded Unity AssetBundles from the CommonAssets folder and
 * resolves their dependencies through the manifest that Init loads first. Synchronous loads go
 * through LoadAssetBundle, LoadAssetBundleInternal and LoadDependences. Asynchronous loads are
 * registered in bundleDownloadings and finished by Update, which the host must call every frame.
 * Requests made before the manifest exists are queued and replayed by Update, and the same
 * per-frame pass also drives the queued asset load operations. Unloading decrements counts and
 * walks the cached dependency lists, while optional debug paths tally who holds each bundle and
 * record slow loads to a JSON file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AssetBundlePack;
using LuaInterface;
using UnityEngine;

public partial class BGAssetBundleManager
{

    /// <summary>
    /// Set by the constructor, so the most recently constructed manager is the one every static
    /// member uses.
    /// </summary>
    public static BGAssetBundleManager Instance;

    /// <summary>
    /// Incremented when a new entry is created in AddLoadedBundle and when UnloadUnusedBundle drops
    /// an entry; ResetCounters zeroes both counters.
    /// </summary>
    public int counterLoadBundle;
    public int counterUnloadBundle;
    [NoToLua]
    public const string simulateModePrefKey = "ASSET_BUNDLE_SIMULATE_MODE";
    [NoToLua]
    public static bool simulateMode = false;
    /// <summary>
    /// Captured in Init and compared by IsMainThread; until Init runs it holds 0.
    /// </summary>
    private static int mainThreadId;
    /// <summary>
    /// Deduplicated asset error records written by AssetNotExistInBundle and NoSuchAssetInBundle,
    /// keyed by each entry's name.
    /// </summary>
    private List<BGErrEntry> errEntry = new List<BGErrEntry>();
    /// <summary>
    /// Bundle name to loaded bundle and its reference count. An entry may sit here with refCount 0
    /// until UnloadUnusedBundle or an immediate unload removes it.
    /// </summary>
    private Dictionary<string, BGLoadedAssetBundle> loadedBundles = new Dictionary<string, BGLoadedAssetBundle>();
    public BGAssetBundleManager()
    {
        Instance = this;
    }

    public static BGAssetBundleManager GetInstance()
    {
        return Instance;
    }
    /// <summary>
    /// Lazily creates the shared resource loader on first call; Init and OnGameRestart both reach
    /// it through this accessor.
    /// </summary>
    [NoToLua]
    public static AssetBundleResourceLoader GetResLoader()
    {
        if (resLoader == null)
		{
            resLoader = new AssetBundleResourceLoader();
		}
        return resLoader;
    }
    /// <summary>
    /// Runs once until OnGameRestart clears the static inited flag. It must run on the main thread
    /// because that thread's id becomes the IsMainThread reference.
    /// </summary>
    [NoToLua]
    public void Init()
    {
        if (!inited)
        {
            inited = true;
        }
        else
        {
            return;
        }
        mainThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
        loadingPath = GSEFileUtil.GetDictoryAbsPath("/CommonAssets/");

        GSELog.LogInfo("localDownloadingURL " + loadingPath);

        // Passing true for loadingManifest lets this load run while assetBundleManifest is still
        // null and skips dependency resolution. Every later non-manifest load is queued until this
        // manifest is set.
        AssetBundle bundle = LoadAssetBundle("CommonAssets", true);
        if (bundle != null)
        {
            assetBundleManifest = bundle.LoadAsset<AssetBundleManifest>("AssetBundleManifest");

            if(assetBundleManifest != null)
			{
                // Caches every bundle name from the manifest so IsValidAssetBundle can answer
                // without the manifest; it stays null if the manifest bundle or asset fails to
                // load.
                allAssetBundles = new List<string>();
                foreach (var item in assetBundleManifest.GetAllAssetBundles())
                {
                    allAssetBundles.Add(item);
                }
			}
        }

        // With this false, AddDependence and RemoveDependence return immediately, so the
        // per-holder tallies stay empty.
        debugDependence = false;
        GetResLoader().Init();
    }

    public string GetLoadingPath()
    {
        return loadingPath;
    }

    public void ResetCounters()
    {
        counterLoadBundle = 0;
        counterUnloadBundle = 0;
    }
    /// <summary>
    /// Only meaningful after Init; before then it compares against 0.
    /// </summary>
    public static bool IsMainThread { get { return System.Threading.Thread.CurrentThread.ManagedThreadId == mainThreadId; } }
    #region Load&Unloading
    // Load the bundle with dependences
    private bool debugDependence = false;
    /// <summary>
    /// An already-loaded bundle only gains a reference, which reloads its dependencies when the
    /// count rises from 0 to 1. Otherwise a full synchronous load runs. It returns true even when
    /// the load fails, and Update relies on that to drain its wait queue.
    /// </summary>
    public bool LoadAssetBundleWithDepby(string bundleName, string depby)
    {
        //load common asset bundle & dependences
        if (IsAssetBundleLoaded(bundleName))
        {
            AddAssetBundleRef(bundleName, depby);
            return true;
        }
        LoadAssetBundle(bundleName, false);
        AddDependence(bundleName, depby);
        return true;
    }
    /// <summary>
    /// Async counterpart without a callback. If the bundle is already in loadedBundles, only the
    /// reference is added and nothing is queued.
    /// </summary>
    public void LoadAssetBundleAsyncWithDepby(string bundleName, string depby)
    {
        //load common asset bundle & dependences
        if (IsAssetBundleLoaded(bundleName))
        {
            AddAssetBundleRef(bundleName, depby);
            return;
        }
        LoadAssetBundleAsync(bundleName, false, null);
        AddDependence(bundleName, depby);
        return;
    }
    /// <summary>
    /// When the bundle is already loaded, finishCallBack is not stored or invoked on this path; it
    /// is forwarded only when a new or pending async load is involved.
    /// </summary>
    internal void LoadAssetBundleAsyncWithDepby(string bundleName, string depby, DownloadingAsyncCallBack<AssetBundle> finishCallBack)
    {
        //load common asset bundle & dependences
        if (IsAssetBundleLoaded(bundleName))
        {
            AddAssetBundleRef(bundleName, depby);
            return;
        }
        LoadAssetBundleAsync(bundleName, false, finishCallBack);
        AddDependence(bundleName, depby);
        return;
    }
    /// <summary>
    /// Returns false only for an empty name or a bundle absent from loadedBundles. A bundle still
    /// downloading is therefore not released here. Exceptions from the unload are logged and still
    /// yield true.
    /// </summary>
    public bool UnloadAssetBundleWithDepby(string bundleName, string depby, bool Immediately)
    {
        if (String.IsNullOrEmpty(bundleName))
        {
            return false;
        }

        if (!IsAssetBundleLoaded(bundleName))
        {
            return false;
        }
 
        try
        {
            UnloadAssetBundle(bundleName, Immediately);
            RemoveDependence(bundleName, depby);
        }
        catch(Exception exc)
        {
            GSELog.LogImpt(exc.ToString());
        }
        return true;
    }

    /// <summary>
    /// Used when an async load completes. It adds the download's accumulated refCount to an
    /// existing entry, or creates the entry with that count.
    /// </summary>
    private void AddLoadedBundle(AssetBundle bundle, string bundleName, int refCount)
    {
        BGLoadedAssetBundle loadedAssetBundle = null;
        if (loadedBundles.TryGetValue(bundleName, out loadedAssetBundle))
        {
            loadedAssetBundle.refCount += refCount;
            GSELogBase.LogErr("BundleManager already loaded bundle " + bundleName + "," + refCount);
        }
        else
        {
            counterLoadBundle += 1;
            loadedAssetBundle = new BGLoadedAssetBundle(bundle, refCount);
            loadedBundles.Add(bundleName, loadedAssetBundle);
        }
    }
    /// <summary>
    /// Static lookup that is false when no manager has been constructed yet.
    /// </summary>
    public static bool IsAssetBundleLoaded(string bundleName)
    {
        if (Instance == null)
            return false;
        return Instance.loadedBundles.ContainsKey(bundleName);
    }

    /// <summary>
    /// Answers from the name list cached in Init; it is false before Init or when the manifest
    /// could not be read.
    /// </summary>
    public static bool IsValidAssetBundle(string bundleName)
    {
        if (Instance == null)
            return false;

        if (Instance.allAssetBundles == null)
		{
            return false;
		}

        return Instance.allAssetBundles.Contains(bundleName);
    }
    
    /// <summary>
    /// Plain lookup with no error or dependency checks; compare GetLoadedAssetBundle, which also
    /// validates dependencies.
    /// </summary>
    [NoToLua]
    public BGLoadedAssetBundle GetLoadedBundle(string bundleName)
	{
        BGLoadedAssetBundle bundle = null;
        if (loadedBundles.TryGetValue(bundleName, out bundle))
            return bundle;
        return null;
	}
    #endregion

    #region Debug
    /// <summary>
    /// Compares the full transitive dependency list from the CommonAssets manifest with
    /// loadedBundles and logs each dependency that is missing; nothing is loaded.
    /// </summary>
    [NoToLua]
    public static void CheckBundleDependenceMissing(string bundle)
	{
        BGLoadedAssetBundle loadedAssetBundle = Instance.GetLoadedBundle("CommonAssets");
        if (loadedAssetBundle == null || loadedAssetBundle.bundle == null)
        {
            GSELogBase.LogErr("CommonAssets manifest not loaded! CheckBundleDepdenceMissing at bundle " + bundle + " failed.");
            return;
        }
        // Reads the manifest asset again from the bundle instead of the cached field, so it works
        // whenever the CommonAssets entry is present.
        AssetBundleManifest manifest = loadedAssetBundle.bundle.LoadAsset("AssetBundleManifest") as AssetBundleManifest;
        string[] deps = manifest.GetAllDependencies(bundle);
        for(int i = 0; i < deps.Length; i ++)
		{
            if(!IsAssetBundleLoaded(deps[i]))
			{
                GSELogBase.LogErr("CheckBundleDepdenceMissing Fail bundle " + bundle + "'s deps " + deps[i] + " haven't  loaded.");
			}
		}
	}
#endregion

    #region query
    private static AssetBundleResourceLoader resLoader = null;
	[NoToLua]
	public static UnityEngine.Object SimLoadCommonAssetFromPath(string path)
	{
	    return SimLoadCommonAssetFromPath<UnityEngine.Object>(path);
	}
	
	[NoToLua]
	public static T SimLoadCommonAssetFromPath<T>(string path) where T : UnityEngine.Object
	{
	    return default(T);
	}
	/// <summary>
	/// Loads from a bundle already in loadedBundles without adding a reference. Returns null when
	/// the bundle is not loaded, and the path only serves as the record tag.
	/// </summary>
	[NoToLua]
	public static T GetAssetFromBundleByType<T>(string bundleName, string assetName, string path) where T : UnityEngine.Object
	{
	    BGLoadedAssetBundle loadedBundle = Instance.GetLoadedBundle(bundleName);
	    if (loadedBundle == null || loadedBundle.bundle == null)
	        return default(T);
	    return LoadAsset<T>(loadedBundle.bundle, assetName, bundleName, path);
	}
    /// <summary>
    /// Untyped variant of GetAssetFromBundleByType with the same no-reference, loaded-only
    /// behaviour.
    /// </summary>
    [NoToLua]
    public static UnityEngine.Object GetAssetFromBundle(string bundleName, string assetName, string path)
    {
        BGLoadedAssetBundle loadedBundle = Instance.GetLoadedBundle(bundleName);
        if (loadedBundle == null || loadedBundle.bundle == null)
            return null;
        return LoadAsset<UnityEngine.Object>(loadedBundle.bundle, assetName, bundleName, path);
    }

    /// <summary>
    /// Creates an operation and adds it to asyncLoadOperations, where Update ticks it each frame
    /// until its Update returns false. An empty bundle name is logged once per path and yields
    /// null.
    /// </summary>
    internal BaseABAsyncLoadAssetOperation GetAssetFromBundleByTypeAsync<T>(string bundleName, string assetName, string path) where T : UnityEngine.Object
    {
        if (string.IsNullOrEmpty(bundleName))
        {
            Instance.AssetNotExistInBundle(bundleName, path);
            return null;
        }
        ABAsyncAssetLoadOperation<T> op = new ABAsyncAssetLoadOperation<T>(Instance, bundleName, assetName, string.Empty);
        this.asyncLoadOperations.Add(op);
        return op;
    }
    #endregion

    #region Unloading
    /// <summary>
    /// Sweeps entries whose count has reached 0 (or gone negative, which is also logged) and
    /// unloads them together with their loaded objects.
    /// </summary>
    public void UnloadUnusedBundle()
    {
        U1Profile.BeginSample("AssetBundleManager.UnloadUnusedBundle");
        // Iterates over a copy of the keys because entries are removed inside the loop.
        List<string> unloadBundleNames = new List<string>(loadedBundles.Keys);
        for (int i = 0; i < unloadBundleNames.Count; i++)
        {
            BGLoadedAssetBundle bundle = loadedBundles[unloadBundleNames[i]];
            if (bundle.refCount == 0)
            {
                counterUnloadBundle += 1;
                bundle.bundle.Unload(true);
                loadedBundles.Remove(unloadBundleNames[i]);
            }
            else if (bundle.refCount < 0)
            {
                counterUnloadBundle += 1;
                GSELogBase.LogErr(string.Format("Bundle " + unloadBundleNames[i] + "refcount" + bundle.refCount + " small than 0!"));
                bundle.bundle.Unload(true);
                loadedBundles.Remove(unloadBundleNames[i]);
            }
        }
        U1Profile.EndSample();
    }

    /// <summary>
    /// Returns the name with a _pfb suffix, e.g. "hero" gives "hero_pfb" and "hero_pfb" stays
    /// unchanged. Because IsSimulateMode returns false, the suffix is always applied when it is
    /// missing.
    /// </summary>
    public static string GetStripedPrefabBundleName(string bundleName)
    {
        if (!BGAssetBundleManager.IsSimulateMode())
        {
            if (!bundleName.EndsWith("_pfb"))
            {
                bundleName += "_pfb";
            }
        }
        return bundleName;
    }
    #endregion


    #region Simulation

    /// <summary>
    /// Writes the flag to PlayerPrefs as 1 or 0 and sets the static field, which LoadAsset and
    /// LoadSpriteFromBundle read directly.
    /// </summary>
    [NoToLua]
    public static void SetSimulateMode(bool isSim)
    {
        
        simulateMode = isSim;
        PlayerPrefs.SetInt(simulateModePrefKey, isSim ? 1 : 0);
    }

    /// <summary>
    /// Overwrites the static simulateMode with false on every call and returns false, so callers of
    /// this method never see simulation mode.
    /// </summary>
    public static bool IsSimulateMode()
    {
        simulateMode = false;
        return simulateMode;
    }

	#region Asset bundle loader ISA logic
	/// <summary>
	/// Loads from an already-loaded bundle, using the file name of the path as the asset name.
	/// </summary>
	public UnityEngine.Object SimLoadAssetBundleAssetByPath(string bundleName, string path)
	{
	    return GetAssetFromBundleByType<UnityEngine.Object>(bundleName, GSEFileSystem.GetFileName(path), path);
	}
	
	public UnityEngine.Object SimLoadAssetBundleAsset(string bundleName, string assetName)
	{
	    UnityEngine.Object obj = null;
	    return obj;
	}
	
    #endregion
    #endregion


    /// <summary>
    /// Logs only the first error for a given path; later calls with the same path return after a
    /// linear scan of errEntry.
    /// </summary>
    private void AssetNotExistInBundle(string bundleName, string path)
    {
        for (int i = 0; i < errEntry.Count; i++)
        {
            if (errEntry[i].name == path)
            {
                return;
            }
        }

        BGErrEntry entry = new BGErrEntry();
        entry.name = path;
        entry.ErrLog = "[BGAssetBundleManager]Asset " + path + " not pack in bundle!" + bundleName;
        GSELogBase.LogErr(entry.ErrLog);
        errEntry.Add(entry);
    }

    /// <summary>
    /// Same once-only logging as AssetNotExistInBundle, keyed by asset name, and it shares the
    /// errEntry list with it.
    /// </summary>
    private void NoSuchAssetInBundle(string bundleName, string assetName)
    {
        for (int i = 0; i < errEntry.Count; i++)
        {
            if (errEntry[i].name == assetName)
            {
                return;
            }
        }
        BGErrEntry entry = new BGErrEntry();
        entry.name = assetName;
        entry.ErrLog = "[BGAssetBundleManager]There is no asset with name \"" + assetName + "\" in " + bundleName;
        GSELogBase.LogErr(entry.ErrLog);
        errEntry.Add(entry);
    }

    /// <summary>
    /// Unloads every loaded bundle and clears all queues, dependency caches and error records. It
    /// does not touch bundleDownloadings requests already in flight beyond dropping them from the
    /// table.
    /// </summary>
    [NoToLua]
    public static void Release()
    {
        // Keys are copied first because the loop removes entries from loadedBundles.
        List<string> bundleNames = new List<string>();
        foreach (var item in Instance.loadedBundles)
        {
            bundleNames.Add(item.Key);
        }
        for (int i = 0; i < bundleNames.Count; i++)
        {
            Instance.loadedBundles[bundleNames[i]].bundle.Unload(true);
            Instance.loadedBundles.Remove(bundleNames[i]);
        }

        Instance.errEntry.Clear();

        foreach(var item in Instance.bundleDependenceBy)
		{
            item.Value.Clear();
        }
        Instance.bundleDependenceBy.Clear();

        Instance.dependencies.Clear();
        Instance.bundleDownloadings.Clear();
        Instance.waitLoadBundles.Clear();
        Instance.waitLoadCallBacks.Clear();

        Instance.downloadErrs.Clear();
        Instance.errItem.Clear();
    }

    /// <summary>
    /// Clearing inited lets the next Init reload the manifest; the resource loader is released
    /// after the bundles.
    /// </summary>
    public static void OnGameRestart()
    {
        inited = false;
        Release();
        GetResLoader().Release();
    }

    #region core
    /// <summary>
    /// Absolute CommonAssets directory resolved in Init; each bundle path is built separately by
    /// GetAssetBundlePath.
    /// </summary>
    private string loadingPath = string.Empty;
    /// <summary>
    /// Null until Init loads it. While it is null, every non-manifest load request is parked in
    /// waitLoadBundles.
    /// </summary>
    private AssetBundleManifest assetBundleManifest = null;
    private string bundleLoadFolder = "CommonAssets";
    private List<string> allAssetBundles = null;
    [NoToLuaAttribute]
    private Dictionary<string, BGAssetBundleManager.DownloadingInfo<AssetBundle>> bundleDownloadings = new Dictionary<string, DownloadingInfo<AssetBundle>>();
    /// <summary>
    /// Direct dependency list cached per bundle when its dependencies are loaded.
    /// UnloadDependencies walks and removes it, and bundles without dependencies get no entry.
    /// </summary>
    private Dictionary<string, string[]> dependencies = new Dictionary<string, string[]>();

    private static bool inited = false;
    /// <summary>
    /// Carries one pending request and the reference count it accumulates before it is added to
    /// loadedBundles.
    /// </summary>
    [NoToLuaAttribute]
    internal class DownloadingInfo<T> where T : UnityEngine.Object
    {
        public string targetName;
        public int refCount;
        public AssetBundleCreateRequest bundleRequest;
        public AssetBundleRequest assetRequest;
        public string[] depandBundles;
        internal DownloadingAsyncCallBack<T> finishCallBack;

        /// <summary>
        /// Bundle-load form. The direct dependency names are captured so Update can hold completion
        /// until they finish.
        /// </summary>
        public DownloadingInfo(string _targetName, int _refCount, AssetBundleCreateRequest _bundleRequest, string[] depandances, DownloadingAsyncCallBack<T> finishCallBack)
        {
            this.targetName = _targetName;
            this.refCount = _refCount;
            this.bundleRequest = _bundleRequest;
            this.depandBundles = depandances;
            this.finishCallBack = finishCallBack;
        }

        /// <summary>
        /// Asset-request form. bundleRequest stays null, so the bundle completion loop in Update
        /// skips these entries.
        /// </summary>
        public DownloadingInfo(string _targetName, AssetBundleRequest _assetRequest, DownloadingAsyncCallBack<T> finishCallBack)
        {
            this.targetName = _targetName;
            this.assetRequest = _assetRequest;
            this.finishCallBack = finishCallBack;
        }
    }

    internal delegate void DownloadingAsyncCallBack<T>(T res);

    /// <summary>
    /// Ticked from the end of Update in reverse order, so removal during the loop does not skip
    /// entries.
    /// </summary>
    private List<BaseABAsyncLoadAssetOperation> asyncLoadOperations = new List<BaseABAsyncLoadAssetOperation>();
    /// <summary>
    /// Returns null without loading when the manifest is not ready (the name is queued), when a
    /// previous load of this bundle failed, or when the file cannot be loaded. Each successful call
    /// adds one reference to the bundle.
    /// </summary>
    public AssetBundle LoadAssetBundle(string bundleName, bool loadingManifest)
    {
        U1Profile.BeginSample("LoadAssetBundle:" + bundleName);
        if (!loadingManifest && assetBundleManifest == null)
        {
            GSELog.LogInfo("AssetBundleMgr need init load manifest first! Load " + bundleName);
            this.waitLoadBundles.Add(bundleName);
            U1Profile.EndSample();
            return null;
        }
        string err;
        // A failure recorded in downloadErrs blocks every later attempt until Release clears the
        // table.
        if (downloadErrs.TryGetValue(bundleName, out err))
        {
            GSELogBase.LogErr("AssetBundleMgr:LoadAssetBundle " + bundleName + " err:" + err);
            U1Profile.EndSample();
            return null;
        }

        AssetBundle bundle;
        // The result is true only when the bundle was already held with a positive count. In that
        // case its dependencies should already be in place, so they are only checked; otherwise
        // they are loaded.
        bool loaded = this.LoadAssetBundleInternal(bundleName, loadingManifest, out bundle);
        if (bundle != null && !loadingManifest)
        {
            if (loaded)
            {
                CheckDependence(bundleName);
            }
            else
            {
                LoadDependences(bundleName);
            }
        }
        U1Profile.EndSample();
        return bundle;
    }
    private string GetAssetBundlePath(string bundleName)
    {
        return GSEFileUtil.GetFileAbsPath("/CommonAssets/" +  bundleName);
    }

    private List<string> waitLoadBundles = new List<string>();
    // finish callbacks of the async loads in waitLoadBundles
    private Dictionary<string, DownloadingAsyncCallBack<AssetBundle>> waitLoadCallBacks = new Dictionary<string, DownloadingAsyncCallBack<AssetBundle>>();
    private Dictionary<string, string> downloadErrs = new Dictionary<string, string>();
    /// <summary>
    /// Adds one reference, loading the file if needed, and returns true only for a bundle already
    /// held with refCount above 0. A revived 0-count entry and a fresh load both return false so
    /// the caller loads dependencies.
    /// </summary>
    private bool LoadAssetBundleInternal(string bundleName, bool loadingManifest, out AssetBundle bundle)
    {
        U1Profile.BeginSample("LoadAssetBundleInternal:" + bundleName);
        BGLoadedAssetBundle assetBundle;
        // Load bundle already loaded
        if (loadedBundles.TryGetValue(bundleName, out assetBundle))
        {
            bundle = assetBundle.bundle;
            // A 0-count entry is waiting for UnloadUnusedBundle; reviving it to 1 is treated like
            // a first load.
            if (assetBundle.refCount == 0)
            {
                assetBundle.refCount = 1;
                DebugBundleLog(bundleName, assetBundle.refCount, "false ");
                U1Profile.EndSample();
                return false;
            }
            else
            {
                assetBundle.refCount ++;
                DebugBundleLog(bundleName, assetBundle.refCount, "true ");
                U1Profile.EndSample();
                return true;
            }
        }
        else
        {
            // -1 marks that no pending async request supplied a count.
            int newCount = -1;
            // Load bundle is downloading
            DownloadingInfo<AssetBundle> request;

            // A pending async load is forced to finish synchronously by reading its assetBundle.
            if (bundleDownloadings.TryGetValue(bundleName, out request))
            {
                // The bundle is already started download, but a synchronous load is requested
                request.refCount++;
                // The async references plus this one move to the new loadedBundles entry. Zeroing
                // the request means its later completion in Update adds nothing more through
                // AddLoadedBundle.
                newCount = request.refCount;
                DebugBundleLog(bundleName, request.refCount, "downloading");
                request.refCount = 0;
            }

            // Load bundle
            string url = GetAssetBundlePath(bundleName);
            bundle = request != null ? request.bundleRequest.assetBundle : LoadBundle(bundleName, url);

            if (bundle == null)
            {
                string str = bundleName + "is not existed or not a valid asset bundle";
                // Records the failure so later loads of this name return null straight away.
                downloadErrs[bundleName] = str;
                GSELogBase.LogErr(str);
            }
            else
            {
                if (newCount == -1)
                {
                    newCount = 1;
                }
                // Example: an async load that held 2 references gives newCount 3 here; a plain
                // first load stores 1.
                loadedBundles.Add(bundleName, new BGLoadedAssetBundle(bundle, newCount));
                DebugBundleLog(bundleName, newCount, "true ");
            } 
        }
        U1Profile.EndSample();
        return false;
    }

    // debug only
    private string debugBundle = "nodebug";
    /// <summary>
    /// Together with debugBundle, limits DebugBundleLog output to the single bundle set by
    /// EnableDebugBundleLog.
    /// </summary>
    private bool enableDebug = false;

#endregion

    #region WIP
    /// <summary>
    /// Drops one reference and, when that reaches zero, releases one reference on each cached
    /// dependency recursively.
    /// </summary>
    public void UnloadAssetBundle(string bundleName, bool immediately)
    {
        if (IsSimulateMode()) return;
        if (string.IsNullOrEmpty(bundleName))
        {
            GSELogBase.LogErr("UnloadAssetBundle bundle nil");
            return;
        }
        // Dependencies are released only when this bundle's own count reached zero or below.
        if (UnloadAssetBundleInternal(bundleName, immediately))
        {
            UnloadDependencies(bundleName, immediately);
        }
    }

    /// <summary>
    /// Returns the entry only when neither the bundle nor any cached dependency has a recorded
    /// error and all cached dependencies are loaded. err holds the message of the failing name, or
    /// null when no error was recorded.
    /// </summary>
    public BGLoadedAssetBundle GetLoadedAssetBundle(string bundleName, out string err)
    {
        if (downloadErrs.TryGetValue(bundleName, out err))
        {
            return null;
        }
        BGLoadedAssetBundle bundle;
        if (!loadedBundles.TryGetValue(bundleName, out bundle))
            return null;
        string[] dependencies;
        // A bundle with no cached dependency list is returned as soon as it is loaded.
        if (!this.dependencies.TryGetValue(bundleName, out dependencies))
            return bundle;
        foreach (var dependency in dependencies)
        {
            if (downloadErrs.TryGetValue(dependency, out err))
            {
                return null;
            }
            BGLoadedAssetBundle dependBundle;
            if (!loadedBundles.TryGetValue(dependency, out dependBundle))
                return null;
        }
        return bundle;
    }

    /// <summary>
    /// Returns true when the count drops to zero or below, for a loaded bundle or a pending
    /// download. The entry is unloaded and removed only when immediately is set; otherwise it stays
    /// at 0 for UnloadUnusedBundle or a later revival.
    /// </summary>
    private bool UnloadAssetBundleInternal(string bundleName, bool immediately = false)
    {
        string err;
        BGLoadedAssetBundle bundle = GetLoadedBundle(bundleName);
        if (bundle == null)
        {
            // downloading
            DownloadingInfo<AssetBundle> request;
            // A pending download only loses a count here; Update still finishes it and adds the
            // remaining count, which may be 0.
            if (bundleDownloadings.TryGetValue(bundleName, out request))
            {
                request.refCount --;
                DebugBundleLog(bundleName, request.refCount, "UnloadAssetBundleInternal:download");
                if (request.refCount <= 0)
                {
                    return true;
                }
            }
            return false;
        }

        // Example: refCount 2 becomes 1 and returns false; refCount 1 becomes 0 and returns true.
        bundle.refCount--;
        DebugBundleLog(bundleName, bundle.refCount, "UnloadAssetBundleInternal");
        if (bundle.refCount <= 0)
        {
            if (immediately)
            {
                try
                {
                    if(bundle.bundle != null)
                	{
                        bundle.bundle.Unload(true);
                	}  
                    loadedBundles.Remove(bundleName);
                } 
                catch(Exception exc)
                {
                    GSELog.LogImpt(exc.ToString());
                }            
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// Walks the cached direct dependencies, recursing into any that also reached zero, and then
    /// drops this bundle's cache entry so a later load reads the manifest again.
    /// </summary>
    private void UnloadDependencies(string bundleName, bool immediately = false)
    {
        string[] dependencies;
        if (!this.dependencies.TryGetValue(bundleName, out dependencies))
            return;
        if(dependencies.Length == 0)
		{
            return;
		}

        DebugBundleLog(bundleName, 0, "UnloadDepencedencies");
        // Loop dependencies.
        for (int i = 0; i < dependencies.Length; i++)
        {
            if (UnloadAssetBundleInternal(dependencies[i], immediately))
            {
                UnloadDependencies(dependencies[i], immediately);
            }
            // The holder tally is decremented even for dependencies whose count stays positive.
            RemoveDependence(dependencies[i], bundleName);
        }
        this.dependencies.Remove(bundleName);
    }

    /// <summary>
    /// Only logs; it reports manifest dependencies that were never cached for this bundle, meaning
    /// LoadDependences never ran for it.
    /// </summary>
    private void CheckDependence(string bundleName)
    {
        if (assetBundleManifest == null) return;
        string[] deps = assetBundleManifest.GetDirectDependencies(bundleName);

        // Bundles without manifest dependencies never get a cache entry, so they are excluded
        // here.
        if (deps.Length > 0 && !dependencies.ContainsKey(bundleName))
        {
            string err = "";
            for (int i = 0; i < deps.Length; i++)
            {
                err += deps[i] + ", ";
            }
            GSELogBase.LogErr("AssetBundle " + bundleName + " loaded but deps missing " + err);
        }
    }

    /// <summary>
    /// Each direct dependency gains one reference through a full synchronous LoadAssetBundle, which
    /// in turn loads its own dependencies on first use.
    /// </summary>
    private void LoadDependences(string bundleName)
    {
        if (assetBundleManifest == null) return;
        string[] deps;
        // A cached list from an earlier load is reused as is; the manifest is read only when none
        // is cached.
        if (!dependencies.TryGetValue(bundleName, out deps))
        {
            deps = assetBundleManifest.GetDirectDependencies(bundleName);
            if (deps.Length == 0)
            {
                return;
            }
            dependencies.Add(bundleName, deps);
        }
        for (int i = 0; i < deps.Length; ++i)
        {
            LoadAssetBundle(deps[i], false);
            AddDependence(deps[i], bundleName);
        }
    }

    /// <summary>
    /// Only one bundle can be traced at a time; a later call replaces the earlier name.
    /// </summary>
    public void EnableDebugBundleLog(string bundleName)
    {
        enableDebug = true;
        debugBundle = bundleName;
    }

    // A very durty debug func
    private void DebugBundleLog(string bundleName, int refCount, string log)
    {
        // When the ref count and the holder tallies disagree, the per-holder breakdown from
        // CheckBundleRefCountAndDependences is appended. The result is logged at error level so it
        // stands out.
        if (enableDebug && bundleName == debugBundle)
        {
            if (log == null)
            {
                log = string.Empty;
            }
            log += " bundle:" + bundleName + ":" + refCount;
            string str = string.Empty;
            if (!CheckBundleRefCountAndDependences(bundleName, out str))
            {
                log = log + ", refs: \n" + str;
            }
            GSELogBase.LogErr(log);
        }
    }

    /// <summary>
    /// No-op for an unknown bundle. A count going from 0 to 1 reloads its dependencies, a
    /// non-positive result is logged, and any higher count only checks the dependencies.
    /// </summary>
    private void AddAssetBundleRef(string bundleName, string depby)
    {
        if (string.IsNullOrEmpty(bundleName))
        {
            return;
        }
        BGLoadedAssetBundle bundle;
        if (loadedBundles.TryGetValue(bundleName, out bundle))
        {
            bundle.refCount += 1;
            AddDependence(bundleName, depby);
            if (bundle.refCount == 1)
            {
                LoadDependences(bundleName);
            } else if (bundle.refCount <= 0)
            {
                GSELogBase.LogErr("bundle ref err " + bundleName + ", " + bundle.refCount);
            }
            else
            {
                CheckDependence(bundleName);
            }
        }
    }

    /// <summary>
    /// Per bundle, counts of references by holder name, used only when debugDependence is on.
    /// </summary>
    private Dictionary<string, Dictionary<string, int>> bundleDependenceBy = new Dictionary<string, Dictionary<string, int>>();
    private string defaultDepBy = "Default";
    /// <summary>
    /// Example: two calls with depby "UI" and one with an empty depby leave {"UI": 2, "Default": 1}
    /// for the bundle.
    /// </summary>
    public void AddDependence(string bundleName, string depby)
    {
        if (!debugDependence) return;
        if (string.IsNullOrEmpty(bundleName))
        {
            GSELogBase.LogErr("AssetBundleMgr:AddDependence bundleName err: bundelName empty!!");
            return;
        }
        // An empty holder is logged and counted under defaultDepBy, so the totals still match the
        // bundle's refCount.
        if (string.IsNullOrEmpty(depby))
        {
            GSELogBase.LogErr("AssetBundleMgr:AddDependence param err: depby empty!!");
            depby = defaultDepBy;
        }
        
        Dictionary<string, int> dependence;
        if (!bundleDependenceBy.TryGetValue(bundleName, out dependence))
        {
            dependence = new Dictionary<string, int>();
            bundleDependenceBy.Add(bundleName, dependence);
        }

        if (dependence.ContainsKey(depby))
        {
            dependence[depby] = dependence[depby] + 1;
        }
        else
        {
            dependence.Add(depby, 1);
        }
        bundleDependenceBy[bundleName] = dependence;
    }

    /// <summary>
    /// Mirrors AddDependence: a holder at 1 or less is removed and higher counts are decremented.
    /// The bundle's dictionary is kept even when it becomes empty.
    /// </summary>
    private void RemoveDependence(string bundleName, string depby)
    {
        if (!debugDependence) return;
        if (string.IsNullOrEmpty(bundleName))
        {
            GSELogBase.LogErr("AssetBundleMgr:AddDependence bundleName err: bundelName empty!!");
            return;
        }
        if (string.IsNullOrEmpty(depby))
        {
            GSELogBase.LogErr("AssetBundleMgr:AddDependence param err: depby empty!!");
            depby = defaultDepBy;
        }
        
        Dictionary<string, int> dependence;
        if (!bundleDependenceBy.TryGetValue(bundleName, out dependence))
        {
            return;
        }

        if (dependence.ContainsKey(depby))
        {
            int preCount = dependence[depby];
            if (preCount <= 1)
            {
                dependence.Remove(depby);
            }
            else
            {
                dependence[depby] = preCount - 1;
            }
        }
        bundleDependenceBy[bundleName] = dependence;
    }

    /// <summary>
    /// True when the sum of holder tallies equals the loaded refCount. Example: refCount 3 with
    /// {"UI": 2, "Default": 1} gives 3 and returns true. The log receives the breakdown, or "Not
    /// loaded!" for an unknown bundle.
    /// </summary>
    public bool CheckBundleRefCountAndDependences(string bundleName, out string log)
    {
        log = string.Empty;
        var loaded = GetLoadedBundle(bundleName);
        if (loaded == null)
        {
            log = "Not loaded!";
            return false;
        }
        int totalRefCount = 0;
        Dictionary<string, int> dependence;
        if (bundleDependenceBy.TryGetValue(bundleName, out dependence))
        {
            List<string> tKeys = new List<string>(dependence.Keys);
            for (int i = 0; i < tKeys.Count; i ++)
            {
                log = log + "        " + tKeys[i] + " : " + dependence[tKeys[i]];
                totalRefCount += dependence[tKeys[i]];
            }
        }
        if (loaded.refCount != totalRefCount)
        {
            log = "Deps total count :" + totalRefCount + " \n" + log;
            return false;
        }
        return true;
    }

    /// <summary>
    /// Null for a bundle that is not loaded; otherwise the holder list with a header, or an empty
    /// string when nothing is tallied.
    /// </summary>
    public string GetAssetDependenceBy(string bundleName)
    {
        if (GetLoadedBundle(bundleName) == null)
        {
            return null;
        }
        string str = string.Empty;
        Dictionary<string, int> dependence;
        if (bundleDependenceBy.TryGetValue(bundleName, out dependence))
        {
            List<string> tKeys = new List<string>(dependence.Keys);
            for (int i = 0; i < tKeys.Count; i++)
            {
                str = str + "        " + tKeys[i] + " : " + dependence[tKeys[i]];
            }
        }
        if (!string.IsNullOrEmpty(str))
        {
            str = "Dependence by: \n" + str;
        }
        return str;
    }

    /// <summary>
    /// Builds, for each loaded bundle, its ref count, cached dependencies and holder tallies into
    /// one string.
    /// </summary>
    public void PrintAssetBundleStat()
    {
        string log = string.Empty;
        List<string> keys = new List<string>(loadedBundles.Keys);
        for (int i = 0; i < keys.Count; i++)
        {
            string bundle = keys[i];
            BGLoadedAssetBundle bundleInfo = loadedBundles[bundle];
            log = log + bundle + " ref : " + bundleInfo.refCount + " \n";
            string str = string.Empty;
            string[] deps;
            if(dependencies.TryGetValue(bundle, out deps))
			{
                for (int j = 0; j < deps.Length; j ++)
                {
                    str = str + "        " + deps[j] + " \n";
                }
            }
            if (!string.IsNullOrEmpty(str))
            {
                log = log + "deps:\n" + str;
            }
            str = string.Empty;
            Dictionary<string, int> dependence;
            if (bundleDependenceBy.TryGetValue(bundle, out dependence))
            {
                List<string> tKeys = new List<string>(dependence.Keys);
                for (int j = 0; j < tKeys.Count; j ++)
                {
                    str = str + "        " + tKeys[j] + " : " + dependence[tKeys[j]] + " \n";
                }
            }
            if (!string.IsNullOrEmpty(str))
            {
                log = log + "depsby: \n" + str;
            }
            log += "------------------------------------------\n";
        }
        log += "\n------------StatEnd----------------";
    }

    /// <summary>
    /// Unloads every entry regardless of count but leaves dependency caches, pending downloads and
    /// error tables untouched, unlike Release.
    /// </summary>
    public void ReleaseAllBundle()
    {
        List<string> tKeys = new List<string>(loadedBundles.Keys);
        for (int i = 0; i < tKeys.Count; i ++)
        {
            var key = tKeys[i];
            loadedBundles[key].bundle.Unload(true);
        }
        loadedBundles.Clear();
    }

    /// <summary>
    /// Without the manifest, the name is queued and its callbacks are combined as a multicast
    /// delegate; adding to a missing entry starts from null. Update later replays the queued name
    /// synchronously and passes the bundle to the callbacks.
    /// </summary>
    internal void LoadAssetBundleAsync(string bundleName, bool loadingManifest, DownloadingAsyncCallBack<AssetBundle> finishCallBack)
    {
        U1Profile.BeginSample("LoadAssetBundleAsync" + bundleName);

        if (!loadingManifest && assetBundleManifest == null)
        {
            GSELog.LogInfo("AssetBundle need init load manifest first! Load " + bundleName);
            this.waitLoadBundles.Add(bundleName);
            DownloadingAsyncCallBack<AssetBundle> waitCallBack;
            waitLoadCallBacks.TryGetValue(bundleName, out waitCallBack);
            waitLoadCallBacks[bundleName] = waitCallBack + finishCallBack;
            U1Profile.EndSample();
            return;
        }

        // False means a new or revived load, so dependencies are requested asynchronously as well.
        bool loaded = this.LoadAssetBundleInternalAsync(bundleName, loadingManifest, finishCallBack);
		if (!loaded && !loadingManifest)
		{
            LoadDependencesAsync(bundleName);
			
        }
        U1Profile.EndSample();
    }

    /// <summary>
    /// Adds one reference and returns true only when the bundle was already held with a positive
    /// count, either loaded or pending. The return value tells the caller whether dependencies
    /// still need requesting.
    /// </summary>
    private bool LoadAssetBundleInternalAsync(string bundleName, bool loadingManifest, DownloadingAsyncCallBack<AssetBundle> finishCallBack)
    {
        U1Profile.BeginSample("LoadAssetBundleInternalAsync" + bundleName);

        BGLoadedAssetBundle loadedAssetBundle = GetLoadedBundle(bundleName);

        // For a bundle that is already loaded the callback is not stored, so only a pending or new
        // load triggers it.
        if (loadedAssetBundle != null)
        {
            loadedAssetBundle.refCount++;
            DebugBundleLog(bundleName, loadedAssetBundle.refCount, "LoadAssetBundle Async");
            if (loadedAssetBundle.refCount == 1)
            {
                U1Profile.EndSample();
                return false;
            }
            U1Profile.EndSample();
            return true;
        }

        // 已经开始下载
        DownloadingInfo<AssetBundle> request;
        if (bundleDownloadings.TryGetValue(bundleName, out request))
        {
            // 有大于从上次卸载状态的引用计数
            if (request.refCount == 0)
            {
                // A pending load whose references were all released is revived at 1 and reported
                // as new so its dependencies are requested again.
                request.refCount = 1;
                DebugBundleLog(bundleName, request.refCount, "downloading false");
                request.finishCallBack += finishCallBack;
                U1Profile.EndSample();
                return false;
            }
            else
			{
                // Callbacks accumulate on the pending request, so each caller is notified when
                // Update completes it.
                request.refCount++;
                DebugBundleLog(bundleName, request.refCount, "downloading true");
                request.finishCallBack += finishCallBack;
                U1Profile.EndSample();
                return true;
            }
        }

        var path = GetAssetBundlePath(bundleName);
        GSELog.LogImpt("AssetBundleMgr:LoadAssetBundleInternalAsync bundle path:" + path);
        AssetBundleCreateRequest bundleRequest = AssetBundle.LoadFromFileAsync(path);
        // The request starts with one reference and records its direct dependencies from the
        // manifest, which must be loaded by now.
        request = new DownloadingInfo<AssetBundle>(bundleName, 1, bundleRequest, assetBundleManifest.GetDirectDependencies(bundleName), finishCallBack);
        bundleDownloadings.Add(bundleName, request);
        DebugBundleLog(bundleName, 1, "LoadAssetBundleAsync");
        U1Profile.EndSample();

        return false;
    }

    /// <summary>
    /// Requests each direct dependency asynchronously with one reference and no callback, reusing
    /// the cached list when present.
    /// </summary>
    private void LoadDependencesAsync(string bundleName)
    {
        if (this.assetBundleManifest == null)
            return;
        string[] deps;
        if (!dependencies.TryGetValue(bundleName, out deps))
        {
            deps = assetBundleManifest.GetDirectDependencies(bundleName);
            if (deps.Length == 0)
            {
                return;
            }
            dependencies.Add(bundleName, deps);
        }
        DebugBundleLog(bundleName, 0, "LoadDependencesAsync");
        for (int i = 0; i < deps.Length; ++i)
        {
            LoadAssetBundleAsync(deps[i], false, null);
            AddDependence(deps[i], bundleName);
        }
    }

    private IEnumerator DownloadAssetBundleAsync(AsyncOperation download)
    {
        bool isDone = false;
        while (!isDone)
        {
            if (download.isDone)
            {
                isDone = true;
                yield return null;
            }
            yield return new WaitForEndOfFrame();
        }
    }

    /// <summary>
    /// Reused buffer for names whose downloads finished this frame; they are removed after
    /// enumeration because the dictionary cannot change while it is being enumerated.
    /// </summary>
    private List<string> downloadFinishStrs = new List<string>();
    /// <summary>
    /// Must be called each frame. It replays loads queued before the manifest, completes pending
    /// bundle downloads in dependency order, and advances queued asset operations.
    /// </summary>
    [NoToLua]
    public void Update()
    {

        // handle asset bundle wait load
        for (int i = waitLoadBundles.Count - 1; i >= 0; i--)
        {
            // Iterates backwards so RemoveAt leaves earlier indices valid. Nothing is replayed
            // until the manifest is available.
            if (assetBundleManifest != null && this.LoadAssetBundleWithDepby(waitLoadBundles[i], null))
            {
                DownloadingAsyncCallBack<AssetBundle> waitCallBack;
                // The callback entry is removed before invoking it, and it receives null when the
                // synchronous load failed.
                if (waitLoadCallBacks.TryGetValue(waitLoadBundles[i], out waitCallBack) && waitLoadCallBacks.Remove(waitLoadBundles[i]) && waitCallBack != null)
                {
                    waitCallBack(loadedBundles.ContainsKey(waitLoadBundles[i]) ? loadedBundles[waitLoadBundles[i]].bundle : null);
                }
                waitLoadBundles.RemoveAt(i);
            }
        }

        if (bundleDownloadings.Count > 0)
        {
            foreach (var item in bundleDownloadings)
            {
                DownloadingInfo<AssetBundle> info = item.Value;
                // Asset-request entries have a null bundleRequest and are skipped by this bundle
                // completion pass.
                if (info.bundleRequest != null && info.bundleRequest.isDone)
                {
                    AssetBundle bundle = info.bundleRequest.assetBundle;
                    // A failed load is recorded in downloadErrs but still goes through the
                    // completion below, so its callbacks run with null.
                    if (bundle == null)
                    {
                        string str = info.targetName + " is not a valid asset bundle";
                        if (downloadErrs.ContainsKey(info.targetName))
                        {
                            downloadErrs[info.targetName] = str;
                        }
                        else
						{
                            downloadErrs.Add(info.targetName, str);
                        }
                        GSELogBase.LogErr(str);
                    }

                    // Completion waits while any direct dependency is still pending, so
                    // dependencies reach loadedBundles before the bundles that need them.
                    // Dependencies that are neither pending nor loaded are only logged.
                    bool depFull = true;
					for (int i = 0; i < info.depandBundles.Length; i ++)
					{
						if (bundleDownloadings.ContainsKey(info.depandBundles[i]))
						{
							depFull = false;
							break;
						}

                        if(!loadedBundles.ContainsKey(info.depandBundles[i]))
						{
                            Debug.LogError("缺失依赖的bundle:" + info.targetName + "-" + info.depandBundles[i]);
                        }
					}
					if (depFull)
					{
						if (bundle != null)
						{
							// The request's count, which may be 0 if every reference was released
							// while loading, becomes or adds to the loaded entry's count.
							AddLoadedBundle(bundle, info.targetName, info.refCount);
						}
						if (item.Value.finishCallBack != null)
						{
							item.Value.finishCallBack(loadedBundles.ContainsKey(item.Key) ? loadedBundles[item.Key].bundle : null);
						}
                        downloadFinishStrs.Add(item.Key);
					}
                }
            }
            // Deferred removal of finished downloads, after the enumeration is over.
            if (downloadFinishStrs.Count > 0)
            {
                for (int i = 0; i < downloadFinishStrs.Count; i++)
                {
                    bundleDownloadings.Remove(downloadFinishStrs[i]);
                }
                downloadFinishStrs.Clear();
            }
            
        }

        // Operations report false from Update once finished and are then dropped; reverse order
        // keeps the indices valid while removing.
        for (int i = asyncLoadOperations.Count - 1; i >= 0; i--)
        {
            BaseABAsyncLoadAssetOperation operation = asyncLoadOperations[i];
            if (!operation.Update())
            {
                asyncLoadOperations.Remove(operation);
            }
        }
    }

    private bool IsBundleNameEmpty(string bundleName)
    {
        if (string.IsNullOrEmpty(bundleName))
        {
            GSELog.LogWarn("AssetBundleMgr: BundleNameEmptyErr");
            return true;
        }
        return false;
    }
    /// <summary>
    /// Once-only warning messages keyed by bundle name (NoSuchBundleErr) or asset name
    /// (BundleHasNoAssetErr), sharing one dictionary.
    /// </summary>
    private Dictionary<string, string> errItem = new Dictionary<string, string>();
    private void NoSuchBundleErr(string bundleName)
    {
        if (string.IsNullOrEmpty(bundleName))
        {
            return;
        }
        if (errItem.ContainsKey(bundleName))
        {
            return;
        }
        string err = "No Such bundle loaded : " + bundleName;
        errItem.Add(bundleName, err);
        GSELog.LogWarn(err);
    }

    /// <summary>
    /// A null asset name is ignored and each asset name is warned about only once; LogErrEntry
    /// later prints all stored messages.
    /// </summary>
    private void BundleHasNoAssetErr(string bundleName, string assetName)
    {
        if (assetName == null)
        {
            return;
        }
        if (errItem.ContainsKey(assetName))
        {
            return;
        }
        string err = "AssetBundleMgr bundle " + bundleName + " has no asset " + assetName;
        errItem.Add(assetName, err);
        GSELog.LogWarn(err);
    }

    /// <summary>
    /// Prints the messages stored in errItem; the errEntry list is not included.
    /// </summary>
    public void LogErrEntry()
    {
        GSELog.LogWarn("================LogErrEntry================ ");
        List<string> tKeys = new List<string>(errItem.Keys);
        for (int i = 0; i < tKeys.Count; i ++)
        {
            GSELog.LogWarn(errItem[tKeys[i]]);
        }
        GSELog.LogWarn("================LogErrEntry End================ ");
    }

    /// <summary>
    /// Loads the bundle synchronously, which adds a reference, before checking the asset. The
    /// reference stays even when the asset is missing or the name is empty, so each call must be
    /// paired with an unload for this bundle.
    /// </summary>
    public Sprite LoadSpriteFromBundle(string assetName, string bundleName, string depby)
    {
        if (IsBundleNameEmpty(bundleName))
        {
            return null;
        }
        if (simulateMode)
        {
            return SimulateLoadAssetFromAssetBundle(bundleName, assetName) as Sprite;
        }
        // A null result covers a queued manifest-less request, a recorded earlier failure, or a
        // missing file, and all of these are warned once as no such bundle.
        AssetBundle bundle = LoadAssetBundle(bundleName, false);
        if (bundle != null)
        {
            AddDependence(bundleName, depby);
            if (!string.IsNullOrEmpty(assetName))
            {
                if (!bundle.Contains(assetName))
                {
                    BundleHasNoAssetErr(bundleName, assetName);
                    return null;
                }
                return LoadAsset<Sprite>(bundle, assetName, bundleName, depby);
            }
        }
        else
        {
            NoSuchBundleErr(bundleName);
        }
 
        return null;
    }

    /// <summary>
    /// Same flow as LoadSpriteFromBundle without the Sprite cast; depby serves as both the holder
    /// name and the load record tag.
    /// </summary>
    public UnityEngine.Object LoadAsset(string assetName, string bundleName, string depby)
    {
        if (IsBundleNameEmpty(bundleName))
        {
            return null;
        }
        if (simulateMode)
        {
            return SimulateLoadAssetFromAssetBundle(bundleName, assetName);
        }
        AssetBundle bundle = LoadAssetBundle(bundleName, false);
        if (bundle != null)
        {
            AddDependence(bundleName, depby);
            if (!string.IsNullOrEmpty(assetName))
            {
                if (!bundle.Contains(assetName))
                {
                    BundleHasNoAssetErr(bundleName, assetName);
                    return null;
                }
                return LoadAsset<UnityEngine.Object>(bundle, assetName, bundleName, depby);
            }
        }
        else
        {
            NoSuchBundleErr(bundleName);
        }
        return null;
    }

    /// <summary>
    /// Rejects empty bundle or asset names before delegating to SimLoadAssetBundleAsset.
    /// </summary>
    private UnityEngine.Object SimulateLoadAssetFromAssetBundle(string bundleName, string assetName)
    {
        if (!CheckAssetBundleValidate(bundleName, assetName))
        {
            return null;
        }
        return SimLoadAssetBundleAsset(bundleName, assetName);
    }

    private bool CheckAssetBundleValidate(string bundleName, string assetName)
    {
        if (string.IsNullOrEmpty(bundleName) || string.IsNullOrEmpty(assetName))
        {
            return false;
        }
        return true;
    }
    #endregion

    #region 慢加载资源记录
    /// <summary>
    /// When set, LoadAsset and LoadBundle in debug builds record each load through RefreshRecord.
    /// </summary>
    public static bool Debug_RecordLoading = false;
    /// <summary>
    /// Clears earlier records and sets the time origin that firstTime and lastTime are measured
    /// from.
    /// </summary>
    public static void StartRecordLoad()
    {
        loadRecords.Clear();
        Debug_RecordLoading = true;

        startRecordTime = DateTime.Now;
    }

    /// <summary>
    /// JsonUtility needs a wrapper object with a list field, since it cannot serialize a bare list.
    /// </summary>
    [Serializable]
    public class DebugRecordOuput
    {
        public List<DebugLoadAssetStr> loadAssets;
    }
    /// <summary>
    /// One record per asset or bundle name: its first stack trace, the longest load in
    /// milliseconds, a call count, and the first and last minutes since recording began.
    /// </summary>
    [Serializable]
    public class DebugLoadAssetStr
    {
        public string assetName;
        public string bundleName;
        public string tag;
        public string stackInfo;
        public string type;
        public long costTime = 0;
        public int count = 0;

        public string firstTime;
        public string lastTime;
        public DebugLoadAssetStr(string assetname, string bundlename, string tag, string stackinfo, string type)
        {
            this.assetName = assetname;
            this.bundleName = bundlename;
            this.stackInfo = stackinfo;
            this.tag = tag;
            this.type = type;
        }
    }

    /// <summary>
    /// Keyed by asset name only, so identical names from different bundles share one record.
    /// </summary>
    static Dictionary<string, DebugLoadAssetStr> loadRecords = new Dictionary<string, DebugLoadAssetStr>();
    /// <summary>
    /// Shared static timer. RefreshRecord reads its elapsed time right after LoadAsset or
    /// LoadBundle stops it, so the two must stay back to back on one thread.
    /// </summary>
    private static System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();
    /// <summary>
    /// Debug builds time the load and record it; other builds call AssetBundle.LoadAsset directly.
    /// Neither changes any reference count.
    /// </summary>
    private static T LoadAsset<T>(AssetBundle assetbundle, string assetName, string bundleName, string tag) where T : UnityEngine.Object
    {
        if (Debug.isDebugBuild)
        {

            U1Profile.BeginSample("LoadAsset-Loading");
            U1Profile.BeginSample("Assetbundle.LoadAsset:" + assetName);
            watch.Reset();
            watch.Start();

            T asset = assetbundle.LoadAsset<T>(assetName);
            watch.Stop();
            U1Profile.EndSample();
            U1Profile.EndSample();

            RefreshRecord("asset", assetName, bundleName, tag);

            return asset;
        }
        else
        {
            return assetbundle.LoadAsset<T>(assetName);
        }
    }

    /// <summary>
    /// Synchronous load from file, timed and recorded in debug builds with the file path as the
    /// record tag.
    /// </summary>
    private static AssetBundle LoadBundle(string bundleName, string url)
    {
        if (Debug.isDebugBuild)
        {
            U1Profile.BeginSample("LoadAsset-Loading");
            U1Profile.BeginSample("Assetbundle.LoadBundle:" + bundleName);
            watch.Reset();
            watch.Start();

            AssetBundle assetBundle = AssetBundle.LoadFromFile(url);
            watch.Stop();
            U1Profile.EndSample();
            U1Profile.EndSample();

            RefreshRecord("bundle", bundleName, bundleName, url);

            return assetBundle;

        }
        else
        {
            return AssetBundle.LoadFromFile(url);
        }
    }

    /// <summary>
    /// Does nothing unless recording is on. The first sighting of a name logs and stores a full
    /// stack trace; every sighting raises count and lastTime and keeps the highest elapsed time.
    /// </summary>
    private static void RefreshRecord(string type, string assetName, string bundleName, string tag)
    {
        if (Debug_RecordLoading)
        {
            if (!loadRecords.ContainsKey(assetName))
            {
                System.Diagnostics.StackFrame[] frames = (new System.Diagnostics.StackTrace()).GetFrames();
                var str = new System.Text.StringBuilder();

                foreach (var item in frames)
                {
                    str.Append(item.ToString() + "\n");
                }

                Debug.LogError("正在加载" + type + "：【" + watch.ElapsedMilliseconds + "ms】" + assetName + "【" + bundleName + "】-" + tag + "\n" + str.ToString());

                loadRecords[assetName] = new DebugLoadAssetStr(assetName, bundleName, tag, str.ToString(), type);
                // Whole minutes since StartRecordLoad; for example, a load 150 seconds in stores
                // "2".
                loadRecords[assetName].firstTime = ((int)(System.DateTime.Now - startRecordTime).TotalMinutes).ToString();
            }

            loadRecords[assetName].count++;
            loadRecords[assetName].lastTime = ((int)(System.DateTime.Now - startRecordTime).TotalMinutes).ToString();
            if (watch.ElapsedMilliseconds > loadRecords[assetName].costTime)
            {
                loadRecords[assetName].costTime = watch.ElapsedMilliseconds;
            }
        }
    }
    static DateTime startRecordTime;
    /// <summary>
    /// Turns recording off and writes all records as UTF-8 JSON under persistentDataPath in
    /// Debug/UnknowLoadAssets, in a file named by the current month, day and time, creating the
    /// directory when needed.
    /// </summary>
    public static void StopRecordLoad()
    {
        Debug.LogError("结束记录，共：" + loadRecords.Count);
        Debug_RecordLoading = false;


        var savePath = GSEFileUtil.CombinePath(Application.persistentDataPath, "Debug/UnknowLoadAssets", DateTime.Now.ToString("MMdd-HHmmss") + ".json");
        Debug.LogError("writeFile：" + savePath);

        if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(savePath)))
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(savePath));
        var ouput = new DebugRecordOuput();
        ouput.loadAssets = new List<DebugLoadAssetStr>(loadRecords.Values);

        byte[] datas = System.Text.Encoding.UTF8.GetBytes(UnityEngine.JsonUtility.ToJson(ouput));
        using (var fs = System.IO.File.Open(savePath, System.IO.FileMode.OpenOrCreate))
        {
            fs.Write(datas, 0, datas.Length);
        }
    }
    #endregion

}
