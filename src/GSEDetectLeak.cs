/*
 * Debug overlay that draws object and allocation counts on screen to help spot leaks. OnGUI picks
 * one of three views by detectMode: collection counts from GSEMonoBehaviourCounter sorted largest
 * first, Lua memory figures set through SetLuaInfo plus a tally of every loaded Unity object by
 * type, or per-class object counts. Any other mode value draws nothing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GSEDetectLeak : MonoBehaviour
{
    public int detectMode;
    private LuaInfo mLuaInfo = new LuaInfo();
    private bool mOnGUICounter;

    void OnGUI()//GUI display depend on the leaktype
    {
        if (detectMode == 1)
        {
            OnGUIModeCollectionCounters();
        }
        else if (detectMode == 2)
        {
            OnGUIModeObjectCounters();
        }
        else if (detectMode == 3)
        {
            OnGUIModeObjCounters();
        }
    }

    void OnGUIModeCollectionCounters()
    {
        Dictionary<string, int> counterMap = GSEG.GSEMonoBehaviourCounter.GetCounters();
        var sortedCounters = new List<KeyValuePair<string, int>>(counterMap);
        // Sorts by count, largest first, because the comparison swaps its arguments.
        sortedCounters.Sort(delegate (KeyValuePair<string, int> firstPair, KeyValuePair<string, int> nextPair) { return nextPair.Value.CompareTo(firstPair.Value); });
        foreach (var item in sortedCounters)
        {
            GUILayout.Label(item.Key + ": " + item.Value);
        }
        // The flag flips on each call, so the counters are reset on every second call.
        mOnGUICounter = !mOnGUICounter;
        if (!mOnGUICounter)
        {
            GSEG.GSEMonoBehaviourCounter.ResetCounters();
        }
    }

    void OnGUIModeObjCounters()
    {
        Dictionary<string, int> counterMap = GSEG.GSEMonoBehaviourCounter.GetObjCounters();
        var sortedCounters = new List<KeyValuePair<string, int>>(counterMap);
        sortedCounters.Sort(delegate (KeyValuePair<string, int> firstPair, KeyValuePair<string, int> nextPair) { return nextPair.Value.CompareTo(firstPair.Value); });
        foreach (var item in sortedCounters)
        {
            GUILayout.Label(item.Key + ": " + item.Value);
        }
    }

    void OnGUIModeObjectCounters()
    {
        // Counts how many times the Lua side reported a collection since the previous check.
        if (LuaScriptMgr.GetAndResetHasGC())
        {
            mLuaInfo.gcTriggerCount++;
        }
        GUILayout.Label("luagc : " + mLuaInfo.luaMemKB.ToString() + " cls: " + mLuaInfo.classCount.ToString() + " cliobj: " + mLuaInfo.luaObjCount.ToString() + " svrobj: " + mLuaInfo.csObjCount.ToString() + " uluaobj: " + GSEG.LuaScriptMgr.GetExportObjectCount().ToString() + " gctrigger: " + mLuaInfo.gcTriggerCount);
        // Scans all loaded Unity objects, inactive ones and assets included, on every OnGUI call.
        System.Object[] objs = Resources.FindObjectsOfTypeAll(typeof(UnityEngine.Object));
        Dictionary<string, int> objCountDict = new Dictionary<string, int>();
        foreach (var item in objs)
        {
            string objType = item.GetType().ToString();
            if (objCountDict.ContainsKey(objType))
                objCountDict[objType] = objCountDict[objType] + 1;
            else
                objCountDict[objType] = 1;
        }
        var objCountList = new List<KeyValuePair<string, int>>(objCountDict);
        objCountList.Sort(delegate (KeyValuePair<string, int> firstPair, KeyValuePair<string, int> nextPair) { return nextPair.Value.CompareTo(firstPair.Value); });
        foreach (var item in objCountList)
        {
            // Only types with more than 100 instances are shown.
            if (item.Value > 100)
            {
                GUILayout.Label(item.Key + ": " + item.Value);
            }
        }
    }

    int GetListAndDictCounterInGameObject(GameObject go)
    {
        return 0;
    }

    /// <summary>
    /// Stores the figures shown in mode 2; gcTriggerCount is kept separately and is not reset here.
    /// </summary>
    public void SetLuaInfo(int luaMemKB, int classCount, int luaobjCount, int csobjCount)
    {
        mLuaInfo.luaMemKB = luaMemKB;
        mLuaInfo.classCount = classCount;
        mLuaInfo.luaObjCount = luaobjCount;
        mLuaInfo.csObjCount = csobjCount;
    }

    class LuaInfo
    {
        public int luaMemKB;
        public int classCount;
        public int luaObjCount;
        public int csObjCount;
        public int gcTriggerCount;
    }
}
