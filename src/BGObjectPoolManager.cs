/*
 * Defines the request objects and records used by an object pool. The two request types wrap a
 * BaseABAsyncLoadAssetOperation: Update returns true while the load is still running and false
 * once it has finished or there is none, so a caller polls until false.
 * AsyncPoolCreateObjectRequest, when the load ends with an asset, asks BGObjectPoolManager to
 * build pooled instances from that prototype and later hands out one instance through GetObject;
 * AsyncPoolLoadAssetRequest only keeps the loaded asset. BGPoolEntry describes one pooled
 * prototype and its instances, and BGPoolEntryIns describes one instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class BaseAsyncPoolLoadAssetRequest
{
    protected BaseABAsyncLoadAssetOperation loadOpertation = null;

    protected BGObjectPoolManager poolManager = null;

    protected UnityEngine.Object asset = null;

    public string path = null;

    public abstract bool IsDone();

    public abstract bool Update();

    public abstract void Abort();
}

public class AsyncPoolCreateObjectRequest : BaseAsyncPoolLoadAssetRequest
{
    private UnityEngine.Object inst = null;

    private float lifeTime;

    private BGPoolEntry.KeepType keepType;

    private BGPoolEntry.ResType resType;

    private int num;

    public PreOrderDel onPreOrder;

    private bool isDone;

    /// <summary>
    /// Load-backed form: not done until Update sees the load finish; a lifeTime of -1 means no
    /// timed destroy.
    /// </summary>
    public AsyncPoolCreateObjectRequest(BaseABAsyncLoadAssetOperation _loadOpertation, string _path, BGPoolEntry.KeepType _keepType, BGPoolEntry.ResType _resType, BGObjectPoolManager _poolManager, int _num = 1)
    {
        this.loadOpertation = _loadOpertation;
        this.path = _path;
        this.keepType = _keepType;
        this.resType = _resType;
        this.poolManager = _poolManager;
        this.num = _num;
        this.isDone = false;
        this.lifeTime = -1f;
    }

    /// <summary>
    /// Wraps an instance that already exists, so the request is done at once and Update has nothing
    /// to poll.
    /// </summary>
    public AsyncPoolCreateObjectRequest(GameObject _inst, string _path, BGPoolEntry.KeepType _keepType, BGPoolEntry.ResType _resType, BGObjectPoolManager _poolManager, int _num = 1)
    {
        this.inst = _inst;
        this.path = _path;
        this.keepType = _keepType;
        this.resType = _resType;
        this.poolManager = _poolManager;
        this.num = _num;
        this.isDone = true;
        this.lifeTime = -1f;
    }

    public override bool Update()
    {
        if (this.loadOpertation != null)
        {
            if (this.loadOpertation.IsDone())
            {
                this.asset = this.loadOpertation.GetAsset();
                // A load that ends with no asset creates no pool entry but still marks the request
                // done; the asset is passed on with an as-cast, so an asset that is not a
                // GameObject arrives as null.
                if (this.asset != null)
                {
                    // The pool entry is registered under the file name taken from the path, with
                    // num instances requested and onPreOrder passed along.
                    string fileName = GSEFileSystem.GetFileName(this.path);
                    if (this.poolManager.onAsyncCreateEntry != null)
                    {
                        this.poolManager.onAsyncCreateEntry(this.path);
                    }
                    this.poolManager.InstantiateByPrototype(fileName, this.path, this.asset as GameObject, this.keepType, this.resType, this.num, this.onPreOrder);
                }
                this.isDone = true;
                return false;
            }
            return true;
        }
        return false;
    }

    public override bool IsDone()
    {
        return this.isDone;
    }

    public override void Abort()
    {
        // Only drops the reference; the load itself is not told to stop, and isDone keeps its
        // current value.
        this.loadOpertation = null;
    }

    public UnityEngine.Object GetObject()
    {
        // With no instance yet, one is taken from the pool manager by path and resType, which
        // relies on the entry built in Update.
        if (this.inst == null)
        {
            if (this.poolManager.onAsyncCreateInst != null)
            {
                this.poolManager.onAsyncCreateInst(this.path);
            }
            this.inst = this.poolManager.Instantiate(this.path, this.resType);
        }
        if (this.inst != null)
        {
            GameObject gameObject = this.inst as GameObject;
            if (gameObject != null && !gameObject.activeSelf)
            {
                gameObject.SetActive(true);
            }
            // DelayDestroy must be called before this for the timed destroy to apply; each call
            // with a positive lifeTime schedules another destroy.
            if (this.lifeTime > 0f)
            {
                this.poolManager.Destroy(this.inst, this.lifeTime);
            }
        }
        return this.inst;
    }

    public void DelayDestroy(float _lifeTime)
    {
        this.lifeTime = _lifeTime;
    }
}

public class AsyncPoolLoadAssetRequest : BaseAsyncPoolLoadAssetRequest
{
    public int id;

    public AsyncPoolLoadAssetRequest(UnityEngine.Object _asset, string _path, BGObjectPoolManager _poolManager)
    {
        this.asset = _asset;
        this.path = _path;
        this.poolManager = _poolManager;
    }

    public AsyncPoolLoadAssetRequest(BaseABAsyncLoadAssetOperation _operation, string _path, BGObjectPoolManager _poolManager)
    {
        this.loadOpertation = _operation;
        this.path = _path;
    }

    public override bool IsDone()
    {
        // Done once an asset is held, or when no load is attached, which includes after Abort.
        return this.asset != null || this.loadOpertation == null;
    }

    public override bool Update()
    {
        if (this.loadOpertation != null)
        {
            if (this.loadOpertation.IsDone())
            {
                // The asset is null if the load produced none; IsDone then stays false until Abort
                // clears the operation.
                this.asset = this.loadOpertation.GetAsset();
                return false;
            }
            return true;
        }
        return false;
    }

    public override void Abort()
    {
        if (this.loadOpertation != null)
        {
            this.loadOpertation.Abort();
            this.loadOpertation = null;
        }
    }

    public UnityEngine.Object GetAsset()
    {
        if (this.loadOpertation != null)
        {
            // While the operation is still attached, its asset is returned directly, even before
            // Update has copied it.
            return this.loadOpertation.GetAsset();
        }
        return this.asset;
    }
}

public class BGPoolRecycleInfo
{
    public bool hasRecycleDone;

    public int recycleItemCount;

    public int recyclePoolCount;

    public int loadSinceLastRecycle;

    public int instanceSinceLastRecycle;

    public int asyncLoadSinceLastRecycle;

    public int unloadSinceLastRecycle;

    public int totalAutoGCCount;

    public BGPoolRecycleInfo()
    {
    }
}

public class BGPoolEntry
{
    public bool clearParent = true;

    public bool needActive = true;

    public int entryID;

    public int instanceID;

    public string name;

    public string path;

    public UnityEngine.Object prototype;

    public Type type;

    public BGPoolEntry.ResType resType;

    public int number;

    public bool release;

    public int active;

    public PreOrderDel preOrderDel;

    /// <summary>
    /// NonSerialized keeps the live instance list out of serialization.
    /// </summary>
    [NonSerialized]
    public List<BGPoolEntryIns> instances = new List<BGPoolEntryIns>();

    public string bundle;

    public bool keepInMem;

    public int keepCount;

    public int recycleCount;

    private BGPoolEntry.KeepType _keepType;

    public BGPoolEntry.KeepType keepType
    {
        get
        {
            return this._keepType;
        }
        set
        {
            // keepInMem is derived here: KT_ToFirst and KT_ToEnd make it true, KT_None and
            // KT_Immediate make it false, so setting keepType keeps the two consistent.
            this._keepType = value;
            switch (this._keepType)
            {
                case BGPoolEntry.KeepType.KT_ToFirst:
                case BGPoolEntry.KeepType.KT_ToEnd:
                    this.keepInMem = true;
                    break;
                default:
                    this.keepInMem = false;
                    break;
            }
        }
    }

    public void CopyInfo(BGPoolEntry other)
    {
        // Copies only name, instance ID, prototype and count; instances, path and keep settings
        // stay as they were.
        this.name = other.name;
        this.instanceID = other.instanceID;
        this.prototype = other.prototype;
        this.number = other.number;
    }

    public enum KeepType
    {
        KT_None,
        KT_ToFirst,
        KT_ToEnd,
        KT_Immediate
    }

    public enum ResType
    {
        RT_Unknown,
        RT_Unit,
        RT_Effect,
        RT_UI,
        RT_HealthBar,
        RT_StandbyEffect,
        RT_Max
    }
}

public class BGPoolEntryIns
{
    public int instanceID;

    public string name;

    public UnityEngine.Object instance;

    public bool used;

    public float sleepStartTime;

    public int useTime;

    public bool nullInst;
}

public class BGNonPoolInsException : ApplicationException
{
    public BGNonPoolInsException()
    {
    }

    public BGNonPoolInsException(string message) : base(message)
    {
    }

    public BGNonPoolInsException(string message, Exception inner) : base(message, inner)
    {
    }
}

public class BGErrEntry
{
    public string name;

    public string ErrLog;
}
