/*
 * Drives a pooled particle effect. OnEnable restarts every ParticleSystem in the hierarchy and
 * reloads the lifetime countdown, and Update returns the object to the pool when that countdown
 * ends, unless dontDestroy is set. Sub-particles are tied to named anchor children of targetUnit.
 * SetTargetUnit, or Update while autoUpdateSubAnchor is set, resolves those anchors, and
 * LateUpdate then copies each anchor's pose and world scale onto its particle. TriggerEvent plays
 * or stops the particle groups listed against an event id, using recursive helpers that walk the
 * given transform and all of its descendants.
 */
using UnityEngine;
using System.Collections.Generic;
using LuaInterface;

/// <summary>
/// 子效果可以指定特定的锚点，这样不一定非得粘在人物上
/// </summary>

public class BGParticleController : BaseEffectController 
{
    /// <summary>
    /// When true, Update skips the lifetime countdown, so this component never returns the object
    /// to the pool.
    /// </summary>
    public bool dontDestroy = true;

    /// <summary>
    /// Counts down from lifeTime each frame. It is reloaded in OnEnable so that a reused pooled
    /// instance gets its full lifetime again.
    /// </summary>
    private float lifeTimer;

    /// <summary>
    /// A one-shot request: Update resolves anchors while this is set and a target exists, and
    /// FindSubParticleAnchor clears it afterwards.
    /// </summary>
    public bool autoUpdateSubAnchor;
    public List<BGSubParticleInfo> subParticles = new List<BGSubParticleInfo>();
    public List<BGEventParticleInfo> eventParticles = new List<BGEventParticleInfo>();

    private void OnEnable()
    {
        ResetParticleSystem(transform);

        lifeTimer = lifeTime;
    }

    private void Update()
    {
        if (!dontDestroy)
        {
            lifeTimer -= Time.deltaTime;
            if (lifeTimer <= 0)
            {
                BGObjectPoolManager.Instance.Destroy(gameObject);
            }
        }


        if (targetUnit != null && autoUpdateSubAnchor)
        {
            FindSubParticleAnchor();
        }
    }

    /// <summary>
    /// Runs after every Update call, so sub-particles follow the anchor positions that this frame's
    /// updates produced.
    /// </summary>
    private void LateUpdate()
    {
        UpdateSubParticle();
    }

    public void StopEmitParticleSystem(Transform root)
    {
        if (root == null)
        {
            return;
        }
        var rootParticleSystem = root.GetComponent<ParticleSystem>();
        if (rootParticleSystem != null)
        {
            rootParticleSystem.Stop();
        }
        for (int i = 0; i < root.childCount; i++)
        {
            StopEmitParticleSystem(root.GetChild(i));
        }
    }

    public void PlayParticleSystem(Transform root)
    {
        if (root == null)
        {
            return;
        }
        
        // This activates the controller's own object, not root's object.
        gameObject.SetActive(true);
        var rootParticleSystem = root.GetComponent<ParticleSystem>();
        if (rootParticleSystem != null)
        {
            rootParticleSystem.Play();
        }
        for (int i = 0; i < root.childCount; i++)
        {
            PlayParticleSystem(root.GetChild(i));
        }
    }

    public void ResetParticleSystem(Transform root)
    {
        if (root == null)
        {
            return;
        }
        gameObject.SetActive(true);
        var rootParticleSystem = root.GetComponent<ParticleSystem>();
        if (rootParticleSystem != null)
        {
            // Calling Stop and then Play restarts the system from the beginning instead of letting
            // an already running one continue.
            rootParticleSystem.Stop();
            rootParticleSystem.Play();
        }
        for (int i = 0; i < root.childCount; i++)
        {
            ResetParticleSystem(root.GetChild(i));
        }

    }

    public void EmitOnce(Transform root)
    {
        if (root == null)
        {
            return;
        }

        gameObject.SetActive(true);
        var rootParticleSystem = root.GetComponent<ParticleSystem>();
        if (rootParticleSystem != null)
        {
            // Emits exactly one particle from each system in the hierarchy, whatever its emission
            // rate.
            rootParticleSystem.Emit(1);
        }
        for (int i = 0; i < root.childCount; i++)
        {
            EmitOnce(root.GetChild(i));
        }
    }

    private void FindSubParticleAnchor()
    {
        if (targetUnit == null)
        {
            return;
        }
        for (int i = 0; i < subParticles.Count; i++)
        {
            // Anchors are looked up by name under targetUnit. If the name is not found or the
            // particle is null, the entry keeps its previous anchorPointTransform.
            var anchorGo = LuaUtil.GetSubGameObject(targetUnit, subParticles[i].anchorPoint);
            if (anchorGo != null && subParticles[i].particle != null)
            {
                subParticles[i].anchorPointTransform = anchorGo.transform;
            }

        }

        // The flag is cleared even if some anchors were not found, so a retry needs the flag set
        // again or another SetTargetUnit call.
        autoUpdateSubAnchor = false;
    }

    private void UpdateSubParticle()
    {
        if (targetUnit == null)
        {
            return;
        }

        for (int i = 0; i < subParticles.Count; i++)
        {
            if (subParticles[i].anchorPointTransform == null)
            {
                continue;
            }
            if (subParticles[i].particle == null)
            {
                continue;
            }

            subParticles[i].particle.transform.position = subParticles[i].anchorPointTransform.position;
            subParticles[i].particle.transform.rotation = subParticles[i].anchorPointTransform.rotation;

            // Sets localScale so that the particle's world scale equals the anchor's, by scaling
            // the local value by the ratio of target to current world scale. Example: anchor lossy
            // 2, particle local 1 with lossy 0.5 gives 2*1/0.5 = 4, and the 0.5 parent scale
            // brings 4 back to a world scale of 2.
            Vector3 targetScale = subParticles[i].anchorPointTransform.lossyScale;

            Vector3 localScale = subParticles[i].particle.transform.localScale;
            Vector3 particleScale = subParticles[i].particle.transform.lossyScale;
            targetScale.x = targetScale.x * localScale.x / particleScale.x;
            targetScale.y = targetScale.y * localScale.y / particleScale.y;
            targetScale.z = targetScale.z * localScale.z / particleScale.z;
            subParticles[i].particle.transform.localScale = targetScale;
        }
    }

    /// <summary>
    /// lua sc auto change.
    /// </summary>
    /// <param name="target">Target.</param>
    public void SetTargetUnit(GameObject target)
    {
        this.targetUnit = target;
        FindSubParticleAnchor();
    }

    public void SetAimUnit(GameObject unit)
    {
        this.aimUnit = unit;
    }

    public void TriggerEvent(BGParticleEventID id)
    {
        // Every entry whose id matches is processed, so several groups can share one id. Within
        // each entry, enable runs before disable.
        for(int i = 0; i < eventParticles.Count; ++i){
            if (id == eventParticles[i].id){
                if(eventParticles[i].enableParticle != null){
                    PlayParticleSystem(eventParticles[i].enableParticle.transform);
                }
                if(eventParticles[i].disableParticle != null){
                    StopEmitParticleSystem(eventParticles[i].disableParticle.transform);
                }
            }
        }
    }

}
