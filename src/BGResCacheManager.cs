/*
 * Resolves logical unit and effect prefab paths to the best quality variant that exists, then
 * creates, preloads or pre-orders instances through BGObjectPoolManager. Resolution tries suffixes
 * from the current quality level down toward the base asset, and caches each result per logical
 * path, misses included, until Release clears the caches and the low-memory flags. The level used
 * is a GM override when one is set, otherwise the level set through SetUnitResQualityLevel or
 * SetEfxResQualityLevel. Low-memory flags swap units or effects for fixed prefabs and can turn
 * preloading off. Pre-ordered units are matched back to a resource ID by instance name when the
 * pool reports them done.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class BGResCacheManager
{

    /// <summary>
    /// Each value is also an index into unitResSuffix and a bit position in unitResSuffixMask;
    /// resolution starts at the chosen value and counts down to O.
    /// </summary>
    public enum UnitResLevel
    {
        O = 0, //高档
        L = 1, //低档
        S = 2, //超低档        
        L_Baked = 3, //低档烘焙
        S_Baked = 4, //超低档烘焙
        Reserved = 5
    }

    /// <summary>
    /// Each value indexes efxResSuffix; O and M share the empty suffix, so both probe the base
    /// asset first.
    /// </summary>
    public enum EfxResLevel
    {
        O = 0, //高档
        M = 1, //中档
        L = 2, //低挡
        S = 3,  //超低档
        Reserved = 4
    }

    /// <summary>
    /// Bit flags combined by LowMemoryMode; Normal (0) clears all three.
    /// </summary>
    public enum LowMemMode
    {
        Normal = 0,
        DisablePreload = 1,
        EmptyEfx = 2,
        EmptyUnit = 4,
    }
    public delegate void AsyncLoadResCallBack(string path, UnityEngine.Object asset);

    public static BGResCacheManager Instance;
    const string emptyPrefab = "Prefab/FX/empty";
    const string lowMemUnitPrefab = "Prefab/FX/low_fx/s_fx_tongyong_quan_s";

    private Dictionary<string, string> unitPrefabInfos = new Dictionary<string, string>();
    private Dictionary<string, string> efxPrefabInfos = new Dictionary<string, string>();
    private List<BGErrEntry> errEntry = new List<BGErrEntry>();
    /// <summary>
    /// Indexed by UnitResLevel; Reserved has no entry, and SetUnitResQualityLevel rejects it so it
    /// is never used as an index.
    /// </summary>
    string[] unitResSuffix = { "", "_l", "_s", "_l_baked", "_s_baked" };
    /// <summary>
    /// Bit i allows unitResSuffix[i] to be probed; the default 0xffff allows all five, while a mask
    /// of 3 limits probing to the _l and base variants.
    /// </summary>
    int unitResSuffixMask = 0xffff;
    string[] efxResSuffix = { "", "", "_l", "_s" };
    [NoToLuaAttribute]
    public bool gmUnitQuality = false;
    [NoToLuaAttribute]
    public bool gmEfxQuality = false;
    UnitResLevel gmUnitLevel = UnitResLevel.S;
    EfxResLevel gmEfxLevel = EfxResLevel.S;
    /// <summary>
    /// Maps a pre-ordered instance's file name to its unit resource ID; filled before the pre-order
    /// starts and read back in OnPreOrderUnitDone.
    /// </summary>
    private Dictionary<string, int> nameToResID = new Dictionary<string, int>();

    const string SYSTEM_SETTING_DISPLAY = "SYSTEM_SETTING_DISPLAY_5L";
    /// <summary>
    /// Starts at 0, so the first UpdateQuality call sees a change and runs Release whenever the
    /// stored setting is not 0, including when nothing is stored and the default 1 is read.
    /// </summary>
    public int globalResQualityLevel = 0;
    UnitResLevel unitResQualityLevel;
    EfxResLevel efxResQualityLevel;

    /// <summary>
    /// Shared scratch buffer for candidate paths; each use resets Length to 0 before appending.
    /// </summary>
    private StringBuilder mStringBuilder = new StringBuilder();

    public bool createEmptyEfx = false;
    public bool multiSameBuff = true;
    /// <summary>
    /// Passed to the pool's same-instance limit check before an effect is created; the default is
    /// int.MaxValue.
    /// </summary>
    public int maxSameEfxLimit = int.MaxValue;
    public int limitedBuffSameTime = int.MaxValue;

    bool lowmemUnit = false;
    bool lowmemEfx = false;
    bool disablePreload = false;

    /// <summary>
    /// Init may call Release, which reaches BGObjectPoolManager.Instance, so the pool manager must
    /// already exist when this is constructed and the stored setting differs from 0.
    /// </summary>
    public BGResCacheManager()
    {
        Instance = this;
        Init();
    }

    public void SetUnitResMask(int mask)
    {
        unitResSuffixMask = mask;
    }

    public void LowMemoryMode(int createResMode)
    {
        // Each flag is tested on its own; for example mode 6 sets EmptyEfx and EmptyUnit but
        // leaves preloading enabled. The preload flag is also pushed to the pool manager.
        lowmemUnit = (createResMode & (int)LowMemMode.EmptyUnit) > 0;
        lowmemEfx = (createResMode & (int)LowMemMode.EmptyEfx) > 0;
        disablePreload = (createResMode & (int)LowMemMode.DisablePreload) > 0;
        BGObjectPoolManager.Instance.DisablePreload(disablePreload);
    }

    public void SetUnitResQualityLevel(int level)
    {
        UnitResLevel levelType = (UnitResLevel)level;
        // Values outside O..S_Baked leave the current level unchanged.
        if (levelType < UnitResLevel.O || levelType >= UnitResLevel.Reserved) { return; }
        // Baked levels need the texture format GPUSkinning_GlobalMgr tests for; without it L_Baked
        // falls back to L and S_Baked to S.
        bool isTextureFormatOK = GPUSkinning_GlobalMgr.TestTextureFormat();
        if (levelType == UnitResLevel.S_Baked && !isTextureFormatOK)
            levelType = UnitResLevel.S;
        else if (levelType == UnitResLevel.L_Baked && !isTextureFormatOK)
            levelType = UnitResLevel.L;
        unitResQualityLevel = levelType;
    }

    public UnitResLevel GetUnitResQualityLevel()
    {
        return unitResQualityLevel;
    }

    public void SetEfxResQualityLevel(int level)
    {
        EfxResLevel levelType = (EfxResLevel)level;
        // Values outside O..S leave the current effect level unchanged; no hardware check applies
        // here.
        if (levelType < EfxResLevel.O || levelType >= EfxResLevel.Reserved) { return; }
        efxResQualityLevel = levelType;
    }

    /// <summary>
    /// Returns the GM override when gmUnitQuality is set, else the level last accepted by
    /// SetUnitResQualityLevel; the argument does not affect the result.
    /// </summary>
    private UnitResLevel GetPlatformUnitResLevel(int qualityLevel)
    {
        if (gmUnitQuality)
            return (gmUnitLevel);
        else
            return unitResQualityLevel;
    }

    /// <summary>
    /// Effect counterpart, using gmEfxQuality and the level from SetEfxResQualityLevel.
    /// </summary>
    private EfxResLevel GetPlatformEfxResLevel(int qualityLevel)
    {
        if (gmEfxQuality)
            return (gmEfxLevel);
        else
            return efxResQualityLevel;
    }

    private void Init()
    {
        UpdateQuality();
    }

    public void UpdateQuality()
    {
        // The stored display setting defaults to 1; a change empties all resolved paths so the
        // next lookups probe the pool again.
        int resQualityLevel = PlayerPrefs.GetInt(SYSTEM_SETTING_DISPLAY, 1);
        if (globalResQualityLevel != resQualityLevel)
        {
            globalResQualityLevel = resQualityLevel;
            this.Release();
        }
    }

    /// <summary>
    /// Empties both path caches and the resource-ID map, clears the GPU skinning cache and resets
    /// every low-memory flag, which also re-enables pool preloading.
    /// </summary>
    public void Release()
    {
        unitPrefabInfos.Clear();
        efxPrefabInfos.Clear();
        nameToResID.Clear();
        GPUSkinning_GlobalMgr.ClearCache();
        LowMemoryMode(0);
    }

    public void OnGameRestart()
    {
        Release();
    }

    /// <summary>
    /// Example at level L_Baked with the default mask: tries path_l_baked, then path_s, then
    /// path_l, then path, stopping at the first the pool reports as existing. The result, or null
    /// when none exists, is cached under path, so a miss is not probed again until Release.
    /// </summary>
    string GetUnitResPath(string path)
    {
        // Checked before the cache, so the low-memory prefab is never cached and normal lookups
        // resume once the flag clears.
        if (lowmemUnit)
            return lowMemUnitPrefab;

        string u;

        if (!unitPrefabInfos.TryGetValue(path, out u))
        {
            UnitResLevel ret = GetPlatformUnitResLevel(globalResQualityLevel);
            bool found = false;
            for (int i = (int)ret; i >= 0 && !found; --i)//降级尝试
            {
                if ((unitResSuffixMask & (1<<i)) == 0) continue;
                mStringBuilder.Length = 0;
                var candidatePath = mStringBuilder.Append(path).Append(unitResSuffix[i]).ToString();
                found = BGObjectPoolManager.Instance.IsPrefabAssetExist(candidatePath);
                if (found)
                {
                    u = candidatePath;
                }
            }
            if (found)
            {
                // Interning makes repeated resolutions of equal paths share one string instance.
                u = string.Intern(u); // intern it
            }
            else
            {
                u = null;
            }
            unitPrefabInfos[path] = u;
        }
        return u;
    }

    /// <summary>
    /// Returns the resolved path after queueing a preload, null when no variant exists, or the
    /// low-memory unit prefab when preloading is disabled, in which case nothing is loaded.
    /// </summary>
    public string PreloadUnit(string path, BGPoolEntry.KeepType keepType)
    {
        if (disablePreload)
            return lowMemUnitPrefab;

        string u = GetUnitResPath(path);

        if(!string.IsNullOrEmpty(u))
            BGObjectPoolManager.Instance.PreloadResources(u, keepType, BGPoolEntry.ResType.RT_Unit);

        return u;
    }

    public void AsyncPreloadRes(string path, BGPoolEntry.KeepType keepType, BGPoolEntry.ResType resType)
    {
        if (disablePreload)
            return;
        if (string.IsNullOrEmpty(path))
            return;
        // GetResPath falls back to the raw path, so the existence check below decides whether
        // anything is loaded.
        string sp = GetResPath(path, resType);
        if (BGObjectPoolManager.Instance.IsPrefabAssetExist(sp) || BGObjectPoolManager.Instance.IsPooledObject(sp))
            BGObjectPoolManager.Instance.AsyncLoadAsset<GameObject>(sp, keepType);
    }

    //async load
    internal void AsyncLoadRes(string path, BGPoolEntry.KeepType keepType, BGPoolEntry.ResType resType)
    {
        if (disablePreload)
            return;
        if (string.IsNullOrEmpty(path))
            return;
        // Unlike AsyncPreloadRes there is no existence check, and the load always uses KT_None
        // whatever keepType is passed.
        string sp = GetResPath(path, resType);
        mStringBuilder.Length = 0;
        if (!string.IsNullOrEmpty(sp))
            BGObjectPoolManager.Instance.AsyncLoadAsset<GameObject>(sp, BGPoolEntry.KeepType.KT_None);
    }

    /// <summary>
    /// Unit and effect types are resolved; other types, and resolutions that find nothing, return
    /// the input path unchanged.
    /// </summary>
    public string GetResPath(string path, BGPoolEntry.ResType resType)
    {
        string resPath = string.Empty;
        mStringBuilder.Length = 0;
        switch (resType)
        {
            case BGPoolEntry.ResType.RT_Unit:
                resPath = GetUnitResPath(path);
                break;
            case BGPoolEntry.ResType.RT_Effect:
                resPath = GetEffectPath(path);
                break;
            default:
                break;
        }
        if(string.IsNullOrEmpty(resPath))
            resPath = path;
        return resPath;
    }

    public void AsyncPreOrderObject(string path, int num, BGPoolEntry.ResType resType)
    {
        // No resource ID is recorded here, so OnPreOrderUnitDone only initializes these instances
        // when their name was mapped by another call.
        if (GSEG.LowMemChecker.IsLowMemoryDanger())
            return;
        if (disablePreload)
            return;
        if (string.IsNullOrEmpty(path))
            return;
        string oldPath = GetResPath(path, resType);
        var fileName = GSEFileSystem.GetFileName(oldPath);
        if (BGObjectPoolManager.Instance.IsPrefabAssetExist(oldPath) || BGObjectPoolManager.Instance.IsPooledObject(fileName))
            BGObjectPoolManager.Instance.PreOrderGameObject(oldPath, num, new PreOrderDel(OnPreOrderUnitDone), true);
    }

    public void AsyncPreOrderUnit(int resID, string path, int num)
    {
        if (GSEG.LowMemChecker.IsLowMemoryDanger())
            return;
        if (disablePreload)
            return;
        if (string.IsNullOrEmpty(path))
            return;
        string oldPath = GetResPath(path, BGPoolEntry.ResType.RT_Unit);
        var fileName = GSEFileSystem.GetFileName(oldPath);
        if (BGObjectPoolManager.Instance.IsPrefabAssetExist(oldPath) || BGObjectPoolManager.Instance.IsPooledObject(fileName))
        {
            // Recorded before the pre-order so the completion callback can find the ID by instance
            // name.
            nameToResID[fileName] = resID;
            BGObjectPoolManager.Instance.PreOrderGameObject(oldPath, num, new PreOrderDel(OnPreOrderUnitDone), true);
        }
    }

    public void PreOrderUnit(int resID, string path, int num)
    {
        if (GSEG.LowMemChecker.IsLowMemoryDanger())
            return;
        if (disablePreload)
            return;

        // The disabled-preload case has already returned above, so u is the resolved path, the
        // low-memory prefab when lowmemUnit is set, or null; the pre-order below passes false
        // where the async variants pass true.
        string u = PreloadUnit(path, BGPoolEntry.KeepType.KT_None);
        if (u != null)
        {
            var tmpName = GSEFileSystem.GetFileName(u);
            nameToResID[tmpName] = resID;
            BGObjectPoolManager.Instance.PreOrderGameObject(u, num, new PreOrderDel(OnPreOrderUnitDone), false);
        }
    }
    /// <summary>
    /// Initializes the instance as a unit only when its name matches a file name in nameToResID and
    /// the game database has a description for that ID; any other object is left untouched.
    /// </summary>
    public void OnPreOrderUnitDone(UnityEngine.Object inst)
    {
        GameObject go = inst as GameObject;
        if (go == null)
            return;
        int resId = 0;

        if (nameToResID.TryGetValue(go.name, out resId))
        {
            var unitCDesc = CSCGameDB.GetInstance().GetUnitCDesc(resId);
            if (unitCDesc == null)
                return; // 可能下载没打全，被强制删了

            LuaObjectUtil.GObjInitAsUnit(go.GetInstanceID(), resId, 0, 0);
        }
    }

    /* 创建单位，path是资源性质加模型编号的字符串 */
    public GameObject CreateUnit(string path, out int instanceID)
    {
        GameObject go = null;
        instanceID = -1;
        // Null means no quality variant exists; instanceID stays -1 then, and also when the pool
        // returns nothing.
        string ret = GetUnitResPath(path);
        if (ret == null)
            return null;

        go = BGObjectPoolManager.Instance.Instantiate(ret, BGPoolEntry.ResType.RT_Unit); //需要编号的应该是池管理器
        if (go != null)
            instanceID = go.GetInstanceID();
        return go;
    }

    /// <summary>
    /// Same downward search as GetUnitResPath but without the cache: every call probes the pool
    /// again and instantiates the first variant found, or returns null.
    /// </summary>
    public GameObject CreateUnitWithLevel(string path)
    {
        if (lowmemUnit)
            return BGObjectPoolManager.Instance.Instantiate(lowMemUnitPrefab, BGPoolEntry.ResType.RT_Unit);

        UnitResLevel ret = GetPlatformUnitResLevel(globalResQualityLevel);
        string prefabPath = null;
        bool found = false;
        for (int i = (int)ret; i >= 0 && !found; --i)//降级尝试
        {
            if ((unitResSuffixMask & (1 << i)) == 0) continue;
            mStringBuilder.Length = 0;
            prefabPath = mStringBuilder.Append(path).Append(unitResSuffix[i]).ToString();
            found = BGObjectPoolManager.Instance.IsPrefabAssetExist(prefabPath);
            if (found)
                return BGObjectPoolManager.Instance.Instantiate(prefabPath, BGPoolEntry.ResType.RT_Unit);
        }
        return null;
    }

    public GameObject CreateUIEffect(string path, bool pooled)
    {
        if (string.IsNullOrEmpty(path))
            return null;

        // Either flag yields the empty prefab even for a valid path; otherwise a path with no
        // existing variant returns null.
        if (createEmptyEfx || lowmemEfx)
            return BGObjectPoolManager.Instance.Instantiate(emptyPrefab, BGPoolEntry.ResType.RT_Unknown);

        var p = GetEffectPath(path);
        if (string.IsNullOrEmpty(p))
            return null;

        return BGObjectPoolManager.Instance.CreateUIObject(p, pooled);
    }
    /*
     * 创建特效，path是资源性质加模型编号的字符串
     * float lifetime  fx生命期，负值表示使用prefab中配置,0表示立即回收，其他表示秒数
     *int quality      参见对应Manager的定义
     */
    public GameObject AsyncLoaderCreateEffectByQuality(string path, float lifetime ,int quality, out int instanceID)
    {
        instanceID = -1;
        // Accepted quality values are 1 through 4; 4 gives the empty object.
        if (path == null || quality < 1 || quality >= 5)//None Hight Medium Low CloseClose
            return null;
        GameObject go = null;
        // A non-null result here is the empty prefab, used in place of the effect.
        go = CreateEmptyObjectIsNeed(quality);
        if (go == null)
        {
            string p = GetEffectPath(path);
            if (string.IsNullOrEmpty(p))
                return null;

            string prefabName = GSEFileSystem.GetFileName(p);
            // The pool's async request is wrapped in a loader object named after the prefab file,
            // so the caller gets a GameObject at once.
            var eft = BGObjectPoolManager.Instance.AsyncCreateObject(p, BGPoolEntry.KeepType.KT_None, BGPoolEntry.ResType.RT_Effect);
            if (eft == null)
                return null;
            go = BGObjectPoolManager.Instance.CreateLoader(prefabName, eft, lifetime);
        }

        if (go != null)
        {
            // Scheduling applies to loader and empty objects alike.
            if (lifetime >= 0.0f)
                BGObjectPoolManager.Instance.Destroy(go, lifetime);
            instanceID = go.GetInstanceID();
        }

        return go;
    }

    /// <summary>
    /// The same-instance limit is checked against the logical path before quality resolution;
    /// hitting it returns null.
    /// </summary>
    public AsyncPoolCreateObjectRequest AsyncCreateEffectByQuality(string path, float lifetime, int quality)
    {
        if (path == null || quality < 1 || quality >= 5)//Hight Medium Low CloseClose
            return null;
        //10-22应策划的需求，同屏幕相同Buff的特效只显示一次(如:嘲讽,荆棘，防御光环……)
        if (BGObjectPoolManager.Instance.IsPooledInstReachLimit(path, maxSameEfxLimit))
            return null;
        AsyncPoolCreateObjectRequest poolRequest = null;
        GameObject go = null;
        go = CreateEmptyObjectIsNeed(quality);
        if (go == null)
        {
            string p = GetEffectPath(path);
            if (string.IsNullOrEmpty(p))
                return null;

            poolRequest = BGObjectPoolManager.Instance.AsyncCreateObject(p, BGPoolEntry.KeepType.KT_None, BGPoolEntry.ResType.RT_Effect);
            if (poolRequest != null)
                poolRequest.DelayDestroy( lifetime );
        }
        else
        {
            // The empty object is wrapped in a request so callers handle both cases through one
            // type, with the same delayed destroy.
            poolRequest = new AsyncPoolCreateObjectRequest(go, emptyPrefab, BGPoolEntry.KeepType.KT_None, BGPoolEntry.ResType.RT_Unknown, BGObjectPoolManager.Instance);
            poolRequest.DelayDestroy( lifetime );
        }
        
        return poolRequest;
    }

    /// <summary>
    /// Called with an already resolved path, so here the same-instance limit is checked against the
    /// concrete prefab path.
    /// </summary>
    GameObject CreateEffectSync(string path, float lifetime)
    {
        if (string.IsNullOrEmpty(path))
            return null;
        //10-22应策划的需求，同屏幕相同Buff的特效只显示一次(如:嘲讽,荆棘，防御光环……)
        if (BGObjectPoolManager.Instance.IsPooledInstReachLimit(path, maxSameEfxLimit))
            return null;

        return BGObjectPoolManager.Instance.Instantiate(path, BGPoolEntry.ResType.RT_Unknown);
    }

    GameObject CreateEmptyObjectIsNeed(int quality)
    {
        // Quality 4 is the closed level in the callers' range; the global empty-effect flags force
        // the empty prefab for every quality.
        if (createEmptyEfx || quality == 4 || lowmemEfx)
            return BGObjectPoolManager.Instance.Instantiate(emptyPrefab, BGPoolEntry.ResType.RT_Unknown);
        return null;
    }
    /*
     * 创建特效，path是资源性质加模型编号的字符串
     * float lifetime  fx生命期，负值表示使用prefab中配置,0表示立即回收，其他表示秒数
     *int quality      参见对应Manager的定义
     */
    public GameObject CreateEffect(string path, float lifetime, int quality, out int instanceID)
    {
        instanceID = -1;
        if (path == null || quality < 1 || quality >= 5)//None Hight Medium Low CloseClose
            return null;

        GameObject go = CreateEmptyObjectIsNeed(quality);

        if (go == null)
        {
            string p = GetEffectPath(path);
            if (string.IsNullOrEmpty(p))
                return null;
            go = CreateEffectSync(p, lifetime);
        }

        if (go != null)
        {
            if (lifetime >= 0.0f)
                BGObjectPoolManager.Instance.Destroy(go, lifetime);
            instanceID = go.GetInstanceID();
        }

        return go;
    }

    /// <summary>
    /// Effect counterpart of GetUnitResPath with no suffix mask. Example at level S: tries path_s,
    /// path_l, then path twice, since O and M share the empty suffix; hits and misses are cached
    /// per logical path until Release.
    /// </summary>
    string GetEffectPath(string path)
    {
        if (lowmemEfx)
            return emptyPrefab;
        
        string e;
        if (!efxPrefabInfos.TryGetValue(path, out e))
        {
            EfxResLevel ret = GetPlatformEfxResLevel(globalResQualityLevel);
            bool found = false;
            for (int i = (int)ret; i >= 0 && !found; --i)//降级尝试
            {
                mStringBuilder.Length = 0;
                var candidatePath = mStringBuilder.Append(path).Append(efxResSuffix[i]).ToString();
                found = BGObjectPoolManager.Instance.IsPrefabAssetExist(candidatePath);
                if (found)
                {
                    e = candidatePath;
                }
            }
            if (found)
            {
                e = string.Intern(e); // intern it
            }
            else
            {
                e = null;
            }
            efxPrefabInfos[path] = e;
        }
        return e;
    }

    /// <summary>
    /// Empty string when memory is low or empty effects are forced, null when preloading is
    /// disabled, otherwise the resolved path or null when none exists. With lowmemEfx set, the
    /// empty prefab is what gets preloaded.
    /// </summary>
    public string PreloadEffect(string path)
    {
        if (GSEG.LowMemChecker.IsLowMemoryDanger())
            return string.Empty;
        if (disablePreload)
            return null;

        if (createEmptyEfx)
            return string.Empty;

        string e = GetEffectPath(path);

        if (!string.IsNullOrEmpty(e))
            BGObjectPoolManager.Instance.PreloadResources(e, BGPoolEntry.KeepType.KT_None, BGPoolEntry.ResType.RT_Effect);

        return e;
    }

    /// <summary>
    /// Same as the overload above but passes the caller's keep type to the pool.
    /// </summary>
    public string PreloadEffect(string path, BGPoolEntry.KeepType keepType)
    {
        if (GSEG.LowMemChecker.IsLowMemoryDanger())
            return string.Empty;
        if (disablePreload)
            return null;

        if (createEmptyEfx)
            return string.Empty;

        string e = GetEffectPath(path);

        if (!string.IsNullOrEmpty(e))
            BGObjectPoolManager.Instance.PreloadResources(e, keepType, BGPoolEntry.ResType.RT_Effect);

        return e;
    }

    //仅限调试开关 查看缓存数量 调用频率低 不灵性能优化的机制
    public int GetCachedUnitGOCount()
    {
        // Sums pool item counts for the file name of every cached unit path; entries whose file
        // name comes back null are skipped.
        var cnt = 0;
        foreach (var t in unitPrefabInfos)
        {
            var fileName = GSEFileSystem.GetFileName(t.Value);
            if (fileName == null) continue;
            cnt += BGObjectPoolManager.Instance.GetItemCount(fileName);
        }

        return cnt;
    }
    /// <summary>
    /// Same sum over the effect path cache.
    /// </summary>
    public int GetCachedEfxGOInstCount()
    {
        var cnt = 0;
        foreach (var t in efxPrefabInfos)
        {
            var fileName = GSEFileSystem.GetFileName(t.Value);
            if (fileName == null) continue;
            cnt += BGObjectPoolManager.Instance.GetItemCount(fileName);
        }

        return cnt;
    }
    /// <summary>
    /// Only "s" and "l" enable the override; any other string, null included, turns it off and
    /// restores the configured level.
    /// </summary>
    public void SetUnitGMQuality( string level)
    {
        gmUnitQuality = true;
        if (level == "s")
            gmUnitLevel = UnitResLevel.S;
        else
        if (level == "l")
            gmUnitLevel = UnitResLevel.L;
        else
            gmUnitQuality = false;
    }

    public void SetEfxGMQuality(string level)
    {
        gmEfxQuality = true;
        if (level == "s")
            gmEfxLevel = EfxResLevel.S;
        else
        if (level == "l")
            gmEfxLevel = EfxResLevel.L;
        else
            gmEfxQuality = false;
    }

    /// <summary>
    /// The linear scan keeps each failing path logged once; the list is not cleared by Release.
    /// </summary>
    private void PreOrderObjectFail(string path)//同一个object只输出一次
    {
        for (int i = 0; i < errEntry.Count; ++i)
        {
            if (errEntry[i].name == path)
                return;
        }
        BGErrEntry err = new BGErrEntry();
        err.name = path;
        err.ErrLog = "[BGResCacheManager]Create " + path + " from pool fail, while preorder object! ";
        GSELogBase.LogErr(err.ErrLog);
        errEntry.Add(err);
    }
}
