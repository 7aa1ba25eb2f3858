/*
 * Points a particle effect at a moving target and plays or stops it according to a state set from
 * outside. A main instance collects its direct child instances on Start. Every frame it pushes its
 * target and state to them, updates them, and then updates itself. A target is an id resolved to a
 * named anchor point each frame, or a plain Transform when the id is -1. Each update aims the
 * transform at the target with LookAt and plays the system. Children aim at the target shifted by
 * part of their offset from the main instance.
 */
using UnityEngine;
using System.Collections.Generic;

public class ParticleSystemCommonParams
{
    public static string AttackerNodeName = "weapon_01";
    public static string TargetNodeName = "Bip01 Spine1";
}

public class RedirectParticleDirection : MonoBehaviour
{

    private ParticleSystem particleSys;
    /// <summary>
    /// Lazily caches the ParticleSystem on this object.
    /// </summary>
    private ParticleSystem ParticleSys
    {
        get
        {
            if (particleSys == null)
            {
                particleSys = gameObject.GetComponent<ParticleSystem>();
            }
            return particleSys;
        }
    }

    public Transform tragetTrans;
    /// <summary>
    /// -1 means tragetTrans is used as given. Any other id is resolved to an anchor again every
    /// frame.
    /// </summary>
    private int targetId = -1;
    public string targetNodeName = ParticleSystemCommonParams.TargetNodeName;

    /// <summary>
    /// Fallback when the target Transform is gone. Vector3.zero here means no position is known.
    /// </summary>
    private Vector3 lastTargetPos = Vector3.zero;
    private Vector3 realEnd = Vector3.zero;

    public RPDState state;

    /// <summary>
    /// An instance runs UpdateAll on itself only when main is set. Otherwise its parent's
    /// UpdateSubParticles does it.
    /// </summary>
    public bool main = true;
    /// <summary>
    /// Fraction of a child's offset from the main instance that is added to the target, clamped to
    /// 0..1. For example, an offset of (1,0,0) at 0.5 aims 0.5 to the side of the target.
    /// </summary>
    public float subOffsetScale = 0.5f;

    List<RedirectParticleDirection> subParticles = new List<RedirectParticleDirection>();
    void Start()
    {
        // Only direct children are collected here, and deeper ones are handled by their own parent
        // instance.
        for (int i = 0; i < transform.childCount; ++i)
        {
            RedirectParticleDirection sub = transform.GetChild(i).GetComponent<RedirectParticleDirection>();
            if(sub != null)
            {
                subParticles.Add(sub);
            }
        }

        UpdateSubParticlesParams();

        if (ParticleSys)
        {
            // Stopped at start, so it plays only once UpdateAll finds a valid target.
            ParticleSys.Stop();
        }
    }
    void OnEnable()
    {
    }

    void OnDisable()
    {
        // Children are cleared before this instance, so every system in the group stops.
        for (int i = 0; i < subParticles.Count; ++i)
        {
            subParticles[i].Clear();
        }
        Clear();
    }

    // Update is called once per frame
    void Update()
    {
        // Parameters are pushed before the children update, so they use this frame's target and
        // state.
        UpdateSubParticlesParams();
        UpdateSubParticles();

        if (main)
        {
            UpdateAll();
        }
    }

    /////////////////////-------------------------- logic-------start------------

    public void Clear()
    {
        // Also stops the system. UpdateTraget and a child with no target fall back to this.
        tragetTrans = null;
        targetId = -1;
        targetNodeName = ParticleSystemCommonParams.TargetNodeName;
        lastTargetPos = Vector3.zero;
        state = RPDState.InActive;
        UpdateParticle(false);
    }

    public void UpdateState(RPDState effectState)
    {
        state = effectState;
    }

    public void UpdateTraget(int tarId, string tarNodeName = "Bip01 Spine1")
    {
        // Resolved right away. An unknown id or a missing anchor clears the whole target instead
        // of keeping the old one.
        Transform tarTrans = getTransformWithAnchorName(tarId, tarNodeName);

        if (tarTrans != null)
        {
            tragetTrans = tarTrans;
            targetId = tarId;
            targetNodeName = tarNodeName;
            lastTargetPos = Vector3.zero;
        }
        else
        {
            Clear();
        }
    }

