/*
 * Plays particle effects on UI nodes and tracks each play until it ends or is hidden. Effect
 * objects are created once per resource path and cached in mDictEfxs. Each play adds a UIEfxInfo
 * record to mListPlayingEfxs, identified by path and hang node. Play resets the object's
 * transform, applies scale and sorting components, starts the particles and records the play.
 * Update counts down the non-looping records, runs their callbacks and deactivates them. The other
 * public methods find a record by hang node and path to toggle, scale, re-sort or remove it, and
 * disabling the component hides and forgets every record.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIEffectPlayController : MonoBehaviour
{
    private Transform mTransform;
    /// <summary>
    /// One effect object per resource path, shared by every hang node. Entries are never removed
    /// before OnDestroy, so replaying a path reuses the same GameObject.
    /// </summary>
    private Dictionary<string, GameObject> mDictEfxs = new Dictionary<string, GameObject>();
    /// <summary>
    /// Records added by Play. A record leaves the list when its time runs out, or through
    /// RemovePlayingEfx or HideAllPlayingEfx. Several records can refer to the same cached object.
    /// </summary>
    private List<UIEfxInfo> mListPlayingEfxs = new List<UIEfxInfo>();
    /// <summary>
    /// _totalTime holds the remaining seconds of a non-looping effect; Update never times out
    /// records with _isLoop set.
    /// </summary>
    private class UIEfxInfo
    {
        public bool _isLoop;
        public GameObject _efxObj;
        public Transform _hangNode;
        public FuncCallBack _callBack;
        public float _totalTime;
        public string _strPath;
    };

    void Awake()
    {

    }

    void Start()
    {
        mTransform = this.transform;
    }

    void OnEnable()
    {

    }

    void OnDisable()
    {
        // Also clears the records, so effects started before disabling are neither resumed nor
        // timed after re-enabling.
        HideAllPlayingEfx();
    }

    void OnDestroy()
    {
        // Only drops the cached references; the effect objects are not destroyed here.
        mDictEfxs.Clear();
    }

    void Update()
    {
        // Walks backwards so RemoveAt does not shift entries not yet visited. Example: with
        // _totalTime 1.5 and 0.5 s frames, the value reaches 0 on the third frame, and the record
        // then expires.
        for (int i = mListPlayingEfxs.Count - 1; i >= 0; --i)
        {
            if (!mListPlayingEfxs[i]._isLoop)
            {
                mListPlayingEfxs[i]._totalTime -= Time.deltaTime;
                if (mListPlayingEfxs[i]._totalTime <= 0.0f)
                {
                    if (mListPlayingEfxs[i]._callBack != null)
                    {
                        // The callback runs before the object is hidden and its record removed.
                        mListPlayingEfxs[i]._callBack();
                    }
                    mListPlayingEfxs[i]._efxObj.SetActive(false);
                    mListPlayingEfxs.RemoveAt(i);
                }
            }
        }
    }

    /// <summary>
    /// Returns the newest matching record's object, because the scan starts at the end; returns
    /// null when nothing matches.
    /// </summary>
    private GameObject FindPlayingEfxObj(Transform hangNode, string strPath)
    {
        for (int i = mListPlayingEfxs.Count - 1; i >= 0; --i)
        {
            if (mListPlayingEfxs[i]._strPath == strPath && mListPlayingEfxs[i]._hangNode == hangNode)
            {
                return mListPlayingEfxs[i]._efxObj;
            }
        }
        return null;
    }

    /// <summary>
    /// For a record with the same path and node whose object is inactive, this reactivates and
    /// restarts it and reports true. With isMultEfx false, every record for another path or node is
    /// hidden and the whole list is scanned. With isMultEfx true, it stops at the first restart and
    /// leaves the other records alone. A match that is already active is not counted, so Play goes
    /// on and adds another record.
    /// </summary>
    private bool CheckHadAddAndHideOtherEfx(Transform hangNode, string strPath, bool isMultEfx)
    {
        bool bHadAdd = false;
        for (int i = mListPlayingEfxs.Count - 1; i >= 0; --i)
        {
            if (mListPlayingEfxs[i]._strPath == strPath && mListPlayingEfxs[i]._hangNode == hangNode)
            {
                if (!mListPlayingEfxs[i]._efxObj.activeSelf)
                {
                    mListPlayingEfxs[i]._efxObj.SetActive(true);
                    LuaUtil.PlayParticleSystem(mListPlayingEfxs[i]._efxObj.transform);
                    bHadAdd = true;
                    if (isMultEfx)
                    {
                        return bHadAdd;
                    }
                }
            }
            else if (!isMultEfx)
            {
                mListPlayingEfxs[i]._efxObj.SetActive(false);
            }
        }
        return bHadAdd;
    }

    /// <summary>
    /// Adds the sorting component on first use and makes it follow the parent canvas's sorting
    /// layer with the given order.
    /// </summary>
    private void SortLayer(GameObject hangNodeObj, int orderLayer)
    {
        EffectSortingController sortCom = hangNodeObj.GetComponent<EffectSortingController>();
        if (sortCom == null)
        {
            sortCom = hangNodeObj.AddComponent<EffectSortingController>();
        }
        sortCom.orderInLayer = orderLayer;
        sortCom.UseParentCanvasSortingLayer();
    }

    /// <summary>
    /// Reuses the adapter or adds one, then applies fScale, optionally based on the screen height.
    /// </summary>
    private void ResolutionAdapter(GameObject efxObj, float fScale, bool bHeightAdapterResolution)
    {
        UIEffectAdapter adatperCom = efxObj.GetComponent<UIEffectAdapter>();
        if (adatperCom == null)
        {
            adatperCom = efxObj.AddComponent<UIEffectAdapter>();
        }
        adatperCom.ApplyAdjustParticleSize(fScale, bHeightAdapterResolution);
    }

    private void CachePlayEfx(GameObject efxObj, Transform hangNode, string strPath, FuncCallBack callBack)
    {
        UIEfxInfo efxInfo = new UIEfxInfo();
        efxInfo._efxObj = efxObj;
        efxInfo._hangNode = hangNode;
        efxInfo._strPath = strPath;
        float fTotalTime = LuaUtil.ParticleSystemLength(efxObj.transform);
        // A length of -1 is treated as looping, compared with a small tolerance. Any other length
        // becomes the countdown that Update reduces.
        if (Mathf.Abs(fTotalTime - (-1.0f)) < 0.000001f)
        {
            efxInfo._isLoop = true;
        }
        else
        {
            efxInfo._isLoop = false;
        }
        efxInfo._totalTime = fTotalTime;
        efxInfo._callBack = callBack;
        mListPlayingEfxs.Add(efxInfo);
    }

    /// <summary>
    /// Returns early when hangNode is null, or when CheckHadAddAndHideOtherEfx restarted an
    /// inactive existing record. Otherwise it gets or creates the object for strPath. Other effects
    /// are hidden before any new object is made.
    /// </summary>
    public void Play(Transform hangNode, string strPath, Vector3 vecPosOffset, float fScale, bool bHeightAdapterResolution, int orderLayer, bool isMultEfx, FuncCallBack callBack)
    {
        if (hangNode == null)
        {
            return;
        }

        if (CheckHadAddAndHideOtherEfx(hangNode, strPath, isMultEfx))
        {
            return;
        }

        GameObject efxObj = null;
        // dict生成特效boject
        if (!mDictEfxs.TryGetValue(strPath, out efxObj))
        {
            // Created only on the first use of a path. A failed creation is not cached, so the
            // next Play tries again.
            efxObj = BGResCacheManager.Instance.CreateUIEffect(strPath, false);
            if (efxObj != null)
            {
                mDictEfxs.Add(strPath, efxObj);
            }
        }

        if (efxObj == null)
        {
            return;
        }
        
        // 特效初始化       
        // The cached object moves to this call's hang node, which the offset and sorting refer to.
        efxObj.transform.SetParent(hangNode);
        efxObj.transform.localPosition = vecPosOffset;
        // The transform is reset on every play so values from earlier uses don't carry over; the
        // adapter then applies fScale on top of unit scale.
        efxObj.transform.localRotation = Quaternion.identity;
        efxObj.transform.localScale = Vector3.one;
        efxObj.SetActive(true);

        // 特效分辨率适配
        ResolutionAdapter(efxObj, fScale, bHeightAdapterResolution);

        // 特效sorting layer
        SortLayer(hangNode.gameObject, orderLayer);  

        // 播放特效
        LuaUtil.PlayParticleSystem(efxObj.transform);

        // 缓存播放的特效
        CachePlayEfx(efxObj, hangNode, strPath, callBack);
    }

    /// <summary>
    /// With a path, this toggles only the newest matching object and restarts its particles when
    /// activating. With a null or empty path, it toggles every tracked object whatever the
    /// hangNode. Records stay in place either way, so Update keeps counting them down.
    /// </summary>
    public void Active(Transform hangNode, bool active, string strPath = "")
    {
        if (hangNode == null)
        {
            if (strPath != null)
            {
                GSELog.LogInfo("uiefx_ctrl UIEffectPlayController Active hangNode == null, strPath:" + strPath);
            }
            return;
        }

        if (strPath != string.Empty && strPath != null)
        {
            GameObject efxObj = FindPlayingEfxObj(hangNode, strPath);
            if (efxObj != null)
            {
                efxObj.SetActive(active);
                if (active)
                {
                    LuaUtil.PlayParticleSystem(efxObj.transform);
                }
            }
        }
        else
        {
            for (int i = mListPlayingEfxs.Count - 1; i >= 0; --i)
            {
                mListPlayingEfxs[i]._efxObj.SetActive(active);
            }
        }
    }

    public bool IsActive(Transform hangNode, string strPath)
    {
        if (hangNode == null)
        {
            if (strPath != null)
            {
                GSELog.LogInfo("uiefx_ctrl UIEffectPlayController IsActive hangNode == null, strPath:" + strPath);
            }
            return false;
        }

        GameObject efxObj = FindPlayingEfxObj(hangNode, strPath);
        if (efxObj != null)
        {
           return efxObj.activeSelf;

        }
        return false;
    }

    /// <summary>
    /// Passes the scale to DynamicScaleParticleSize on the adapter, adding one if needed, then
    /// restarts the particles; nothing happens when no record matches.
    /// </summary>
    public void Scale(Transform hangNode, string strPath, float scale, bool bScaleHangNode)
    {
        if (hangNode == null)
        {
            if (strPath != null)
            {
                GSELog.LogInfo("uiefx_ctrl UIEffectPlayController Scale hangNode == null, strPath:" + strPath);
            }
            return;
        }

        GameObject efxObj = FindPlayingEfxObj(hangNode, strPath);
        if (efxObj != null)
        {
            UIEffectAdapter adapter = efxObj.GetComponent<UIEffectAdapter>();
            if (adapter == null)
            {
                adapter = efxObj.AddComponent<UIEffectAdapter>();
            }
            adapter.DynamicScaleParticleSize(scale, bScaleHangNode);
            LuaUtil.PlayParticleSystem(efxObj.transform);
        }
    }

    /// <summary>
    /// Sets a uniform local scale directly, without the adapter, and does not restart the
    /// particles.
    /// </summary>
    public void ScaleRoot(Transform hangNode, string strPath, float scale)
    {
        if (hangNode == null)
        {
            if (strPath != null)
            {
                GSELog.LogInfo("uiefx_ctrl UIEffectPlayController Scale hangNode == null, strPath:" + strPath);
            }
            return;
        }

        GameObject efxObj = FindPlayingEfxObj(hangNode, strPath);
        if (efxObj != null)
        {
            efxObj.transform.localScale = new Vector3(scale, scale, scale);
        }
    }

    /// <summary>
    /// Unlike SortLayer in Play, this puts the hang node's sorting component on an explicit sorting
    /// layer, order and mask, adding the component if it is missing. Nothing happens unless an
    /// effect for this path is tracked on the node.
    /// </summary>
    public void Sort(Transform hangNode, string strPath, int sortLayer, int orderLayer, int maskLayer = 0)
    {
        if (hangNode == null)
        {
            if (strPath != null)
            {
                GSELog.LogInfo("uiefx_ctrl UIEffectPlayController Sort hangNode == null, strPath:" + strPath);
            }
            return;
        }

        GameObject efxObj = FindPlayingEfxObj(hangNode, strPath);
        if (efxObj != null)
        {
            EffectSortingController sortCom = hangNode.GetComponent<EffectSortingController>();
            if (sortCom == null)
            {
                sortCom = hangNode.gameObject.AddComponent<EffectSortingController>();
            }
            sortCom.UseCustomSortingLayer(sortLayer, orderLayer, maskLayer);
            LuaUtil.PlayParticleSystem(efxObj.transform);
        }
    }

    /// <summary>
    /// Cached objects stay in mDictEfxs and are reused by the next Play of their path.
    /// </summary>
    public void HideAllPlayingEfx()
    {
        for (int i = mListPlayingEfxs.Count - 1; i >= 0; --i)
        {
            mListPlayingEfxs[i]._efxObj.SetActive(false);
        }
        mListPlayingEfxs.Clear();
    }

    /// <summary>
    /// A null or empty path removes every record in the list, from all hang nodes, not only from
    /// hangNode. A given path removes only the newest matching record and then stops.
    /// </summary>
    public void RemovePlayingEfx(Transform hangNode, string strPath)
    {
        if (hangNode == null)
        {
            return;
        }

        bool bRemoveAll = false;
        if (strPath == null || strPath == string.Empty)
        {
            bRemoveAll = true;
        }

        for (int i = mListPlayingEfxs.Count - 1; i >= 0; --i)
        {
            if (bRemoveAll)
            {
                mListPlayingEfxs[i]._efxObj.SetActive(false);
                mListPlayingEfxs.RemoveAt(i);
            }
            else
            {
                if (mListPlayingEfxs[i]._strPath == strPath && mListPlayingEfxs[i]._hangNode == hangNode)
                {
                    mListPlayingEfxs[i]._efxObj.SetActive(false);
                    mListPlayingEfxs.RemoveAt(i);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Appends each element not yet in psArr, in order; a null or empty array adds nothing.
    /// </summary>
    private void AddParticelSystemToArr(ParticleSystem[] ps, ref List<ParticleSystem> psArr)
    {
        if (ps != null && ps.Length > 0)
        {
            for (int i = 0; i < ps.Length; i++)
            {
                if (!psArr.Contains(ps[i]))
                {
                    psArr.Add(ps[i]);
                }
            }
        }
    }

    /// <summary>
    /// Divides the start size of each Hierarchy-scaled particle system by the absolute parentScale
    /// and by the absolute local x scale of the effect object. Example: start size 2, parentScale 2
    /// and local x scale 1 give 2 / 2 / 1 = 1. Nothing happens when no record matches.
    /// </summary>
    public void ResetParticleSizeWhenScalingHierarchy(Transform hangNode, string strPath, float parentScale)
    {
        if (hangNode == null)
        {
            if (strPath != null)
            {
                GSELog.LogInfo("uiefx_ctrl UIEffectPlayController Sort hangNode == null, strPath:" + strPath);
            }

            return;
        }

        GameObject efxObj = FindPlayingEfxObj(hangNode, strPath);
        if (efxObj != null)
        {
            //get an arr
            List<ParticleSystem> psArr = new List<ParticleSystem>();
            // Collects particle systems from the effect object and from its children.
            ParticleSystem[] ips = efxObj.GetComponents<ParticleSystem>();
            AddParticelSystemToArr(ips, ref psArr);
            ips = efxObj.GetComponentsInChildren<ParticleSystem>();
            AddParticelSystemToArr(ips, ref psArr);
            for (int i = 0; i < psArr.Count; i++)
            {
                if (psArr[i].scalingMode == ParticleSystemScalingMode.Hierarchy)
                {
                    psArr[i].startSize = psArr[i].startSize / Mathf.Abs(parentScale) / Mathf.Abs(efxObj.transform.localScale.x);
                }
            }

            // GSSimpleParticleSystem components get the same division, but only when their size
            // scale mode is Hierarchy; the root's component, which the children lookup also
            // returns, is divided once.
            GSSimpleParticleSystem component = efxObj.GetComponent<GSSimpleParticleSystem>();
            if (component != null && component.size.scaleMode == GSSimpleParticleSystem.ParticleSizeMode.Hierarchy)
            {
                component.startSize = component.startSize / Mathf.Abs(parentScale) / Mathf.Abs(efxObj.transform.localScale.x);
            }
            GSSimpleParticleSystem[] components = efxObj.GetComponentsInChildren<GSSimpleParticleSystem>();
            for (int i = 0; i < components.Length; i++)
            {
                if (components[i] != component && components[i].size.scaleMode == GSSimpleParticleSystem.ParticleSizeMode.Hierarchy)
                {
                    components[i].startSize = components[i].startSize / Mathf.Abs(parentScale) / Mathf.Abs(efxObj.transform.localScale.x);
                }
            }
        }
    }
}
