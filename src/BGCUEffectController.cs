/*
 * Drives a unit's visual effects through four collections. Body-effect handlers are ticked every
 * frame until their duration or end delay runs out. One-shot effect controllers come from
 * OnEffectStart. Standby particles are parented to anchors and shown or hidden through a stop
 * counter. Anchor effects can expire. Every frame, OnUpdate advances the handlers, and once per
 * checkInterval it prunes expired anchor entries and finished sub-effects. Shader property changes
 * go through the data controller, and original float values can be cached first so they can be
 * restored later.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class BGCUEffectController : BGCUCompElement
{
    /// <summary>
    /// Tracks an effect attached to an anchor. An endTime of -1 means it never expires;
    /// destroyOnDead decides whether a non-forced clear returns it to the pool or only deactivates
    /// it.
    /// </summary>
    class AnchorEffectInfo
    {
        public GameObject efx;
        public bool destroyOnDead;
        public float endTime;
    }
    /// <summary>
    /// Wraps a running body-effect handler. endDelay is the fade-out time after a stop request, and
    /// hasTriggerEnd marks that the stop has been requested so OnUpdate starts counting endDelay
    /// down.
    /// </summary>
    public class RunningHandlerInfo
    {
        public BGCUEffectEventHandler handler;
        public float endDelay;
        public bool hasTriggerEnd;
    }
    private BGCUDataController dataCtrl    = null;
    private BGCUFOWRenderers   fowRenderer = null;
    private float checkTimer = 0;
    /// <summary>
    /// Anchor-effect expiry and sub-effect pruning run once per this many seconds, not every frame.
    /// </summary>
    private float checkInterval = 1.0f;
    public  float unitAlpha = 1.0f;

    public List<RunningHandlerInfo>   runningEffectHandlers = new List<RunningHandlerInfo>();

    private List<Transform>                 subParticle    = new List<Transform>();
    private List<AnchorEffectInfo>          anchorEfxInfos = new List<AnchorEffectInfo>();
	private List<BaseEffectController>      subEffects     = new List<BaseEffectController>();
    /// <summary>
    /// Standby particles are shown only when this counter is zero or below. It starts at 1, so
    /// particles stay hidden until a StartSubParticle call brings it to 0.
    /// </summary>
    private int                             stopEffectCounter = 1;

    // NewMat参数支持动画，记录初始值便于还原
    private Dictionary<string, float>       srcFloat = new Dictionary<string, float>();

    public BGCUEffectController(BGCUCompCache compCache) : base(compCache)
    {
        // The fog-of-war renderer is taken once at construction, while the data controller is
        // resolved lazily on first use.
        fowRenderer = compCache.CFOWRenderers;
    }

    private Renderer SkinnedRenderer
    {
        get { return DataCtrl.MeshRenderer; }
    }

    /// <summary>
    /// 数据控制类
    /// </summary>
    private BGCUDataController DataCtrl
    {
        get
        {
            if (dataCtrl == null)
            {
                dataCtrl = compCache.CDataController;
            }
            return dataCtrl;
        }
    }

    /// <summary>
    /// 迷雾视图
    /// </summary>
    private BGCUFOWRenderers FowRenderer
    {
        get
        {
            return fowRenderer;
        }
    }

    public override void OnDestroy()
    {
        compCache = null;
    }

    public override void OnEnable()
    { 
        // The list is emptied without calling OnStop, and the counter goes back to its hidden
        // starting value.
        subEffects.Clear();
        stopEffectCounter = 1;
    }

    public override void OnDisable()
    {
        // effect event
        for (int i = 0; i < runningEffectHandlers.Count; i++)
        {
            try
            {
                if (runningEffectHandlers[i].handler.OnFinishEventDel != null)
                {
                    runningEffectHandlers[i].handler.OnFinishEventDel();
                }
            }
            catch (Exception e)
            {
                GSELog.LogImpt(e.ToString());
            }
        }
        runningEffectHandlers.Clear();
        // Re-activates the direct children, which reverses any HideRenderer call before the unit
        // is reused.
        for (int i = 0; i < transform.childCount; ++i )
        {
            Transform child = transform.GetChild(i);
            if( child )
            {
                child.gameObject.SetActive(true);
            }
        }

        // 子粒子效果
        for (int i = 0; i < subParticle.Count; ++i)
        {
            try
            {
                if( subParticle[i]!=null && subParticle[i].gameObject != null )
                {
                    // Standby particles go back to the pool after a short 0.1 second delay.
                    BGObjectPoolManager.Instance.Destroy(subParticle[i].gameObject, 0.1f);
                }
            }
            catch (Exception e)
            {
                GSELog.LogImpt(e.ToString());
            }
        }
        subParticle.Clear();

        ClearSubEffects();
        ClearAnchorEffects(true);
    }

    public override void OnUpdate()
    {
        // Walks backward because finished handlers are removed during the walk. Each pass runs the
        // update callback first, then the end-delay countdown, then the duration countdown.
        for (int i = runningEffectHandlers.Count - 1; i >= 0; i--)
        {
            RunningHandlerInfo tempInfo = runningEffectHandlers[i];
            BGCUEffectEventHandler h = tempInfo.handler;
            if (h.OnUpdateEventDel != null)
            {
                h.OnUpdateEventDel(Time.deltaTime);
            }

            // 有些效果需要立时结束，例如 fadeOut
            if( tempInfo.hasTriggerEnd == true && tempInfo.endDelay > 0.0f )
            {
                tempInfo.endDelay -= Time.deltaTime;

                // Example: a handler stopped with endDelay 0.5 gets its finish callback about 0.5
                // seconds after the stop, whatever duration it still has.
                if (tempInfo.endDelay < 0.0f )
                {
                    if (h.OnFinishEventDel != null)
                    {
                        h.OnFinishEventDel();
                    }
                    runningEffectHandlers.Remove(tempInfo);
                    continue;
                }
            }

            // duration 小于0代表永久效果
            if(h.duration < 0.0f)
            {
                continue;
            }
            h.duration -= Time.deltaTime;
            
            // Example: duration 2 with endDelay 0.5 was stored as 2.5, so if no stop arrives, the
            // handler finishes 2.5 seconds after it started.
            if (h.duration <= 0)
            {
                if (h.OnFinishEventDel != null)
                {
                    h.OnFinishEventDel();
                }

                runningEffectHandlers.Remove(tempInfo);
            }
        }

        checkTimer -= Time.deltaTime;
        if( checkTimer <=0 )
        {
            checkTimer = checkInterval;
            // Expired entries are dropped from the list only; the effect object itself is not
            // touched here. Entries with endTime -1 are kept.
            for( int i =anchorEfxInfos.Count-1;i>=0;--i )
            {
                if( anchorEfxInfos[i].endTime > 0 && anchorEfxInfos[i].endTime < Time.time )
                {
                    anchorEfxInfos.RemoveAt(i);
                }
            }
            for( int i =subEffects.Count-1;i>=0;--i )
            {
                // A sub-effect counts as finished once its own lifeTime has reached zero or below.
                if (subEffects[i].lifeTime <= 0)
                {
                    subEffects.RemoveAt(i);
                }
            }
        }
    }

    private GameObject SetEffectTransform(GameObject efx, Transform anchorPoint, bool follow, bool scaleByAnchor)
    {       
        // The effect is reset to the anchor's local origin so that ScaleParticleByParent sees the
        // anchor as its parent. When it does not follow, it is detached afterwards; Unity keeps
        // its world pose when the parent is cleared.
        efx.transform.parent = anchorPoint;
        efx.transform.localPosition = Vector3.zero;
        efx.transform.localRotation = Quaternion.identity;
        efx.transform.localScale = Vector3.one;

        LuaUtil.ScaleParticleByParent(efx);

        if (!follow)
        {
            efx.transform.parent = null;
        }

        return efx;
    }

    /// <summary>
    /// 播放效果
    /// </summary>
    /// <param name="efxPath"></param>
    /// <param name="lifeTime"></param>
    /// <param name="boolAttr"></param>
    [NoToLuaAttribute]
    public void OnEffectStart(string efxPath, int anchor, float lifeTime, int boolAttr, Vector3 targetPos, float shootSpeed, String explosionEfx, int quality)
    {
        int loadEfxId = 0;
        GameObject efx = BGResCacheManager.Instance.AsyncLoaderCreateEffectByQuality(efxPath, lifeTime, quality, out loadEfxId);

        bool scaleByAnchor = LuaUtil.ParseBoolAttr(boolAttr, U1AETABoolAttr.SCALE);
        bool follow = LuaUtil.ParseBoolAttr(boolAttr, U1AETABoolAttr.FOLLOW);

        Transform anchorPoint = DataCtrl.GetAnchorByIndex(anchor);

        if (efx != null)
        {
            Transform anchorTran = null;

            // 绑定到角色上
            if (follow)
            {
                // A following effect attaches to the anchor, or to the unit itself if the anchor
                // index does not resolve.
                anchorTran = (anchorPoint != null) ? anchorPoint : this.transform;
                SetEffectTransform(efx, anchorTran, true, scaleByAnchor);
            }
            else // 不跟随角色才添加投射物
            {
                // A non-following effect starts at the anchor position with the unit's facing and
                // gets a BulletEffectController if it has none, so it can travel as a projectile.
                efx.transform.position = (anchorPoint != null) ? anchorPoint.position : this.transform.position;
                efx.transform.rotation = this.transform.rotation;

                if (efx.GetComponent<BulletEffectController>() == null)
                {
                    efx.AddComponent<BulletEffectController>();
                }
            }

            BaseEffectController efxCtrl;
            ObjectAsyncLoader asyncLoader = efx.GetComponent<ObjectAsyncLoader>();
            // With an async loader, the controller comes from AddEffectCtrl, and ReplaceSubEffect
            // is subscribed so that a controller swapped in later replaces the tracked one.
            if( asyncLoader!=null )
            {
                // 只有在运行时使用AddEffectCtrl是有效的，编辑器里添加无效
                efxCtrl = asyncLoader.AddEffectCtrl();
                asyncLoader.onReplaceBaseEfxCtrlComp += ReplaceSubEffect;
            }
            else
            {
                efxCtrl = efx.GetComponent<BaseEffectController>();
            }

            if ( efxCtrl != null)
            {
                efxCtrl.lifeTime = lifeTime;
                efxCtrl.casterAnchor = anchorPoint;
                efxCtrl.casterUnit = this.gameObject;
                efxCtrl.targetPos = targetPos;
                efxCtrl.scaleByAnchor = scaleByAnchor;
                efxCtrl.quality = quality;
                BGCUMessageArgs args = new BGCUMessageArgs();
                args.AddArg("shootSpeed", shootSpeed);         // 需要传入shootSpeed，只有炮弹和投射物需要
                args.AddArg("explosionEfx", explosionEfx); 
                // Init receives shootSpeed and explosionEfx after lifetime, anchor, caster, target
                // position and quality have been set.
                efxCtrl.Init(args);

                AddsubEffects(efxCtrl);
            }
        }
    }

    /// <summary>
    /// Swaps the first tracked entry equal to originCtrl for newCtrl; if originCtrl is not tracked,
    /// nothing changes.
    /// </summary>
    public void ReplaceSubEffect(BaseEffectController originCtrl,BaseEffectController newCtrl)
    {
        for(int i = 0; i < subEffects.Count; i++)
        {
            if(subEffects[i] == originCtrl)
            {
                subEffects[i] = newCtrl;
                return;
            }
        }
    }

    /// <summary>
    /// Adds the controller only if it is not already listed, so starting the same controller twice
    /// tracks it once.
    /// </summary>
    private void AddsubEffects(BaseEffectController efxCtrl)
    {
        for( int i =0;i<subEffects.Count;++i )
        {
            if (subEffects[i] == efxCtrl)
            {
                return;
            }
        }
        subEffects.Add(efxCtrl);
    }

    private void ClearSubEffects()
    {
        // Each live sub-effect is told to stop before the list is emptied; null entries are
        // skipped.
        for (int i =0;i<subEffects.Count;++i )
        {
            if (subEffects[i] != null)
            {
                subEffects[i].OnStop();
            }
        }
        subEffects.Clear();
    }

    /// <summary>
    /// 清理已激活的锚点特效
    /// </summary>
    /// <param name="force">强制销毁特效</param>
    private void ClearAnchorEffects(bool force)
    {
        for (int i = 0; i < anchorEfxInfos.Count; ++i)
        {
            try
            {
                if (anchorEfxInfos[i].efx != null)
                {
                    // A forced clear returns every effect to the pool. Otherwise only effects
                    // flagged destroyOnDead go back to the pool, and the rest are just
                    // deactivated. Either way, the list is emptied.
                    if (force || anchorEfxInfos[i].destroyOnDead)
                    {
                        BGObjectPoolManager.Instance.Destroy(anchorEfxInfos[i].efx, -1f);
                    }
                    else
                    {
                        anchorEfxInfos[i].efx.SetActive(false);
                    }
                }
            }
            catch (Exception e)
            {
                GSELog.LogImpt(e.ToString());
            }
        }
        anchorEfxInfos.Clear();
    }

    [NoToLuaAttribute]
    public void OnBodyEffectStart(int bodyEfxType, float duration, String assetPath, float endDelay, bool saveTex, float param1 = 0, String assetPath2 = "", String assetPath3 = "", CSCUnitEffectCDesc effectDesc = null)
    {
        BGCUEffectEventHandler handler = null;
        // A body effect type that no case handles creates no handler, and the call does nothing.
        switch ((BGCUBodyEffectType)bodyEfxType)
        {
            case BGCUBodyEffectType.RESET:
                handler = new BGCUEffectEventHandler_Normal(DataCtrl, this);
                break;
            case BGCUBodyEffectType.FADEOUT:
                handler = new BGCUEffectEventHandler_FadeOut(DataCtrl, this);
                break;
            case BGCUBodyEffectType.CHANGE_TEXTURE:
                handler = new BGCUEffectEventHandler_ChangeTexture(DataCtrl, this, assetPath, assetPath2, assetPath3);
                break;
            case BGCUBodyEffectType.BURNDOWN:
                handler = new BGCUEffectEventHandler_BurnDown(DataCtrl, this, assetPath);
                break;
            case BGCUBodyEffectType.CHANGE_MAT:
                handler = new BGCUEffectEventHandler_ChangeMat(DataCtrl, this, assetPath, saveTex, effectDesc);
                break;
            case BGCUBodyEffectType.FLICKER:
                handler = new BGCUEffectEventHandler_Flicker(DataCtrl, this, param1);
                break;
            case BGCUBodyEffectType.SHINE:
                handler = new BGCUEffectEventHandler_Shine(DataCtrl, this, param1);
                break;
            case BGCUBodyEffectType.ANIMATION:
                handler = new BGCUEffectEventHandler_Animation(DataCtrl, this, effectDesc);
                break;
            case BGCUBodyEffectType.CHANGE_MAT_PROPERTY:
                handler = new BGCUEffectEventHandler_ChangeMatProperty(DataCtrl, this, effectDesc);
                break;
        }


        if (handler != null)
        {
            
            handler.duration = duration;

            // The end delay is added to the duration only when both are positive. A permanent
            // effect (negative duration) keeps its negative value and ends only through
            // OnBodyEffectStop.
            if (duration>0.0f&&endDelay > 0.0f)
            {
                handler.duration += endDelay;
            }

            // The trigger callback runs once, right away, before the handler is tracked.
            if (handler.OnTriggerEventDel != null)
            {
                handler.OnTriggerEventDel();
            }
            RunningHandlerInfo tempHandlerInfo = new RunningHandlerInfo();
            tempHandlerInfo.handler = handler;
            tempHandlerInfo.endDelay = endDelay;
            tempHandlerInfo.hasTriggerEnd = false;
            runningEffectHandlers.Add(tempHandlerInfo);
        }
    }

    [NoToLuaAttribute]
    public void OnBodyEffectStop(int bodyEfxType, String assetPath)
    {
        // 查找对应的  handler
        for (int i = runningEffectHandlers.Count - 1; i >= 0; i--)
        {
            RunningHandlerInfo tempInfo = runningEffectHandlers[i];
            BGCUEffectEventHandler h = tempInfo.handler;
            float endDelay = tempInfo.endDelay;

            if (bodyEfxType == (int)h.type)
            {
                if (endDelay < 0.001)
                {
                    if (h.OnFinishEventDel != null)
                    {
                        h.OnFinishEventDel();
                    }
                    runningEffectHandlers.Remove(tempInfo);
                    break;
                }
                else
                {
                    tempInfo.hasTriggerEnd = true;

                    if( h.OnStartFinishEventDel != null )
                    {
                        h.OnStartFinishEventDel();
                    }
                }
            }
        }
    }

    /// <summary>
    /// 缓存特殊属性 比如aplay，akeyword
    /// </summary>
    public void CacheProperty(String paramName, String type)
    {
        if (DataCtrl.MeshRenderer == null)
        {
            return;
        }
        try
        {
            switch (type)
            {
                case "Float":
                    int paramId = Shader.PropertyToID(paramName);
                    // For each material that has the property, its value is stored under the same
                    // name, so the last such material's value is the one kept. Only the "Float"
                    // type is cached.
                    for (int i = 0; i < dataCtrl.MeshRenderer.materials.Length; i++)
                    {
                        if (dataCtrl.MeshRenderer.materials[i].HasProperty(paramId))
                        {
                            Material material = dataCtrl.MeshRenderer.materials[i];
                            srcFloat[paramName] = material.GetFloat(paramId);
                        }
                    }
                    break;
            }
        }
        catch (Exception e)
        {
            GSELogBase.LogErr("CacheProperty参数不正确：" + paramName + "/" + type+","+e.ToString());
        }
    }

    /// <summary>
    /// 添加shader参数功能
    /// 参数类型:  Color,Float,Range,TexEnv,Vector,APlay,AKeyword 只支持前三种和后两种
    /// </summary>
    /// <param name="value"></param>
    public void ChangeProperty(String paramName, String type, String value)
    {
        if (DataCtrl.MeshRenderer == null)
        {
            return;
        }
        try
        {
            switch (type)
            {
                case "Color":
                    if (String.IsNullOrEmpty(value))
                    {
                        return;
                    }
                    int paramId = Shader.PropertyToID(paramName);
                    // A colour is written as four underscore-separated numbers, e.g. "1_0.5_0_1"
                    // gives r=1, g=0.5, b=0, a=1. Fewer than four parts are ignored, and extra
                    // parts are unused.
                    String[] vals = value.Split('_');
                    if (vals.Length < 4)
                    {
                        return;
                    }
                    Color color = new Color(Convert.ToSingle(vals[0]), Convert.ToSingle(vals[1]), Convert.ToSingle(vals[2]), Convert.ToSingle(vals[3]));
                    // The change is recorded under the "ChangeMatProperty" key, which
                    // RevertChangeProperty passes to RevertChangedColor.
                    dataCtrl.ChangeColor("ChangeMatProperty", paramId, color);
                    break;
                case "Float":
                    if (String.IsNullOrEmpty(value))
                    {
                        return;
                    }
                    int floatParamId = Shader.PropertyToID(paramName);
                    // Convert.ToSingle parses with the current culture. A value that cannot be
                    // parsed throws, and the exception is caught and logged below.
                    Single val = Convert.ToSingle(value);
                    dataCtrl.SetMaterialFloat(floatParamId, val);
                    break;
                case "Keyword":
                    dataCtrl.EnableMaterialKeyword(paramName);
                    break;
            }   
        }
        catch (Exception e)
        {
            GSELogBase.LogErr("ChangeProperty参数不正确：" + paramName + "/" + type + "/" + value + e.ToString());
        }
    }

    /// <summary>
    /// 恢复以前修改的属性
    /// </summary>
    /// <param name="value"></param>
    public void RevertChangeProperty(String paramName, String type, String value)
    {
        try
        {
            switch (type)
            {
                case "Color":
                    // Even though value is not used to revert, it must be non-empty, or nothing is
                    // reverted.
                    if (String.IsNullOrEmpty(value))
                    {
                        return;
                    }                
                    DataCtrl.RevertChangedColor("ChangeMatProperty", Shader.PropertyToID(paramName));
                    break;
                case "Float":
                    if (String.IsNullOrEmpty(value))
                    {
                        return;
                    }
                    // A float is restored only if CacheProperty stored it earlier; otherwise the
                    // changed value stays on the material.
                    if (srcFloat.ContainsKey(paramName))
                    {
                        DataCtrl.SetMaterialFloat(Shader.PropertyToID(paramName), srcFloat[paramName]);
                    }
                    break;
                case "Keyword":
                    DataCtrl.DisableMaterialKeyword(paramName);
                    break;
            }
        }
        catch (Exception e)
        {
            GSELogBase.LogErr("ChangeProperty参数不正确：" + paramName + "/" + type + "/" + value+"\n"+e.ToString());
        }
    }

    [NoToLuaAttribute]
    public void StopSubParticle()
    {
        // Each stop raises the counter and hides every standby particle, whatever the counter held
        // before.
        stopEffectCounter += 1;
        for (int i = subParticle.Count - 1; i >= 0; --i )
        {
            try
            {
                // Destroyed particles are pruned from the list while it is walked backward.
                if (subParticle[i] == null)
                {
                    subParticle.RemoveAt(i);
                    continue;
                }
                subParticle[i].gameObject.SetActive(false);
            }
            catch (Exception e)
            {
                GSELogBase.LogErr(e.ToString() + this.gameObject.name);
                subParticle.RemoveAt(i);
            }
        }
    }

    [NoToLuaAttribute]
    public void StartSubParticle()
    {
        stopEffectCounter -= 1;
        // Particles are shown again only when starts have caught up with stops. For example, from
        // 1, a stop makes it 2 and a start makes it 1, which keeps them hidden; a second start
        // brings it to 0 and shows them.
        if (stopEffectCounter <= 0)
        {
            for (int i = subParticle.Count - 1; i >= 0; --i)
            {
                try
                {
                    if (subParticle[i] == null)
                    {
                        subParticle.RemoveAt(i);
                        continue;
                    }
                    // The local pose is reset before re-activation so each particle sits at its
                    // anchor's origin.
                    subParticle[i].localPosition = Vector3.zero;
                    subParticle[i].localRotation = Quaternion.identity;
                    subParticle[i].localScale = Vector3.one;
                    subParticle[i].gameObject.SetActive(true);
                }
                catch (Exception e)
                {
                    GSELogBase.LogErr(e.ToString() + this.gameObject.name);
                    subParticle.RemoveAt(i);
                }
            }
        }
    }

    [NoToLuaAttribute]
    public void OnDead()
    {
        // On death, standby particles are hidden, sub-effects are stopped, and anchor effects get
        // a non-forced clear.
        StopSubParticle();
        ClearSubEffects();
        ClearAnchorEffects(false);
    }

    /// <summary>
    /// 出生特效
    /// </summary>
    [NoToLuaAttribute]
    public void OnBorn()
    {
        // A short RESET body effect, lasting 0.1 seconds with no end delay, runs first. It is
        // followed by one start on the particle counter, which takes it from 1 to 0 after
        // OnEnable.
        OnBodyEffectStart((int)BGCUBodyEffectType.RESET, 0.1f, string.Empty, 0.0f,false);
        StartSubParticle();
        LuaUtil.PrefabReset(this.gameObject);
    }

    /// <summary>
    /// 隐形认知变化
    /// </summary>
    /// <param name="stateID"></param>
    [NoToLuaAttribute]
    public void OnInvisibilityChange(int stateID)
    {
        // Invisible hides the standby particles, while both NoIvlisb and CanFind show them through
        // the counter. Any other state changes nothing.
        if( stateID == (int)BGCUInvisibilityState.Invisib)
        {
            StopSubParticle();
        }
        else if( stateID == (int)BGCUInvisibilityState.NoIvlisb)
        {
            StartSubParticle();
        }
        else if(stateID == (int)BGCUInvisibilityState.CanFind)
        {
            StartSubParticle();
        }
    }

    /// <summary>
    /// 待机效果
    /// </summary>
    /// <param name="efxPath"></param>
    /// <param name="casterAnchorPt"></param>
    [NoToLuaAttribute]
    public void OnStandbyEffect(string efxPath, string casterAnchorPt, int quality)
    {
        string fileName = GSEFileSystem.GetFileName(efxPath);
        // An existing particle is reused, and simply re-activated, only when its parent's name
        // equals casterAnchorPt and its own name equals the file name taken from efxPath.
        for (int i = 0; i < subParticle.Count; ++i)
        {
            if( casterAnchorPt == subParticle[i].transform.parent.name && subParticle[i].gameObject.name == fileName )
            {
                subParticle[i].gameObject.SetActive(true);
                return;
            }
        }
        Transform loadAnchor = DataCtrl.GetAnchorPoint(casterAnchorPt);
        // If the named anchor is missing, the anchor called "root" is used instead.
        if (loadAnchor==null)
        {
            loadAnchor = DataCtrl.GetAnchorPoint("root");
        }
        int loadEfxId = 0;
        GameObject efx = BGResCacheManager.Instance.AsyncLoaderCreateEffectByQuality(efxPath, -1.0f, quality, out loadEfxId);

        if (efx != null)
        {
            // The new particle is tracked first, then attached as a following effect scaled by its
            // anchor.
            subParticle.Add(efx.transform);
            SetEffectTransform(efx, loadAnchor, true, true);
            ObjectAsyncLoader objLoader = efx.GetComponent<ObjectAsyncLoader>();
            if (objLoader != null)
            {
                objLoader.SetTargetUnit(this.gameObject);
            }
            BGParticleController particle = efx.GetComponent<BGParticleController>();
            if (particle!=null)
            {
                particle.SetTargetUnit(this.gameObject);
            }
        }
    }


    /// <summary>
    /// 添加到锚点上的一个特效
    /// </summary>
    /// <param name="efxID">特效客户端id</param>
    /// <param name="anchorIndex">锚点名</param>
    /// <param name="duration">持续时间</param>
    /// <param name="boolAttr">属性  1.死亡后销毁 2.随主角位置移动 3.支持旋转</param>
    [NoToLuaAttribute]
    public void OnAddEfxToAnchor(int efxID, int anchorIndex, float duration,
        int boolAttr,bool isBuffEfx=false,int targetInstID=-1)
    {
        bool checkHeight = false;
        Transform anchorPoint = DataCtrl.GetAnchorByIndex(anchorIndex);
                
        // Fallbacks for an anchor index that does not resolve. "head01" turns on height placement.
        // "Bip01 Spine1" maps to "chest01". Anything still missing uses the unit's own transform,
        // so anchorPoint is never null past this block.
        if (anchorPoint == null)
        {
            string anchorString = U1ConstDefine.U1UnitAnchors[anchorIndex];

            if (anchorString == "head01")
            {
                checkHeight = true;
            }
            if (anchorString == "Bip01 Spine1")
            {
                anchorPoint = DataCtrl.GetAnchorPoint("chest01");
            }

            if (anchorPoint == null)
            {
                anchorPoint = transform;
            }
        }

        GameObject efx = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(efxID);
        if( efx == null )
        {
            return;
        }

        if (anchorPoint != null)
        {
            LuaUtil.GObjSetParent(efx, anchorPoint.gameObject);
            if (checkHeight)
            {
                CSCUnitCDesc c = dataCtrl.unitCDesc;
                // Example: a unit with height 2 and scale 1.5 places the effect 3 units above the
                // anchor's local origin.
                float height = c.height * c.scale;
                LuaUtil.GObjSetPosition(efx, 0, height, 0);
            }
            else
            {
                LuaUtil.GObjSetPosition(efx, 0, 0, 0);
            }
				

			if(FowRenderer!=null)
			{
				// The fog-of-war renderers are rebuilt after reparenting so the attached effect is
				// included.
				FowRenderer.Rebuild();
			}
        }

        if (LuaUtil.ParseBoolAttr(boolAttr, U1AETABoolAttr.ROTATION))
        {
            LuaUtil.GObjSetRotation(efx, Quaternion.identity);
        }

        // The aim target may come back null when targetInstID does not resolve, and it is passed
        // on to the loader and particle controller as it is.
        GameObject instTarget = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(targetInstID);

        /************一下代码 用来做GUSLUA回调******************/
        ObjectAsyncLoader loader = efx.GetComponent<ObjectAsyncLoader>();
        if (loader != null)
        {
            loader.SetTargetUnit(this.gameObject);
            loader.SetAimUnit(instTarget);
        }
        BGParticleController particle = efx.GetComponent<BGParticleController>();
        if (particle!=null)
        {
            particle.SetTargetUnit(this.gameObject);
            particle.SetAimUnit(instTarget);
        }
        DroneEffectController drone = efx.GetComponent<DroneEffectController>();
        if (drone != null)
        {
            drone.SetTargetUnit(this.gameObject);
        }
        LuaUtil.PrefabReset(efx);
        /************一上代码 用来做GUSLUA回调******************/
        LuaUtil.ScaleParticleByParent(efx);

        // Without FOLLOW, the effect is detached after scaling and is not tracked.
        if (!LuaUtil.ParseBoolAttr(boolAttr, U1AETABoolAttr.FOLLOW))
        {
            LuaUtil.GObjSetParent(efx, null);
        }
        else
        {
            AnchorEffectInfo tempInfo = new AnchorEffectInfo();
            tempInfo.efx = efx;
            // An effect with a negative duration never expires, so it is always marked to be
            // destroyed on death.
            if (LuaUtil.ParseBoolAttr(boolAttr, U1AETABoolAttr.DEAD) || duration < 0)
            {
                tempInfo.destroyOnDead = true;
            }
            if (duration < 0)
            {
                tempInfo.endTime = -1;
            }
            else
            {
                tempInfo.endTime = Time.time + duration;
            }

            // A following effect is reset to the anchor's local origin, which replaces the
            // position set above. Buff effects are attached but not tracked, so the clear methods
            // leave them alone.
            efx.transform.localRotation = Quaternion.identity;
            efx.transform.localPosition = Vector3.zero;
            efx.transform.localScale = Vector3.one;
            if(isBuffEfx==false)
                anchorEfxInfos.Add(tempInfo);
        }

        if (LuaUtil.ParseBoolAttr(boolAttr, U1AETABoolAttr.LOOKAT_TARGET))
        {
            GameObject targetUnit = BGObjectInstanceIDManager.GetInstance().GetObjectByInstanceID(targetInstID);
            if (targetUnit != null)
            {
                // Runs after any detach or reset, so the final facing points at the target's
                // current position.
                efx.transform.LookAt(targetUnit.transform.position, Vector3.up);
            }
        }
    }

    /// <summary>
    /// 清空所有的锚点处的效果
    /// </summary>
    [NoToLuaAttribute]
    public void OnClearEfx()
    {
        ClearSubEffects();
        ClearAnchorEffects(false);
    }

    [NoToLuaAttribute]
    public void OnChangeOpaque(float alpha)
    {
        if( compCache == null )
        {
            return;
        }
        // Transparency is turned off before the alpha is written.
        compCache.CDataController.DisableTransparent();
        compCache.CDataController.SetMaterialAlpha(alpha);
    }

    /// <summary>
    /// 移除锚点上的所有效果
    /// </summary>
    [NoToLuaAttribute]
    public void OnClearAllAnchorEffectBeforeRecycle()
    {
        for (int i = 0; i < subParticle.Count; ++i)
        {
            // Unlike OnDisable, standby particles go back to the pool with no delay, and anchor
            // effects are cleared with force.
            BGObjectPoolManager.Instance.Destroy(subParticle[i].gameObject, -1f);
        }
        subParticle.Clear();
        ClearSubEffects();
        ClearAnchorEffects(true);
    }

    [NoToLuaAttribute]
    public void ShowRenderer()
    {
        if (compCache == null)
        {
            return;
        }
        
        // Only direct children are toggled; grandchildren keep their own active state.
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform child = transform.GetChild(i);
            child.gameObject.SetActive(true);
        }
    }

    [NoToLuaAttribute]
    public void HideRenderer()
    {
        if (compCache == null)
        {
            return;
        }
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform child = transform.GetChild(i);
            child.gameObject.SetActive(false);
        }
    }

    [NoToLuaAttribute]
    public void SetRendererActive(bool active)
    {
        if (compCache == null)
        {
            return;
        }
        if (SkinnedRenderer != null)
        {
            // Toggles the object that holds the data controller's mesh renderer rather than the
            // unit's children.
            SkinnedRenderer.gameObject.SetActive(active);
        }
    }

    [NoToLuaAttribute]
    public void OnChangeFlicker(bool flicker)
    {
        if (compCache == null)
        {
            return;
        }
        if (flicker)
        {
            // A flicker speed of 8 turns flicker on, and 0 turns it off.
            DataCtrl.SetMaterialFloat(ShaderConst._FlickerSpeed, 8);
        }
        else
        {
            DataCtrl.SetMaterialFloat(ShaderConst._FlickerSpeed, 0);
        }
    }
}
