/*
 * Wraps two animation back ends behind AnimatorAgentAbs so callers set parameters, triggers, speed
 * and layer weights the same way. AnimatorAgent drives a Unity Animator: it caches each
 * controller's parameter names and types in static dictionaries keyed by controller name, turns
 * names into hashes, and drops writes to parameters the controller lacks. Its triggers are queued
 * and released one per UpdateAnimatorTrigger call, and its layer-0 state info is cached and
 * re-read only when marked stale or once the state's length has passed. GSAnimatorAgent forwards
 * most calls straight to a GPU-skinning animator.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Type of one controller parameter, kept per parameter name in AnimatorAgent's cache.
/// </summary>
public class AnimatorParamInfo
{
    public string name;
    public AnimatorControllerParameterType paramType = AnimatorControllerParameterType.Float;
}

/// <summary>
/// 对Animator操作简单的封装，去掉了stateNameToHash的string to int过程
/// 
/// 注意hash id需要区分animator controller
/// </summary>
public abstract class AnimatorAgentAbs
{
    protected Animator animator;
    protected string controllerName;
    /// <summary>
    /// Set last by subclass constructors once set-up succeeds; AnimatorAgent's setters and play
    /// methods return early while it is false.
    /// </summary>
    protected bool inited;
    protected bool isGPUSkin;

    /// <summary>
    /// Stores nothing; subclasses assign the animator field themselves.
    /// </summary>
    public AnimatorAgentAbs(Animator ani)
    {

    }

    /// <summary>
    /// Trigger hashes waiting to be sent; at most one leaves per UpdateAnimatorTrigger call, so two
    /// triggers set in the same frame fire on two consecutive updates.
    /// </summary>
    protected Queue<int> triggersToBeTrigger = new Queue<int>();
    public void UpdateAnimatorTrigger()
    {
        if (this.triggersToBeTrigger.Count >0)
        {
            var triggerValue = this.triggersToBeTrigger.Dequeue();
            this.animator.SetTrigger(triggerValue);
        }
    }

    public abstract void SetSpeed(float value);
    public abstract float GetSpeed();

    public abstract void ClearAllTrigger();
    public abstract void ClearTriggerByKeyword(string keyword);

    public abstract bool IsParameterNameValid(string paramName);
    public abstract int GetHash(string paramName);

    public abstract void PlayRandomly(float start, float end, string stateName = null);
    public abstract void Play();

    public abstract void SetFloat(string paramName, float value);
    public abstract void SetFloat(int paramID, float value);
    public abstract void SetBool(string paramName, bool value);
    public abstract void SetBool(int paramID, bool value);
    public abstract void SetInteger(string paramName, int value);
    public abstract void SetInteger(int paramID, int value);

    public abstract void SetTrigger(string paramName);
    public abstract void SetTrigger(int paramID);

    public abstract void SetLayerWeight(int layerIndex, float weight);

    public abstract float GetFloat(string key);

    public abstract void PlayState(string state);

    public abstract void Rebind();

    public abstract int GetCurrentStateHash();
    public abstract bool IsRunState(string stateName);
    public abstract float GetCurrentStateLength();

    public abstract void UpdateAnimatorState(bool immelately = false);

}

public class AnimatorAgent : AnimatorAgentAbs
{
    /// <summary>
    /// Static and shared by all agents: the first agent for a controller name reads the parameters
    /// and later ones reuse them, so controllers with the same name share one entry.
    /// </summary>
    protected static Dictionary<string, Dictionary<string, AnimatorParamInfo>> allParamerters 
        = new Dictionary<string, Dictionary<string, AnimatorParamInfo>>();
    protected static Dictionary<string, List<string>> allParamerterNames
        = new Dictionary<string, List<string>>();


    /// <summary>
    /// Starts true so the first UpdateAnimatorState reads real state instead of the default struct.
    /// </summary>
    public bool needUpdateState = true;
    public float lastUpdateStateTime = 0f;
    /// <summary>
    /// Cached layer-0 state; GetCurrentStateHash, IsRunState, GetCurrentStateLength and
    /// PlayRandomly all read this copy, so they are only as fresh as the last UpdateAnimatorState.
    /// </summary>
    public AnimatorStateInfo animStateInfo;

    Dictionary<string, AnimatorParamInfo> curParams;
    List<string> curParamNames;

    /// <summary>
    /// A null animator or missing controller returns early and leaves inited false. A controller
    /// with no parameters sets inited but leaves curParams null, so every name-based setter then
    /// finds nothing and returns.
    /// </summary>
    public AnimatorAgent(Animator ani)
        : base(ani)
    {
        if (ani == null)
        {
            return;
        }

        animator = ani;

        var controller = animator.runtimeAnimatorController;

        if (controller == null)
        {
            return;
        }

        controllerName = controller.name;

        if (animator.parameterCount > 0)
        {
            if (!allParamerters.ContainsKey(controllerName))
            {
                var paramers = animator.parameters;

                curParams = new Dictionary<string, AnimatorParamInfo>();
                for (int i = 0; i < paramers.Length; i++)
                {
                    var itf = new AnimatorParamInfo();
                    itf.paramType = paramers[i].type;
                    curParams.Add(paramers[i].name, itf);
                }

                // Name list kept beside the dictionary so the trigger-clearing loops can walk it
                // by index.
                curParamNames = new List<string>(curParams.Keys);
                allParamerters.Add(controllerName, curParams);
                allParamerterNames.Add(controllerName, curParamNames);
            }
            else
            {
                allParamerters.TryGetValue(controllerName, out curParams);
                allParamerterNames.TryGetValue(controllerName, out curParamNames);
            }
        }

        inited = true;
    }

    public override void UpdateAnimatorState(bool immelately = false)
    {
        // Re-reads when forced, when marked stale by a trigger or Play, or once the cached state's
        // length has passed since the loop started.
        if(immelately 
            || needUpdateState 
            || (Time.time - this.lastUpdateStateTime > this.animStateInfo.length))
        {
            this.animStateInfo = animator.GetCurrentAnimatorStateInfo(0);
            // Back-dates the timestamp to the start of the current loop. Example: length 2 s and
            // normalizedTime 3.25 give Repeat 0.25, so the stamp is now minus 0.5 s and the next
            // re-read comes about 1.5 s later, at loop end.
            this.lastUpdateStateTime = Time.time - Mathf.Repeat(this.animStateInfo.normalizedTime, 1f) * this.animStateInfo.length;
            this.needUpdateState = false;
        }
    }

    /// <summary>
    /// Resets the Animator's trigger parameters; hashes already in the queue stay there and are
    /// still sent by UpdateAnimatorTrigger.
    /// </summary>
    public override void ClearAllTrigger()
    {
        if (curParamNames == null)
        {
            return;
        }

        for (int i = 0; i < curParamNames.Count; i++)
        {
            var name = curParamNames[i];
            var info = curParams[name];
            if (info.paramType == AnimatorControllerParameterType.Trigger)
            {
                animator.ResetTrigger(name);
            }
        }
    }

    public override void ClearTriggerByKeyword(string keyword)
    {
        if (curParamNames == null)
        {
            return;
        }

        for (int i = 0; i < curParamNames.Count; i++)
        {
            var name = curParamNames[i];
            var info = curParams[name];
            // string.Contains is ordinal and case-sensitive: "Attack" matches "HeavyAttack" but
            // not "attack".
            if (info.paramType == AnimatorControllerParameterType.Trigger && name.Contains(keyword))
            {
                animator.ResetTrigger(name);
            }
        }
    }

    public override bool IsParameterNameValid(string paramName)
    {
        if (curParams != null && curParams.ContainsKey(paramName))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Returns 0 for names the cached controller lacks; the setters treat 0 as "skip".
    /// </summary>
    public override int GetHash(string paramName)
    {
        if (!IsParameterNameValid(paramName))
        {
            return 0;
        }

        int hash = 0;

        hash = Animator.StringToHash(paramName);

        return hash;
    }

    public override void PlayRandomly(float start, float end, string stateName = null)
    {
        if (!inited)
        {
            return;
        }

        // Uses the cached state, restarting it on layer 0 at a random normalized offset in the
        // given range, then re-reads state at once so the cache matches.
        if (stateName == null || animStateInfo.IsName(stateName))
        {
            var nOffset = Random.Range(start, end);

            animator.Play(animStateInfo.fullPathHash, 0, nOffset);
            this.UpdateAnimatorState(true);
        }
    }

    public override void Play()
    {
        if (!inited)
        {
            return;
        }

        animator.Play(animStateInfo.fullPathHash, 0, 0f);
        // Marks state stale so the next UpdateAnimatorState reads the restarted state.
        this.needUpdateState = true;
    }

    /// <summary>
    /// Each name-based setter hashes through GetHash and silently ignores unknown names; the ID
    /// overloads only skip ID 0 and do not check the cache.
    /// </summary>
    public override void SetFloat(string paramName, float value)
    {
        if (!inited)
        {
            return;
        }

        int nID = GetHash(paramName);

        if (nID == 0)
        {
            return;
        }

        animator.SetFloat(nID, value);
    }

    public override void SetFloat(int paramID, float value)
    {
        if (!inited)
        {
            return;
        }

        if (paramID == 0)
        {
            return;
        }

        animator.SetFloat(paramID, value);
    }


    #region SetBool

    public override void SetBool(string paramName, bool value)
    {
        if (!inited)
        {
            return;
        }

        int nID = GetHash(paramName);

        if (nID == 0)
        {
            return;
        }

        animator.SetBool(nID, value);
    }

    public override void SetBool(int paramID, bool value)
    {
        if (!inited)
        {
            return;
        }

        if (paramID == 0)
        {
            return;
        }

        animator.SetBool(paramID, value);
    }

    #endregion

    #region SetInteger

    public override void SetInteger(string paramName, int value)
    {
        if (!inited)
        {
            return;
        }

        int nID = GetHash(paramName);

        if (nID == 0)
        {
            return;
        }

        animator.SetInteger(nID, value);
    }

    public override void SetInteger(int paramID, int value)
    {
        if (!inited)
        {
            return;
        }

        if (paramID == 0)
        {
            return;
        }

        animator.SetInteger(paramID, value);
    }

    #endregion

    #region SetTrigger

    public override void SetTrigger(string paramName)
    {
        if (!inited)
        {
            return;
        }

        int nID = GetHash(paramName);

        if (nID == 0)
        {
            return;
        }

        // Queued rather than sent, and state is marked stale since a trigger may change it.
        this.triggersToBeTrigger.Enqueue(nID);
        this.needUpdateState = true;
    }

    public override void SetTrigger(int paramID)
    {
        if (!inited)
        {
            return;
        }

        if (paramID == 0)
        {
            return;
        }

        this.triggersToBeTrigger.Enqueue(paramID);
        this.needUpdateState = true;
    }

    #endregion

    #region SetLayerWeight

    public override void SetLayerWeight(int layerIndex, float weight)
    {
        if (!inited)
        {
            return;
        }

        // Layer indices at or above layerCount are ignored.
        if (layerIndex < animator.layerCount)
        {
            animator.SetLayerWeight(layerIndex, weight);
        }
    }

    #endregion

    /// <summary>
    /// This and GetFloat go straight to the Animator, without the inited check or the parameter
    /// cache.
    /// </summary>
    public override void PlayState(string state)
    {
        animator.Play(state);
    }

    public override float GetFloat(string key)
    {
        return animator.GetFloat(key);
    }

    /// <summary>
    /// Rebinds only an Animator that is not yet initialized, so it is cheap to call repeatedly.
    /// </summary>
    public override void Rebind()
    {
        if (!animator.isInitialized)
        {
            animator.Rebind();
        }
    }

    public override int GetCurrentStateHash()
    {
        return animStateInfo.shortNameHash;
    }

    public override bool IsRunState(string stateName)
    {
        return animStateInfo.IsName(stateName);
    }

    public override float GetCurrentStateLength()
    {
        return animStateInfo.length;
    }

    public override void SetSpeed(float value)
    {
        animator.speed = value;
    }

    public override float GetSpeed()
    {
        return animator.speed;
    }
}

public class GSAnimatorAgent : AnimatorAgentAbs
{
    protected GPUSkinning.GPUSkinning_Animator gs_animator;

    /// <summary>
    /// A null argument leaves gs_animator null and inited false; the methods here do not check
    /// inited.
    /// </summary>
    public GSAnimatorAgent(GPUSkinning.GPUSkinning_Animator ani)
        : base(null)
    {
        if (ani == null)
        {
            return;
        }

        gs_animator = ani;

        isGPUSkin = true;

        inited = true;
    }

    public override void ClearAllTrigger()
    {
        gs_animator.ResetAllTrigger();
    }

    public override void ClearTriggerByKeyword(string keyword)
    {
        gs_animator.ResetTrigger(keyword);
    }

    public override bool IsParameterNameValid(string paramName)
    {
        // Accepts any name, since no parameter cache is kept for this back end.
        return true;
    }

    public override int GetHash(string paramName)
    {
        return gs_animator.GetHash(paramName);
    }

    public override void PlayRandomly(float start, float end, string stateName = null)
    {
        if (stateName == null)
        {
            gs_animator.RePlayFrom(UnityEngine.Random.Range(start, end));
        }
        else
        {
            // Only the last dot-separated segment is compared, case-insensitively, with the
            // current state's name: "Base Layer.Idle" checks "Idle".
            var stateName_bak = stateName.Split('.');
            if (stateName == null || IsRunState(stateName_bak[stateName_bak.Length-1]))
            {
                gs_animator.RePlayFrom(UnityEngine.Random.Range(start, end));
            }
        }
    }

    // For GPU Skin
    public override void Play()
    {
        gs_animator.RePlayFrom(0f);
    }

    public override void SetFloat(string paramName, float value)
    {
        gs_animator.SetFloat(paramName, value);
    }

    public override void SetFloat(int paramID, float value)
    {
        gs_animator.SetFloat(paramID, value);
    }

    public override void SetBool(string paramName, bool value)
    {
        gs_animator.SetBool(paramName, value);
    }

    public override void SetBool(int paramID, bool value)
    {
        gs_animator.SetBool(paramID, value);
    }

    public override void SetInteger(string paramName, int value)
    {
        gs_animator.SetInteger(paramName, value);
    }

    public override void SetInteger(int paramID, int value)
    {
        gs_animator.SetInteger(paramID, value);
    }

    public override void SetTrigger(string paramName)
    {
        gs_animator.SetTrigger(paramName);
    }

    public override void SetTrigger(int paramID)
    {
        gs_animator.SetTrigger(paramID);
    }

    /// <summary>
    /// Layer weights have no effect on this back end.
    /// </summary>
    public override void SetLayerWeight(int layerIndex, float weight)
    {
    }

    public override float GetFloat(string key)
    {
        return gs_animator.GetFloat(key);
    }

    public override void PlayState(string state)
    {
        gs_animator.PlayState(state);
    }

    public override void Rebind()
    {
    }

    public override int GetCurrentStateHash()
    {
        // State is read live from the GPU-skinning animator; 0 when no state is current.
        if (gs_animator.currentState != null)
        {
            return gs_animator.currentState.nameHash;
        }

        return 0;
    }

    public override bool IsRunState(string stateName)
    {
        if (gs_animator.currentState != null)
        {
            return gs_animator.currentState.name.Equals(stateName, System.StringComparison.OrdinalIgnoreCase);
        }
        return false;
    }

    public override float GetCurrentStateLength()
    {
        if (gs_animator.currentAnimation == null)
        {
            // Returns 0 when no animation is current.
            return 0;
        }

        return gs_animator.currentAnimation.length;
    }

    /// <summary>
    /// Nothing to cache here, since the state getters read the GPU-skinning animator live.
    /// </summary>
    public override void UpdateAnimatorState(bool immelately = false)
    {
    }

    public override void SetSpeed(float value)
    {
        gs_animator.speed = value;
    }

    public override float GetSpeed()
    {
        return gs_animator.speed;
    }
}
