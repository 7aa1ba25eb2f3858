/*
 * Drives a unit's animation through an AnimatorAgentAbs picked at construction: the Unity Animator
 * when the component cache has one, otherwise the GPU-skinning animator. Lifecycle hooks (OnBorn,
 * OnReset, OnEnable) rebind the animator, reset trigger parameters and fire the "Reborn" trigger.
 * Each OnUpdate first lets the agent refresh its cached state and release one queued trigger. A
 * throttled block then pushes direction and speed, re-rolls the "Rand" parameter once the current
 * state's length has elapsed, and recomputes playback speed. Pause and resume only change
 * genericSpeed, which takes effect the next time UpdateAnimSpeed runs.
 */
using UnityEngine;
using System;

/// <summary>
/// 处理动画逻辑
/// </summary>
public class BGCUAnimatorController : BGCUCompElement
{
    /// <summary>
    /// Stays null when the cache holds neither animator, so each call on it below is null-checked.
    /// </summary>
    private AnimatorAgentAbs animatorAgent;
    private BGCUDataController dataCtrl;
    /// <summary>
    /// Static and shared by every instance; OnAnimatorResume copies it into genericSpeed, so a
    /// change reaches a unit only at its next resume.
    /// </summary>
    public static float sGlobalGenericSpeed = 1f;
    /// <summary>
    /// Time gathered toward the next "Rand" re-roll, compared against the current state's length.
    /// </summary>
    private float currTime = 0f;

    /// <summary>
    /// Seconds left until OnUpdate next runs its throttled block; at zero the very next update runs
    /// it.
    /// </summary>
    private float lowCostUpdaetTimer = 0f;

    public BGCUAnimatorController(BGCUCompCache compCache) : base(compCache)
    {
        Init();
    }

    /// <summary>
    /// The dataCtrl field is assigned only by this getter. OnUpdate calls RefreshMoveSpeed, which
    /// reads through this property, before its throttled block reads the field directly, so that
    /// order must be kept.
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
    /// When both animators exist the Unity Animator wins; with neither, it logs and leaves
    /// animatorAgent null. An Animator not yet initialized is rebound before the agent wraps it.
    /// </summary>
    private void Init()
    {
        if (compCache.CAnimator == null && compCache.CGSAnimator == null)
        {
            GSELogBase.LogErr("BGCUAnimatorController animator && GPUSknin is null");
            return;
        }

        if (compCache.CAnimator != null)
        {
            if (!compCache.CAnimator.isInitialized)
            {
                compCache.CAnimator.Rebind();
            }

            animatorAgent = new AnimatorAgent(compCache.CAnimator);
        }
        else if (compCache.CGSAnimator != null)
        {
            animatorAgent = new GSAnimatorAgent(compCache.CGSAnimator);
        }
    }

    public void OnBorn()
    {
        if (animatorAgent != null)
        {
            animatorAgent.Rebind();
        }
        // Zero makes the next OnUpdate run the throttled block at once instead of waiting out an
        // old countdown.
        lowCostUpdaetTimer = 0f;
    }

    public void OnDead()
    {
    }

    public void OnReset()
    {
        // Trigger parameters are reset first so "Reborn" is not joined by stale ones; the
        // zero-length cross-fade then jumps straight to "Movement", and only on the Unity
        // Animator.
        ClearAllTrigger();
        if (animatorAgent != null)
        {
            animatorAgent.SetTrigger("Reborn");
        }
        if (compCache.CAnimator != null)
        {
            compCache.CAnimator.CrossFade("Movement", 0f);
        }
    }

    public override void OnDestroy()
    {
        // OnEnable returns early when compCache is null, so after this an enable does nothing.
        compCache = null;
        animatorAgent = null;
    }