    /// <summary>
    /// Used when the parent has no id. The child takes the parent's Transform directly and keeps id
    /// -1, so it is not resolved again.
    /// </summary>
    void UpdateSubTarget_Editor(Transform tarTrans, string tarNodeName = "Bip01 Spine1")
    {
        if (tarTrans != null)
        {
            tragetTrans = tarTrans;
            targetId = -1;
            targetNodeName = tarNodeName;
            lastTargetPos = Vector3.zero;
        }
        else
        {
            Clear();
        }
    }

    void UpdateSubParticlesParams()
    {
        for (int i = 0; i < subParticles.Count; ++i)
        {
            if(targetId == -1)
            {
                subParticles[i].UpdateSubTarget_Editor(this.tragetTrans, this.targetNodeName);
            }
            else
            {
                // The child resolves the anchor itself. If the lookup fails, the child is cleared
                // and its system stops.
                subParticles[i].UpdateTraget(this.targetId, this.targetNodeName);
            }
            subParticles[i].UpdateState(this.state);
        }
    }
    void UpdateSubParticles()
    {
        for (int i = 0; i < subParticles.Count; ++i)
        {
            subParticles[i].UpdateAll();
        }
    }

    void UpdateAll()
    {
        // A state whose value is 0 stops the system without resolving a target.
        if ((int)state == 0)
        {
            UpdateParticle(false);
            return;
        }

        // False means no usable target position, which stops the system whatever the state.
        bool bNormal = UpdateParticleParams();

        if (!bNormal)
        {
            UpdateParticle(false);
            return;
        }

        // Active, WillDie/WillDisappear and Dying/Disappearing keep playing. Dead, Disappeared and
        // any other state stop it.
        if (state == RPDState.Active)
        {
            UpdateParticle(true);
        }

        else if (state == RPDState.WillDie || state == RPDState.WillDisappear)
        {
            UpdateParticle(true);
        }

        else if (state == RPDState.Dying || state == RPDState.Disappearing)
        {
            UpdateParticle(true);
        }

        else if (state == RPDState.Dead || state == RPDState.Disappeared)
        {
            UpdateParticle(false);
        }

        else
        {
            UpdateParticle(false);
        }
    }

    void UpdateParticle(bool bActive)
    {
        if (bActive)
        {
            // Play and Stop are called only on a change, so a playing system is not restarted
            // every frame.
            if (ParticleSys.isStopped)
            {
                ParticleSys.Play();
            }
            this.transform.LookAt(realEnd);
        }
        else
        {
            if (ParticleSys.isPlaying)
            {
                ParticleSys.Stop();
            }
        }
    }

    bool UpdateParticleParams()
    {
        // A target that has lost its anchor becomes null here, and the last seen position is used
        // instead.
        if (targetId != -1)
        {
            tragetTrans = getTransformWithAnchorName(targetId, targetNodeName);
        }

        Vector3 tarPos = Vector3.zero;

        if (tragetTrans != null && main)
        {
            tarPos = tragetTrans.position;
        }
        else if (tragetTrans != null && !main)
        {
            tarPos = tragetTrans.position + getSubTransformOffset() * Mathf.Clamp01(subOffsetScale);
        }
        else
        {
            tarPos = lastTargetPos;
        }

        // Exactly Vector3.zero counts as no target, including a target that really sits at the
        // world origin.
        if (tarPos == Vector3.zero)
        {
            return false;
        }

        lastTargetPos = tarPos;
        realEnd = tarPos;
        
        return true;
    }

    Transform getTransformWithAnchorName(int id, string nodeName)
    {
        // Returns null when the id has no cached entry. Otherwise the anchor is looked up by node
        // name.
        var commands = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(id);
        if (commands != null)
        {
            return commands.CDataController.GetAnchorPoint(nodeName);
        }

        return null;
    }

    Vector3 getSubTransformOffset()
    {
        if (main)
        {
            return Vector3.zero;
        }

        Vector3 selfPos = transform.position;
        if (transform.parent != null)
        {
            // Walks up to the nearest ancestor with main set and returns the offset from it. Zero
            // comes back when no such ancestor exists.
            for (Transform parent = transform.parent; parent != null; parent = parent.parent)
            {
                RedirectParticleDirection mainParticle = parent.GetComponent<RedirectParticleDirection>();
                if (mainParticle != null && mainParticle.main)
                {
                    return selfPos - mainParticle.transform.position;
                }
            }
        }

        return Vector3.zero;
    }
    
    /////////////////////-------------------------- logic-------end------------
}
