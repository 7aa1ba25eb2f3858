/*
 * Indexes scene objects by Unity instance ID, holding each GameObject, a BGCUCompCache per object,
 * and a map from network ID to instance ID. Each frame OnUpdate stores the frame's time values in
 * a ThreadTask, queues it on task-graph fence 1 and runs every cache's main-thread update. The
 * worker copies the cache list into a snapshot and runs OnThreadUpdate on each entry, and
 * OnLateUpdate blocks on the same fence before each cache's late update, so OnUpdate must run
 * before OnLateUpdate in a frame. The lock on CompCacheList guards changes to the caches against
 * the worker's snapshot.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

public class BGObjectInstanceIDManager
{
    private Dictionary<int, GameObject> GObjDict = new Dictionary<int, GameObject>();

    private Dictionary<int, BGCUCompCache> CompCacheDict = new Dictionary<int, BGCUCompCache>();

    private List<BGCUCompCache> CompCacheList = new List<BGCUCompCache>();

    /// <summary>
    /// Worker-side copy of CompCacheList, refilled under the lock on each run so the worker can
    /// iterate without holding the lock while the main thread adds or removes caches.
    /// </summary>
    private FastCopyList<BGCUCompCache> CompCacheListInSubThread = new FastCopyList<BGCUCompCache>();

    private Dictionary<int, int> NetID2ObjID = new Dictionary<int, int>();

    private BGObjectInstanceIDManager.ThreadTask mThreadTask = new BGObjectInstanceIDManager.ThreadTask();

    public BGObjectInstanceIDManager()
    {
        this.mThreadTask.Parent = this;
    }

    public static BGObjectInstanceIDManager GetInstance()
    {
        return U1G.s_objIDMgr;
    }

    public void AddObject(GameObject obj)
    {
        int instanceID = obj.GetInstanceID();
        // The first object registered for an ID is kept; later calls with the same ID are ignored.
        if (!this.GObjDict.ContainsKey(instanceID))
        {
            this.GObjDict.Add(instanceID, obj);
        }
    }

    public void AddCompCache(GameObject obj, BGCUCompCache comp)
    {
        List<BGCUCompCache> compCacheList;
        Monitor.Enter(compCacheList = this.CompCacheList);
        try
        {
            int instanceID = obj.GetInstanceID();
            if (!this.CompCacheDict.ContainsKey(instanceID))
            {
                this.CompCacheDict.Add(instanceID, comp);
                this.CompCacheList.Add(comp);
            }
            else
            {
                // Replacing a cache moves the new one to the end of the list, so its place in the
                // update order changes.
                this.CompCacheList.Remove(this.CompCacheDict[instanceID]);
                this.CompCacheDict[instanceID] = comp;
                this.CompCacheList.Add(comp);
            }
        }
        finally
        {
            Monitor.Exit(compCacheList);
        }
    }

    public void AddNetIDObjIDMap(GameObject obj, int netID)
    {
        int instanceID = obj.GetInstanceID();
        if (!this.NetID2ObjID.ContainsKey(netID))
        {
            this.NetID2ObjID.Add(netID, instanceID);
        }
        else
        {
            // A net ID registered again is pointed at the newer object.
            this.NetID2ObjID[netID] = instanceID;
        }
    }

    public void RemoveObject(UnityEngine.Object obj)
    {
        List<BGCUCompCache> compCacheList;
        Monitor.Enter(compCacheList = this.CompCacheList);
        try
        {
            int instanceID = obj.GetInstanceID();
            this.GObjDict.Remove(instanceID);
            BGCUCompCache bgcucompCache = null;
            // Removing a cache also drops its net ID mapping and calls ClearAll before the cache
            // leaves both collections; an ID with no cache only loses its GameObject entry.
            this.CompCacheDict.TryGetValue(instanceID, out bgcucompCache);
            if (bgcucompCache != null)
            {
                if (bgcucompCache.CDataController != null)
                {
                    this.NetID2ObjID.Remove(bgcucompCache.CDataController.netID);
                }
                bgcucompCache.ClearAll();
                this.CompCacheDict.Remove(instanceID);
                this.CompCacheList.Remove(bgcucompCache);
            }
        }
        finally
        {
            Monitor.Exit(compCacheList);
        }
    }

    public GameObject GetObjectByInstanceID(int instanceID)
    {
        GameObject result = null;
        this.GObjDict.TryGetValue(instanceID, out result);
        return result;
    }

    public int GetInstIDByNetID(int netID)
    {
        int result = -1;
        // -1 means the net ID is unknown; GetCompCacheByNetID passes it on as an ordinary instance
        // ID.
        if (!this.NetID2ObjID.TryGetValue(netID, out result))
        {
            return -1;
        }
        return result;
    }

    public BGCUCompCache GetCompCacheByNetID(int netID)
    {
        return this.GetCompCacheBy(this.GetInstIDByNetID(netID));
    }

    public BGCUCompCache GetCompCacheBy(int instanceID)
    {
        BGCUCompCache result = null;
        this.CompCacheDict.TryGetValue(instanceID, out result);
        return result;
    }

    public BGCUCompCache GetCompCacheBy(Transform tran)
    {
        BGCUCompCache result = null;
        this.CompCacheDict.TryGetValue(tran.gameObject.GetInstanceID(), out result);
        return result;
    }

    public BGCUCompCache GetCompCacheBy(GameObject obj)
    {
        BGCUCompCache result = null;
        this.CompCacheDict.TryGetValue(obj.GetInstanceID(), out result);
        return result;
    }

    public void ClearObjs()
    {
        // Every cache gets ClearAll before the collections are emptied.
        foreach (KeyValuePair<int, BGCUCompCache> keyValuePair in this.CompCacheDict)
        {
            keyValuePair.Value.ClearAll();
        }
        this.CompCacheDict.Clear();
        lock (this.CompCacheList)
        {
            this.CompCacheList.Clear();
        }
        this.GObjDict.Clear();
        this.NetID2ObjID.Clear();
    }

    public void OnGameRestart()
    {
        this.ClearObjs();
    }

    public void OnUpdate()
    {
        // Time values are read here on the main thread and handed to the worker, since Unity's
        // Time API is meant for the main thread.
        this.mThreadTask.deltaTime = Time.deltaTime;
        this.mThreadTask.timeSinceLevelLoad = Time.timeSinceLevelLoad;
        U1G.U1TaskGraphMgr.AddTaskWithFence(1, this.mThreadTask);
        for (int i = 0; i < this.CompCacheList.Count; i++)
        {
            this.CompCacheList[i].OnUpdate();
        }
    }

    public void OnLateUpdate()
    {
        // Blocks until the worker task queued in OnUpdate has finished, so this frame's thread
        // updates are complete before late updates run.
        U1G.U1TaskGraphMgr.WaitForFence(1);
        for (int i = 0; i < this.CompCacheList.Count; i++)
        {
            this.CompCacheList[i].OnLateUpdate();
        }
    }

    private void OnThreadUpdate(float deltaTime, float timeSinceLevelLoad)
    {
        List<BGCUCompCache> compCacheList;
        Monitor.Enter(compCacheList = this.CompCacheList);
        try
        {
            this.CompCacheListInSubThread.CopyFrom(this.CompCacheList);
        }
        finally
        {
            Monitor.Exit(compCacheList);
        }
        for (int i = 0; i < this.CompCacheListInSubThread.Count; i++)
        {
            this.CompCacheListInSubThread[i].OnThreadUpdate(deltaTime, timeSinceLevelLoad);
        }
    }

    private class ThreadTask : IGraphTask
    {
        /// <summary>
        /// Set once by the manager's constructor; the same task object is reused every frame with
        /// fresh time values.
        /// </summary>
        public BGObjectInstanceIDManager Parent;

        public float deltaTime;

        public float timeSinceLevelLoad;

        public ThreadTask()
        {
        }

        public override void DoTask()
        {
            this.Parent.OnThreadUpdate(this.deltaTime, this.timeSinceLevelLoad);
        }
    }
}