    public override void OnEnable()
    {
        if (compCache == null) return;

        // Re-reads move speed and restores genericSpeed from the global value before firing
        // "Reborn".
        ClearAllTrigger();
        RefreshMoveSpeed();
        OnAnimatorResume();
        if (animatorAgent != null)
        {
            animatorAgent.SetTrigger("Reborn");
        }
    }

    public override void OnDisable()
    {
    }

    public override void OnUpdate()
    {
        // Runs every frame, unlike the throttled block below.
        if(this.animatorAgent != null)
        {
            //通过lazy的方式更新动画逻辑，减少反射调用
            this.animatorAgent.UpdateAnimatorState();
            this.animatorAgent.UpdateAnimatorTrigger();
        }

        RefreshMoveSpeed();

        this.lowCostUpdaetTimer -= Time.deltaTime;
        // Interval is 0.5 s when FPS is under 10, otherwise 0.1 s.
        if(this.lowCostUpdaetTimer <= 0)
        {
            //这里的频率应该先暂定为0.1秒访问一次
            if (GSEG.FPS <10)
            {
                lowCostUpdaetTimer = 0.5f;
            }
            else
            {
                lowCostUpdaetTimer = 0.1f;
            }

            // For the Unity agent GetHash gives 0 when the controller has no "Rand" parameter, so
            // only controllers that define it are re-rolled.
            if (animatorAgent != null && animatorAgent.GetHash("Rand") != 0)
            {
                // Adds the frame time plus the interval just set. Example: at 30 FPS each run adds
                // about 0.033 + 0.1 = 0.133, so with a 0.9 s state the seventh run reaches 0.931
                // and re-rolls.
                currTime += Time.deltaTime + lowCostUpdaetTimer;

                if (currTime > animatorAgent.GetCurrentStateLength())
                {
                    // Float Random.Range includes both ends, so the value lies in [0, 1].
                    var v = UnityEngine.Random.Range(0f, 1f);
                    animatorAgent.SetFloat("Rand", v);

                    currTime = 0f;
                }
            }

            if (animatorAgent != null)
            {
                animatorAgent.SetFloat("Hor", dataCtrl.direction);
                animatorAgent.SetFloat("Ver", dataCtrl.speed);
            }
            cachedScale = compCache.CTransform.localScale.z;
            UpdateAnimSpeed();
        }
    }

    public void OnThreadUpdate(float deltaTime)
    {
    }

    float moveSpeedScale = 1f;
    /// <summary>
    /// Base playback speed; 0 while paused, otherwise the global value copied at resume.
    /// </summary>
    float genericSpeed = 1f;

    private void ClearAllTrigger()
    {
        if (animatorAgent != null)
        {
            animatorAgent.ClearAllTrigger();
        }
    }

    /// <summary>
    /// The Unity agent resets every trigger whose name contains the keyword; the GPU-skinning agent
    /// passes the keyword on as a trigger name.
    /// </summary>
    private void ClearTriggerByKeyword(string keyword)
    {
        if (animatorAgent != null)
        {
            animatorAgent.ClearTriggerByKeyword(keyword);
        }
    }

    // 刷新动画的播放速度缩放
    public void OnAnimatorRefreshPlaySpeed(float scale)
    {
        // NaN is ignored, so the stored scale keeps its last valid value.
        if (float.IsNaN(scale))
        {
            return;
        }

        moveSpeedScale = scale;
    }

    // 暂停角色动画
    [NoToLua]
    public void OnAnimatorPause()
    {
        // Stored only; UpdateAnimSpeed applies it, on the next throttled tick or when called
        // directly.
        genericSpeed = 0f;
    }

    // 继续角色动画
    [NoToLua]
    public void OnAnimatorResume()
    {
        genericSpeed = sGlobalGenericSpeed;
    }

    [NoToLua]
    public void OnSetAnimatorLayerWeight(int layer, float weight)
    {
        if (animatorAgent != null)
        {
            animatorAgent.SetLayerWeight(layer, weight);
        }
    }

