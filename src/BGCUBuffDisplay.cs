/*
 * Shows buff visuals on one unit. Each buff addition, possibly delayed, is looked up in the game
 * database and becomes particle effects bound to unit anchors, a body or material effect started
 * through LuaUnitUtil, or a timed fade. OnUpdate runs the pending queues every frame: async loads
 * finish in UpdateAsyncLoad and are bound by InitBuffEfx, delayed adds and delayed effect shows
 * count down, and removed effects wait out their disappear delay before being recycled. Live
 * effects are grouped by buff instance index in buffEfxs, which HasBuff, GetBuffLayer,
 * OnBuffSetActive and OnBuffRemove read. OnDisable and OnClearAllAnchorEffectBeforeRecycle send
 * the live and fading effects back through the object pool.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// buff表现组件
/// </summary>
public class BGCUBuffDisplay : BGCUCompElement
{
    /// <summary>
    /// Seconds left of a FadeOutByMat effect. OnBuffOPUnitEffect sets it from uefx_duration. While
    /// it is positive, OnUpdate repeats the fade-out call every frame.
    /// </summary>
    public float fideouteffectTime;      //淡入时间
    public float fideawayeffectTime;     //淡出时间
    public CSCUnitEffectCDesc curunitEffect;  // 当前淡入效果
    /// <summary>
    /// Reciprocal of the fade duration, e.g. a 0.5 s duration gives 2.0. A zero duration gives
    /// float infinity.
    /// </summary>
    public float fideoutspeed;        //淡入速度
    public float fideawayspeed;      //淡出速度

    /// <summary>
    /// Keyed by buff instance index, not buff ID. Two instances of one buff ID therefore get
    /// separate entries, and GetBuffLayer counts them.
    /// </summary>
    public Dictionary<int, BuffOne> buffEfxs = new Dictionary<int, BuffOne>();       //用于控制循环buff的状态
    /// <summary>
    /// Effects whose descriptor has a positive delay. They wait here for their countdown in
    /// OnUpdate before CreateBuffEfx runs.
    /// </summary>
    public List<ShowEfxOne> buffEfxsToBeShow = new List<ShowEfxOne>();
    /// <summary>
    /// Effects taken out of buffEfxs by OnBuffRemove. Each stays alive until its disappear delay
    /// elapses, then LuaUtil.RecycleRes recycles it.
    /// </summary>
    public List<RemoveEfxOne> efxsToBeRemove = new List<RemoveEfxOne>();
    /// <summary>
    /// Buff additions requested with an addDelay of 0.01 s or more. OnBuffAddImpl replays them when
    /// the delay runs out.
    /// </summary>
    public List<AddBuffOne> addBuff = new List<AddBuffOne>();

    private BGCUDataController bguData;

    public BGCUBuffDisplay(BGCUCompCache compCache) : base(compCache)
    {

    }

    /// <summary>
    /// buff控制组件
    /// </summary>
    private BGCUDataController BguData
    {
        get
        {
            // Fetched from the component cache on first use and cached afterwards.
            if(bguData == null)
            {
                bguData = compCache.CDataController;
            }

            return bguData;
        }
    }

    public override void OnDestroy()
    {
        // Only the cache reference is dropped here. Held effects are released by OnDisable or
        // OnClearAllAnchorEffectBeforeRecycle.
        compCache = null;
    }
    public override void OnDisable()
    {
        // Live buff effects are handed to the pool manager with 0.1f and the dictionary is
        // emptied. A unit shown again starts with no buff visuals.
        foreach (KeyValuePair<int, BuffOne> pair in buffEfxs)
        {        //隐藏英雄时删除buff
            List<GameObject> tEfx = pair.Value.efxs;
            
            for (int k = 0; k < tEfx.Count; k++)
            {
                BGObjectPoolManager.Instance.Destroy(tEfx[k], 0.1f);
            }
        }
        buffEfxs.Clear();

        // Fading effects are destroyed now instead of waiting out their remaining delay. Null
        // entries are skipped.
        for (int q = 0; q < efxsToBeRemove.Count; q++)
        {
            if (efxsToBeRemove[q].efx != null)
            {
                BGObjectPoolManager.Instance.Destroy(efxsToBeRemove[q].efx, 0.1f);
            }
        }
        efxsToBeRemove.Clear();

        // Queued adds and in-flight loads are discarded, so a load finishing later cannot attach
        // an effect to the hidden unit.
        addBuff.Clear();
        asyncLoadEfxs.Clear();
    }

    public override void OnUpdate()
    {
        // Requests that CreateBuffEfx queues later in this same update are first polled on the
        // next frame.
        UpdateAsyncLoad();

        for(int i=0;i< addBuff.Count; ++i)
        {
            AddBuffOne tOne = addBuff[i];
            // Counts down by the frame time. E.g. an addDelay of 0.25 s with 0.1 s frames goes
            // 0.15, 0.05, -0.05 and fires on the third update.
            tOne.addDelay -= Time.deltaTime;
            if (tOne.addDelay <= 0)
            {
                OnBuffAddImpl(tOne.buffID,tOne.buffInstIdx,tOne.quality,tOne.caster,tOne.exitTime, tOne.buffSkinID);
                addBuff.RemoveAt(i);
            }
        }

        for (int i = 0; i < efxsToBeRemove.Count; ++i)
        {
            RemoveEfxOne toRemove = efxsToBeRemove[i];
            // delayTime is a double from LuaUtil.GetEfxDisapearDelay. The float frame time is
            // widened before the subtraction.
            toRemove.delayTime -= Time.deltaTime;
            if (toRemove.delayTime <= 0)
            {
                LuaUtil.RecycleRes(toRemove.efx);
                efxsToBeRemove.RemoveAt(i);
            }
        }

        for (int i = 0; i < buffEfxsToBeShow.Count; ++i)
        {
            ShowEfxOne toShow = buffEfxsToBeShow[i];
            toShow.delayTime -= Time.deltaTime;
            if (toShow.delayTime <= 0)
            {
                // Reuses the scaleRatio and quality computed in OnBuffAddImpl, so the effect is
                // sized as it was when the buff was added.
                CreateBuffEfx(toShow.buffID, toShow.efx,toShow.buffInstIdx,toShow.scaleRatio,toShow.quality,toShow.buffSkinID);
                buffEfxsToBeShow.RemoveAt(i);
            }
        }

        //时间减小
        if (fideouteffectTime > 0)
        {
            // The timer can drop below zero on its last frame. From then on the outer check stops
            // the calls.
            fideouteffectTime -= Time.deltaTime;
            if (curunitEffect != null)
            {
                LuaUnitUtil.FideOutEffectStart(this.gameObject.GetInstanceID(), 11, -1, curunitEffect.efx1,
                        curunitEffect.uefx_delay, fideoutspeed);
            }
        }
        if (fideawayeffectTime > 0)
        {
            fideawayeffectTime -= Time.deltaTime;
            if (curunitEffect != null)
            {
                LuaUnitUtil.FideAwayEffectStart(this.gameObject.GetInstanceID(), 11, -1, curunitEffect.efx1,
                        curunitEffect.uefx_delay, fideawayspeed);
            }
        }

    }

    /// <summary>
    /// Resolves the prefab, anchor index and anchor flags for one effect descriptor and starts an
    /// async load. The effect is bound to the unit later, in UpdateAsyncLoad and InitBuffEfx.
    /// </summary>
    private void CreateBuffEfx(int buffID,CSCBuffCEfxDesc efxDesc,int buffInstIdx,float scaleRatio,int quality,int buffSkinID)
    {
        // Unless the cache manager allows several per instance, an instance already in buffEfxs
        // gets no more effects. Entries appear only when a load completes, so effects queued
        // before then pass this check.
        if (!BGResCacheManager.Instance.multiSameBuff && buffEfxs != null && buffEfxs.ContainsKey(buffInstIdx))
        {
            return;
        }

        // The test is greater-than, so with a limit of 5 a new effect is refused only once 6
        // instances are held.
        if (buffEfxs.Count > BGResCacheManager.Instance.limitedBuffSameTime)
        {
            return;
        }

        String prefabName = efxDesc.prefab_name;
        bool scaleEFx = true;

        // scaleEFx stays true only for a ratio of exactly 1. Any real scaling clears the SCALE
        // flag, and InitBuffEfx applies scaleRatio only when that flag is clear.
        if (Mathf.Abs(scaleRatio - 1.0f) > Mathf.Epsilon)
        {
            scaleEFx = false;
        }

        int anchorIndex = 0;

        // Linear search for the descriptor's anchor name. If nothing matches, index 0 is used.
        for (int i = 0; i < U1ConstDefine.U1UnitAnchors.Length; ++i)
        {
            if (U1ConstDefine.U1UnitAnchors[i] == efxDesc.anchor)
            {
                anchorIndex = i;
                break;
            }
        }

        bool followAnchor = true;

        if (efxDesc.not_follow_anchor == 1)
        {
            followAnchor = false;
        }

        bool rotation = true;

        // Default lifetime of 3 s handed to the anchor. The hit-effect branch below replaces it.
        float t_totalTime = 3.0f;

        // Bits from PackEfxAnchorAttr: follow 1, rotation 2, scale 4, dead 8. E.g. follow,
        // rotation and scale pack to 7.
        int packedAnchorParam = PackEfxAnchorAttr(followAnchor, rotation, scaleEFx, false);

        BGCUDataController bgUData = compCache.CDataController;
        var unitDesc = bgUData.unitCDesc;
        // Simple state 23, together with is_hit_efx and a non-empty unit hit_efx, selects the
        // unit's own hit effect.
        bool isInDeathState = bgUData.BUHasSimpleState(23);

        // The hit effect lasts at least 1 s and uses the unit's hit anchor, or the "root" key when
        // that is empty. Its flags are follow, rotation and dead without scale, packing to 11, so
        // InitBuffEfx applies scaleRatio to it.
        if (efxDesc.is_hit_efx > 0 && isInDeathState && unitDesc.hit_efx != string.Empty)
        {
            prefabName = unitDesc.hit_efx;
            t_totalTime = Mathf.Max(unitDesc.hit_efx_duration, 1.0f);
            var t_hitAnchorKey = unitDesc.hit_efx_anchor;
            if (t_hitAnchorKey == null || t_hitAnchorKey.Length == 0)
            {
                t_hitAnchorKey = "root";
            }
            // If the key is not in unitAnchors, TryGetValue sets anchorIndex to 0.
            DeathDisplayUtil.unitAnchors.TryGetValue(t_hitAnchorKey, out anchorIndex);
            packedAnchorParam = PackEfxAnchorAttr(true, true, false, true);
        }


        // The request is only recorded here. UpdateAsyncLoad polls it every frame.
        AsyncPoolCreateObjectRequest asyncLoadRequest = LuaUtil.AsyncCreateEffectByQuality(quality, prefabName, -1.0f);
        BuffEfxInfo info = new BuffEfxInfo();
        info.buffID = buffID;
        info.efxDesc = efxDesc;
        info.duration = t_totalTime;
        info.buffInstIdx = buffInstIdx;
        info.anchorIdx = anchorIndex;
        info.scaleRatio = scaleRatio;
        info.buffSkinID = buffSkinID;
        info.asyncRequest = asyncLoadRequest;
        info.packedAnchorParam = packedAnchorParam;
        asyncLoadEfxs.Add(info);
    }

    /// <summary>
    /// Carries everything InitBuffEfx needs once the async load finishes, alongside the load
    /// request.
    /// </summary>
    public class BuffEfxInfo
    {
        public int buffID;
        public int buffInstIdx;
        public float scaleRatio;
        public int buffSkinID;
        public float duration;
        public int anchorIdx;
        public CSCBuffCEfxDesc efxDesc;
        public int packedAnchorParam;
        public AsyncPoolCreateObjectRequest asyncRequest;
    }

    /// <summary>
    /// Pending async loads. OnBuffRemove drops the entries of a removed instance so a late load
    /// cannot restore its effects.
    /// </summary>
    private List<BuffEfxInfo> asyncLoadEfxs = new List<BuffEfxInfo>();        

    public void UpdateAsyncLoad()
    {
        // Walks backwards so RemoveAt does not shift entries not yet visited. Entries without a
        // request are dropped.
        for (int idx = asyncLoadEfxs.Count - 1; idx >= 0; --idx)
        {
            BuffEfxInfo curInfo = asyncLoadEfxs[idx];

            if (curInfo.asyncRequest == null)
            {
                asyncLoadEfxs.RemoveAt(idx);
                continue;
            }

            // A false result from Update() is treated as completion. The object is then bound even
            // if it is null, and InitBuffEfx ignores a null.
            if (!curInfo.asyncRequest.Update())
            {
                var asyncGo = curInfo.asyncRequest.GetObject() as UnityEngine.GameObject;

                InitBuffEfx(curInfo,asyncGo);
                asyncLoadEfxs.RemoveAt(idx);
            }
        }
    }

    public void InitBuffEfx(BuffEfxInfo info,GameObject efx)
    {
        if (efx == null)
        {
            return;
        }

        // Effects of one instance accumulate in one BuffOne. The first effect creates the entry
        // with scale 1.
        if (buffEfxs.ContainsKey(info.buffInstIdx))
        {
            buffEfxs[info.buffInstIdx].efxs.Add(efx);
        }
        else
        {
            BuffOne tBuff = new BuffOne();
            tBuff.buffID = info.buffID;
            tBuff.buffSkinID = info.buffSkinID;
            tBuff.efxs = new List<GameObject>();
            tBuff.efxs.Add(efx);
            tBuff.scaleRatio = 1.0f;
            buffEfxs[info.buffInstIdx] = tBuff;
        }
        // Attaches to the anchor with the duration and packed flags chosen in CreateBuffEfx.
        LuaUnitUtil.OnAddEfxToAnchor(this.gameObject.GetInstanceID(), efx.GetInstanceID(), info.anchorIdx,
                        info.duration, info.packedAnchorParam, true, -1);

        bool scaleZeroEFx = LuaUtil.ParseBoolAttr(info.packedAnchorParam, U1AETABoolAttr.SCALE);

        // A clear SCALE bit means the ratio differed from 1 or the hit-effect path ran. The ratio
        // is then applied to the transform and the particles, and stored so OnBuffSetActive can
        // restore it.
        if (!scaleZeroEFx)
        {
            LuaUtil.GObjSetScale(efx, info.scaleRatio, info.scaleRatio, info.scaleRatio);
            LuaUtil.ParticleScale(efx, info.scaleRatio);
            buffEfxs[info.buffInstIdx].scaleRatio = info.scaleRatio;
        }

        // UI effects get the scene's UI camera as their canvas camera, provided both the Canvas
        // and the camera exist.
        if (info.efxDesc.ui_efx == 1)
        {
            Canvas tCanvas = efx.GetComponent<Canvas>();
            if (tCanvas != null)
            {
                GameObject t_UICamera = U1SceneObjs.UICamera;
                if (t_UICamera != null)
                {
                    tCanvas.worldCamera = t_UICamera.GetComponent<Camera>();
                }
            }
        }

        // An EfxPosFix on the effect, if present, is pointed at this unit's transform.
        EfxPosFix rePos = efx.GetComponent<EfxPosFix>();

        if (rePos != null)
        {
            rePos.SetTarget(this.transform);
        }

        // Effects of buff 3000006 are scaled to zero right after setup, the same state
        // OnBuffSetActive(false) produces.
        if (info.buffID == 3000006)
        {
            LuaUtil.GObjSetScale(efx, 0, 0, 0);
            LuaUtil.ParticleScale(efx, 0);
        }
    }

    /// <summary>
    /// Counts the instances in buffEfxs that carry the ID, one per instance index whatever its
    /// effect count. Queued adds and loads still in flight are not counted.
    /// </summary>
    public int GetBuffLayer(int buffID)
    {
        int result = 0;
        foreach (KeyValuePair<int, BuffOne> pair in buffEfxs)
        {
            if (buffEfxs[pair.Key].buffID == buffID)
            {
                result++;
            }
        }
        return result;
    }

    /// <summary>
    /// True when any instance in buffEfxs carries the ID. Queued adds and loads still in flight do
    /// not count.
    /// </summary>
    public bool HasBuff(int buffID)
    {
        bool result = false;
        foreach (KeyValuePair<int, BuffOne> pair in buffEfxs)
        {
            if (buffEfxs[pair.Key].buffID == buffID)
            {
                result = true;
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// Delays under 0.01 s apply at once. Longer ones are stored in addBuff and replayed by
    /// OnUpdate.
    /// </summary>
    public void OnBuffAdd(int buffID,int buffInstIdx,int quality, int caster, float exitTime, float addDelay = 0,int buffSkinID = 0)
    {
        if (addDelay < 0.01f)
        {
            OnBuffAddImpl(buffID, buffInstIdx, quality, caster, exitTime, buffSkinID);
        }
        else
        {
            AddBuffOne tBuff = new AddBuffOne();
            tBuff.buffID = buffID;
            tBuff.buffInstIdx = buffInstIdx;
            tBuff.quality = quality;
            tBuff.caster = caster;
            tBuff.exitTime = exitTime;
            tBuff.addDelay = addDelay;
            tBuff.buffSkinID = buffSkinID;
            addBuff.Add(tBuff);
        }
    }

    private void OnBuffAddImpl(int buffID, int buffInstIdx, int quality, int caster, float exitTime, int buffSkinID)
    {

        // A skin descriptor, when it resolves, replaces the buff's own. The buff ID is still used
        // for the duplicate check and stored with the effects.
        CSCBuffCDesc buffDesc = CSCGameDB.GetInstance().GetBuffCDesc(buffID);
        CSCBuffCDesc buffSkinCDesc = CSCGameDB.GetInstance().GetBuffCDesc(buffSkinID);

        if(buffSkinCDesc !=null )
        {
            buffDesc = buffSkinCDesc;
        }

        if (buffDesc == null)
            return;
        //这里会平添开销，因为每次addbuff都会遍历buff，暂时处理为传入buffid，然后buff表现组件负责判断。
        if (HasBuff(buffID))
        {
            return;
        }

        if (buffDesc.is_influence_by_effect_quality > 0)
        {
            quality = 1;
        }
        // disp_type 1 creates effects synchronously, and 3 goes to OnBuffOPCasterLine and returns.
        // 2 starts a body effect and then falls through to the per-effect creation below, and any
        // other value goes straight there.
        int dispType = buffDesc.disp_type;
        if (dispType == 1)
        {
            OnBuffOPBase(buffID, buffInstIdx, buffDesc, quality,exitTime, buffSkinID);
            return;
        }
        else if (dispType == 2)
        {
            // disp_param1 is converted to the unit effect ID, which the callee receives in its
            // buffInstIdx parameter.
            OnBuffOPUnitEffect(System.Convert.ToInt32(buffDesc.disp_param1), buffDesc, quality, false,exitTime);
        }
        else if (dispType == 3)
        {
            OnBuffOPCasterLine(buffInstIdx, buffDesc, quality,caster, exitTime);
            return;
        }

        float scaleRatio = 1.0f;

        if (buffDesc.is_scale_with_parent > 0)
        {
            // Parent scaling uses 1.7 times the visual radius, and a non-zero descriptor scale
            // multiplies it. E.g. radius 1 and scale 0.5 give 0.85.
            scaleRatio = BguData.visualRadius * 1.7f;
        }

        if (buffDesc.scale != 0.0)
        {
            scaleRatio = scaleRatio * buffDesc.scale;
        }

        for (int j = 0; j < buffDesc.efxs.Length; ++j)
        {
            CSCBuffCEfxDesc tEfx = buffDesc.efxs[j];

            if(tEfx == null)
            {
                continue;
            }

            // Effects with no delay start loading now. The others wait in buffEfxsToBeShow with
            // the same arguments.
            if (tEfx.delay <= 0)
            {
                CreateBuffEfx(buffID, tEfx,buffInstIdx,scaleRatio,quality,buffSkinID);
            }
            else
            {
                ShowEfxOne show = new ShowEfxOne();
                show.buffID = buffID;
                show.efx = tEfx;
                show.delayTime = tEfx.delay;
                show.buffInstIdx = buffInstIdx;
                show.scaleRatio = scaleRatio;
                show.quality = quality;
                show.buffSkinID = buffSkinID;
                buffEfxsToBeShow.Add(show);
            }
        }
    }


    /// <summary>
    /// Starts fading out an instance's effects, cancels anything still queued for it and stops a
    /// disp_type 2 body effect.
    /// </summary>
    public void OnBuffRemove(int buffID,int buffInstIdx,int quality)
	{
	    int tBuffID = buffID;
        int tBuffSkinID = 0;
        
	    // When the instance is known, its stored buff and skin IDs win over the passed buffID, so
	    // the descriptor matches what was shown.
	    if (buffEfxs.ContainsKey(buffInstIdx))
	    {
	        tBuffID = buffEfxs[buffInstIdx].buffID;
            tBuffSkinID = buffEfxs[buffInstIdx].buffSkinID;

            List<GameObject> tEfx = buffEfxs[buffInstIdx].efxs;
            for (int i = 0; i < tEfx.Count; ++i)
            {
                // Each effect keeps living for its disappear delay with its trails stopped now.
                // OnUpdate recycles it afterwards.
                double delayTime = LuaUtil.GetEfxDisapearDelay(tEfx[i]);
                RemoveEfxOne toRemove = new RemoveEfxOne();
                toRemove.delayTime = delayTime;
                toRemove.efx = tEfx[i];
                LuaUtil.StopTrailEffect(tEfx[i]);
                efxsToBeRemove.Add(toRemove);
            }
            buffEfxs.Remove(buffInstIdx);
        }
        // Clearing by instance index means a delayed add, a delayed show or a load in flight for
        // this instance never appears.
        addBuff.RemoveAll(one => one.buffInstIdx == buffInstIdx);
        buffEfxsToBeShow.RemoveAll(one => one.buffInstIdx == buffInstIdx);
        asyncLoadEfxs.RemoveAll(one => one.buffInstIdx == buffInstIdx);

        CSCBuffCDesc tBuff = CSCGameDB.GetInstance().GetBuffCDesc(tBuffID);
        var tBuffSkinCDesc = CSCGameDB.GetInstance().GetBuffCDesc(tBuffSkinID);

        if(tBuffSkinCDesc != null)
        {
            tBuff = tBuffSkinCDesc;
        }

        if (tBuff == null)
            return;

        // Only disp_type 2 needs an explicit undo. It goes through the same unit-effect lookup
        // with remove set.
        if (tBuff.disp_type == 2)
        {
            OnBuffOPUnitEffect(System.Convert.ToInt32(tBuff.disp_param1), tBuff, quality, true, -1);
        }
	} // end of OnBuffRemove

    /// <summary>
    /// Hides by scaling every effect of matching instances to zero and shows by restoring the
    /// scaleRatio stored in BuffOne. No effect is destroyed.
    /// </summary>
    public void OnBuffSetActive(int buffID,bool active)
    {
        foreach (var pair in buffEfxs)
        {
            if(pair.Value.buffID == buffID)
            {
                if (active)
                {
                    var tOne = pair.Value;
                    List<GameObject> tEfx = pair.Value.efxs;
                    for (int k = 0; k < tEfx.Count; k++)
                    {
                        LuaUtil.GObjSetScale(tEfx[k], tOne.scaleRatio, tOne.scaleRatio, tOne.scaleRatio);
                        LuaUtil.ParticleScale(tEfx[k], tOne.scaleRatio);
                    }
                }
                else
                {
                    List<GameObject> tEfx = pair.Value.efxs;
                    for (int k = 0; k < tEfx.Count; k++)
                    {
                        LuaUtil.GObjSetScale(tEfx[k], 0, 0, 0);
                        LuaUtil.ParticleScale(tEfx[k], 0);
                    }
                }
            }
        
        }
    }

    /// <summary>
    /// A delayed effect show, holding the arguments CreateBuffEfx needs once delayTime reaches
    /// zero.
    /// </summary>
    public class ShowEfxOne
    {
        public int buffID;
        public CSCBuffCEfxDesc efx;
        public float delayTime;
        public int buffInstIdx;
        public float scaleRatio;
        public int quality;
        public int buffSkinID;

    }

    /// <summary>
    /// An effect waiting for its disappear delay before OnUpdate recycles it.
    /// </summary>
    public class RemoveEfxOne
    {
        public GameObject efx;
        public double delayTime;
    }

    /// <summary>
    /// The live effects of one buff instance, stored in buffEfxs under the instance index.
    /// </summary>
    public class BuffOne
    {
        public int buffID;
        public List<GameObject> efxs;
        public int buffSkinID;//每个buff可能同时拥有buff和皮肤buff表现，以表现buffid为准，保存表现所属的buff数据id
        /// <summary>
        /// The scale OnBuffSetActive restores. It stays 1 unless InitBuffEfx applied a ratio.
        /// </summary>
        public float scaleRatio;
    }

    /// <summary>
    /// The arguments of a delayed OnBuffAdd call. addDelay counts down in OnUpdate.
    /// </summary>
    public class AddBuffOne
    {
        public int buffID;
        public int buffInstIdx;
        public int quality;
        public int caster;
        public float exitTime;
        public float addDelay;
        public int buffSkinID;
    }

    /// <summary>
    /// Sums bit flags: follow 1, rotation 2, scale 4, dead 8. E.g. (true, false, true, false)
    /// returns 5.
    /// </summary>
    private int PackEfxAnchorAttr(bool follow,bool rotation,bool scale,bool dead)
    {
        int res = 0;

        if (follow)
        {
            res++;
        }

        if (rotation)
        {
            res += 2;
        }

        if (scale)
        {
            res += 4;
        }

        if (dead)
        {
            res += 8;
        }

        return res;
    }

    /// <summary>
    /// Creates effects synchronously at the unit's position, or at its hit anchor, instead of
    /// attaching them. The instance is registered in buffEfxs at once.
    /// </summary>
    private void OnBuffOPBase(int buffID, int buffInstIdx, CSCBuffCDesc buffCDesc, int quality,float exitTime, int buffSkinID)
    {
        BuffOne newBuffOne = new BuffOne();
        newBuffOne.buffID = buffID;
        newBuffOne.buffSkinID = buffSkinID;
        newBuffOne.scaleRatio = 1.0f;
        newBuffOne.efxs = new List<GameObject>();

        for (int j = 0; j < buffCDesc.efxs.Length; ++j)
        {
            CSCBuffCEfxDesc t_efx = buffCDesc.efxs[j];

            if (t_efx == null)
            {
                continue;
            }

            string prefabName = t_efx.prefab_name;
            // Lifetime is the buff's exitTime passed to the loader unless the hit-effect path
            // replaces it.
            float totalTime = exitTime;
            Vector3 anchorPos = transform.position;
            Quaternion anchorRotation = transform.rotation;

            BGCUDataController bgUData = compCache.CDataController;
            var unitDesc = bgUData.unitCDesc;
            bool isInDeathState = bgUData.BUHasSimpleState(23);

            if (t_efx.is_hit_efx > 0 && isInDeathState && unitDesc.hit_efx != string.Empty)
            {
                prefabName = unitDesc.hit_efx;
                totalTime = Mathf.Max(unitDesc.hit_efx_duration, 1.0f);
                var t_hitAnchorKey = unitDesc.hit_efx_anchor;
                if (t_hitAnchorKey == null || t_hitAnchorKey.Length == 0)
                {
                    t_hitAnchorKey = "root";
                }

                int hitAnchorIdx = 0;
                DeathDisplayUtil.unitAnchors.TryGetValue(t_hitAnchorKey, out hitAnchorIdx);
                var t_hitAnchor = bgUData.GetAnchorByIndex(hitAnchorIdx);
                // Unity's bool conversion is false for a missing or destroyed anchor. The position
                // then stays at the unit's transform.
                if ((bool) t_hitAnchor)
                {
                    anchorPos = t_hitAnchor.position;
                    anchorRotation = t_hitAnchor.rotation;
                }
            }

            int destroyExceed = 0;
            GameObject pefab = LuaUtil.AsyncLoaderCreateEffectByQuality(quality, prefabName, totalTime, out destroyExceed);

            // Failed loads are skipped. The instance is still registered, possibly with no
            // effects.
            if (pefab == null)
            {
                continue;
            }
            newBuffOne.efxs.Add(pefab);
            pefab.transform.position = anchorPos;
            if (t_efx.inherit_rot != 0)
            {
                pefab.transform.rotation = anchorRotation;
            }
        }
        // Dictionary.Add throws if the instance index is already present.
        buffEfxs.Add(buffInstIdx, newBuffOne);
    }

    /// <summary>
    /// Looks up a unit effect by the ID passed as buffInstIdx. It starts or stops a body effect
    /// chosen by uefxclass, and each class passes its own fixed type code to LuaUnitUtil.
    /// </summary>
    private void OnBuffOPUnitEffect(int buffInstIdx, CSCBuffCDesc buffCDesc, int quality, bool remove, float exitTime)
    {
        CSCUnitEffectCDesc unitEffectDesc = CSCGameDB.GetInstance().GetUnitEffectCDesc(buffInstIdx);
        if (unitEffectDesc == null)
        {
            return;
        }
        if (unitEffectDesc.uefxclass == "ChangeTex")
        {
            if (remove)
            {
                LuaUnitUtil.OnBodyEffectStop(this.gameObject.GetInstanceID(), 3, unitEffectDesc.efx1);
            }
            else
            {
                LuaUnitUtil.OnBodyEffectStart(this.gameObject.GetInstanceID(), 3, -1, unitEffectDesc.efx1,
                    0.0f, false, 0, unitEffectDesc.efx2, unitEffectDesc.efx3, null);
            }
        }
        else if (unitEffectDesc.uefxclass == "ChangeMat")
        {
            if (remove)
            {
                LuaUnitUtil.OnBodyEffectStop(this.gameObject.GetInstanceID(), 6, unitEffectDesc.efx1);
            }
            else
            {
                LuaUnitUtil.OnBodyEffectStart(this.gameObject.GetInstanceID(), 6, -1, unitEffectDesc.efx1,
                unitEffectDesc.uefx_delay, unitEffectDesc.death_reason > 0, 0, null, null, unitEffectDesc);
            }
        }
        else if (unitEffectDesc.uefxclass == "Flicker")
        {
            if (remove)
            {
                LuaUnitUtil.OnBodyEffectStop(this.gameObject.GetInstanceID(), 7, null);
            }
            else
            {
                LuaUnitUtil.OnBodyEffectStart(this.gameObject.GetInstanceID(), 7, -1, null,
                    0.0f, false, unitEffectDesc.efx1_duration, "", "", null);
            }
        }
        else if (unitEffectDesc.uefxclass == "Shine")
        {
            if (remove)
            {
                LuaUnitUtil.OnBodyEffectStop(this.gameObject.GetInstanceID(), 8, null);
            }
            else
            {
                // Shine passes half of uefx_duration in the slot ChangeMat uses for uefx_delay,
                // and the full duration after it. E.g. 2 s gives 1 s and 2 s.
                LuaUnitUtil.OnBodyEffectStart(this.gameObject.GetInstanceID(), 8, -1, null,
                    unitEffectDesc.uefx_duration * 0.5f, false, unitEffectDesc.uefx_duration, "", "", null);
            }
        }
        else if (unitEffectDesc.uefxclass == "Animation")
        {
            if (remove)
            {
                LuaUnitUtil.OnBodyEffectStop(this.gameObject.GetInstanceID(), 9, null);
            }
            else
            {
                LuaUnitUtil.OnBodyEffectStart(this.gameObject.GetInstanceID(), 9, -1, unitEffectDesc.efx1,
                    unitEffectDesc.uefx_duration * 0.5f, false, 0, "", "", unitEffectDesc);
            }
        }
        else if (unitEffectDesc.uefxclass == "MaterialProperty")
        {
            if (remove)
            {
                LuaUnitUtil.OnBodyEffectStop(this.gameObject.GetInstanceID(), 10, unitEffectDesc.efx1);
            }
            else
            {
                LuaUnitUtil.OnBodyEffectStart(this.gameObject.GetInstanceID(), 10, -1, unitEffectDesc.efx1,
                    0.0f, false, 0, unitEffectDesc.efx2, unitEffectDesc.efx3, unitEffectDesc);
            }
        }
        else if (unitEffectDesc.uefxclass == "UnitQuality")
        {
            // Redirects to another unit effect: efx2 when the resource quality level is 2,
            // otherwise efx1. It recurses with the same remove flag.
            if (((int) BGResCacheManager.Instance.GetUnitResQualityLevel()) == 2)
            {
                OnBuffOPUnitEffect(System.Convert.ToInt32(unitEffectDesc.efx2), buffCDesc, quality, remove,exitTime);
            }
            else
            {
                OnBuffOPUnitEffect(System.Convert.ToInt32(unitEffectDesc.efx1), buffCDesc, quality, remove,exitTime);
            }
        }
        else if (unitEffectDesc.uefxclass == "FadeOutByMat")
        {
            // Fades have no stop. A removal leaves the timer running until it reaches zero.
            if (remove)
            {

                return;

            }
            fideouteffectTime = unitEffectDesc.uefx_duration;
            fideoutspeed = 1.0f / fideouteffectTime;
            // curunitEffect is shared by both fades, so a newer fade replaces the descriptor the
            // other timer uses.
            curunitEffect = CSCGameDB.GetInstance().GetUnitEffectCDesc(buffInstIdx);
        }
        else if (unitEffectDesc.uefxclass == "FadeAwayByMat")
        {
            if (remove)
            {
                return;
            }
            fideawayeffectTime = unitEffectDesc.uefx_duration;
            fideawayspeed = 1.0f / fideawayeffectTime;
            curunitEffect = CSCGameDB.GetInstance().GetUnitEffectCDesc(buffInstIdx);
        }

    }


    private void OnBuffOPCasterLine(int buffInstIdx, CSCBuffCDesc buffCDesc, int quality, int castID, float exitTime)
    {
    }

    /// <summary>
    /// 
    /// 回收前销毁所有绑定到锚点的特效
    /// 这里销毁单位身上所有的特效
    /// </summary>
    [NoToLuaAttribute]
	public void OnClearAllAnchorEffectBeforeRecycle()
	{
        // Hands every live and fading effect to the pool manager with -1 rather than the 0.1f used
        // in OnDisable.
        foreach(KeyValuePair<int,BuffOne> pair in buffEfxs)
        {
            var tEfx = buffEfxs[pair.Key].efxs;
            for (int k = 0; k < tEfx.Count; ++k)
            {
                BGObjectPoolManager.Instance.Destroy(tEfx[k], -1);
            }
        }

        buffEfxs.Clear();

        for (int q = 0; q < efxsToBeRemove.Count; ++q)
        {
            BGObjectPoolManager.Instance.Destroy(efxsToBeRemove[q].efx, -1);
        }
        efxsToBeRemove.Clear();
    }

}