    // 禁用状态层
    [NoToLua]
    public void DisableLayer(int layer)
    {
        // The GPU-skinning agent ignores layer weights, and the Unity agent ignores indices at or
        // above its layer count.
        if (animatorAgent != null)
        {
            animatorAgent.SetLayerWeight(layer, 0f);
        }
    }

    // 启用状态层
    [NoToLua]
    public void EnableLayer(int layer)
    {
        if (animatorAgent != null)
        {
            animatorAgent.SetLayerWeight(layer, 1f);
        }
    }

    // 获取动画浮点数方法
    [NoToLua]
    public float GetAnimatorFloat(string name)
    {
        if (animatorAgent == null)
        {
            // Matches what an unset float parameter reads as.
            return 0;
        }

        var f = animatorAgent.GetFloat(name);

        return f;
    }

    // 播放动画
    [NoToLua]
    public void OnAnimatorCommonTrigger(string trigger)
    {
        // Pending triggers whose names contain these words are reset first, so an old attack or
        // cancel cannot fire alongside the new trigger.
        ClearTriggerByKeyword("Attack");
        ClearTriggerByKeyword("Cancel");

        if (animatorAgent != null)
        {
            animatorAgent.SetTrigger(trigger);
        }
    }

    // 设置动画参数
    [NoToLua]
    public void OnAnimatorSetParam(string name, int param)
    {
        if (animatorAgent != null)
        {
            animatorAgent.SetInteger(name, param);
        }
    }

    // 设置动画参数
    [NoToLua]
    public void OnAnimatorSetParam(string name, float param)
    {
        if (animatorAgent != null)
        {
            animatorAgent.SetFloat(name, param);
        }
    }

    // 设置动画参数
    [NoToLua]
    public void OnAnimatorSetParam(string name, bool param)
    {
        if (animatorAgent != null)
        {
            animatorAgent.SetBool(name, param);
        }
    }

    float cachedScale = 1f;
    /// <summary>
    /// The local genericSpeed shadows the field. Speeds above 1 scale it, speeds at or below 1
    /// leave it: base 1 with speed 1.5 gives 1.5, with 0.8 stays 1, and a paused base of 0 stays 0.
    /// </summary>
    [NoToLua]
    public void UpdateAnimSpeed()
    {
        if(this.animatorAgent == null)
        {
            return;
        }

        float genericSpeed = this.genericSpeed;
        if (dataCtrl.speed > 1f)
        {
            genericSpeed *= dataCtrl.speed;
        }

        // animator process
        if (Mathf.Abs(animatorAgent.GetSpeed() - genericSpeed) > 0.01f)
        {
            animatorAgent.SetSpeed(genericSpeed);
        }
    }

    public void OnLuaSimpleState(int stateID, int op)
    {
        // Reacts only to the Anim state ID, and within it only to Pause and Resume; other values
        // do nothing.
        if ((int)LuaSimpleState.Anim == stateID)
        {
            if ((int)SimpleOperate.Pause == op)
            {
                OnAnimatorPause();
            }
            else if ((int)SimpleOperate.Resume == op)
            {
                OnAnimatorResume();
            }
        }
    }

    private void RefreshMoveSpeed()
    {
        if (compCache == null)
            return;

        var nMoveSpd = BattleLogicUtil.GetUnitInt(DataCtrl.netID, CSCUnitC.EUnitC_MoveSpd);

        // Zero and an unchanged value both return early, so only a new non-zero move speed is
        // recorded.
        if (nMoveSpd == 0 || nMoveSpd == lastMoveSpd)
            return;

        this.lastMoveSpd = nMoveSpd;

        var cfgCUnit = DataCtrl.unitCDesc;
        var cfgAttrUnit = CSCGameDB.GetInstance().GetUnitAttrDesc(DataCtrl.resID);
    }

    /// <summary>
    /// Starts at -1 so the first non-zero move speed always counts as a change.
    /// </summary>
    private int lastMoveSpd = -1;
}
