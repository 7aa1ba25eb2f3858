/*
 * Switches a unit between an animation-driven state and a physics-driven ragdoll by toggling every
 * child Rigidbody, its Collider, and the Animation and Animator components. Each Init runs
 * CacheComps, which collects the child bodies. EnableRigidbody and DisableRigidbody then flip
 * kinematic state, collisions and colliders, and record the mode in enableRagdoll. When physics is
 * off, the child physics components are destroyed instead, and the cache's ragdoll-controller
 * reference is cleared. An explosion that arrives while the ragdoll is off is stored, and
 * OnRagdollOn replays it if the ragdoll turns on within the tolerance window.
 */
using System.Collections.Generic;
using UnityEngine;

public class BGCURagdollController : BGCUCompElement
{
    private BGCUDataController dataCtrl;
    private Animation animation;
    private Animator animator;
    private Collider unitCollider;
    /// <summary>
    /// Copied onto every cached Rigidbody by CacheComps, so a new value takes effect only on the
    /// next CacheComps call.
    /// </summary>
    public float angularDrag = 0f;
    public float drag = 0f;
    /// <summary>
    /// Explosion captured while the ragdoll was off; null when nothing is pending.
    /// </summary>
    private ExplosionInfo expInfo = null;

    /// <summary>
    /// Filled by CacheComps only when enablePhysics is true; otherwise it stays empty and the
    /// enable and disable loops do nothing.
    /// </summary>
    public List<Rigidbody> subRigidbodys = new List<Rigidbody>();
    private List<CharacterJoint> subCharJoints = new List<CharacterJoint>();
    private List<Collider> subColliders = new List<Collider>();

    /// <summary>
    /// When true, Init puts the unit into the animated, kinematic state right after caching.
    /// </summary>
    public bool autoDiableRagdoll = true;

    private class ExplosionInfo
    {
        public float force;
        public Vector3 explosionPoint;
        public float radius;
        public float upwardsModifier;
        public float time;
    }

    private bool enableRagdoll = true;
    /// <summary>
    /// Seconds, compared against Time.timeSinceLevelLoad; a stored explosion older than this is not
    /// replayed by OnRagdollOn.
    /// </summary>
    private float deathDelayTolerant = 0.3f; //死亡时间容差
    public bool enablePhysics = true;

    public BGCURagdollController(BGCUCompCache compCache) : base(compCache) { 
        animation = compCache.CAnimation;
        animator = compCache.CAnimator;
        dataCtrl = compCache.CDataController;

        Init();
    }

    /// <summary>
    /// Lazily fetches the Collider on the unit's own GameObject and keeps it for later calls.
    /// </summary>
    private Collider UnitCollider
    {
        get
        {
            if (unitCollider == null)
            {
                unitCollider = gameObject.GetComponent<Collider>();
            }

            return unitCollider;
        }
    }

    private void Init()        
    {
       // Physics is kept only when the platform string from LuaUtil is "win"; on any other
       // platform CacheComps destroys the child physics parts.
       if(LuaUtil.GetPlatform() !="win")
        {
            enablePhysics = false;
        }


        //缓存胶囊和关节组件
        CacheComps();

        if (autoDiableRagdoll)
        {
            DisableRigidbody();
        }

        // With physics off, the cache no longer points at this controller.
        if (!enablePhysics)
        {
            compCache.CRagdollCtrl = null;
        }
    }

    public override void OnDestroy()
    { 
        compCache = null;
    }

    public override void OnEnable()
    {
        // Re-running Init recaches the children and, with autoDiableRagdoll, returns to the
        // animated state; the unit collider is re-enabled because OnExplosion may have turned it
        // off.
        Init();
        if (UnitCollider)
        {
            UnitCollider.enabled = true;
        }
    }

    public override void OnDisable()
    {
        DisableRigidbody();
    }

    [NoToLua]
    public void CacheComps()
    {
        subRigidbodys.Clear();
        subColliders.Clear();
        subCharJoints.Clear();
        Rigidbody[] tempRigidBodys = gameObject.GetComponentsInChildren<Rigidbody>();
        // Walks from the last body to the first; with physics off, each body's Collider and
        // CharacterJoint are destroyed along with the Rigidbody itself.
        int index = tempRigidBodys.Length - 1;
        for (int i = index; i >= 0; i--)
        {
            if (!enablePhysics)
            {
                var addCollider = tempRigidBodys[i].GetComponent<Collider>();
                if(addCollider != null)
                {
                    GameObject.Destroy(addCollider);
                }

                var addJoint = tempRigidBodys[i].GetComponent<CharacterJoint>();
                if (addJoint != null)
                {
                    GameObject.Destroy(addJoint);
                }
                GameObject.Destroy(tempRigidBodys[i]);
            }
            else
            {
                subRigidbodys.Add(tempRigidBodys[i]);
                tempRigidBodys[i].angularDrag = angularDrag;
                tempRigidBodys[i].drag = drag;

                var addCollider = tempRigidBodys[i].GetComponent<Collider>();
                if (addCollider != null)
                {
                    subColliders.Add(addCollider);
                }

                var addJoint = tempRigidBodys[i].GetComponent<CharacterJoint>();
                if (addJoint != null)
                {
                    subCharJoints.Add(addJoint);
                    addJoint.enablePreprocessing = false;
                    addJoint.enableProjection = true;
                }
            }
        }
    }

    [NoToLua]
    public void OnExplosion(float force, Vector3 explosionPoint, float radius, float upwardsModifier)
    {
        // Kinematic bodies do not respond to forces, so while the ragdoll is off the explosion is
        // stored with its time for OnRagdollOn; a later call overwrites any earlier stored one.
        if (!enableRagdoll)
        {
            expInfo = new ExplosionInfo();
            expInfo.force = force;
            expInfo.explosionPoint = explosionPoint;
            expInfo.radius = radius;
            expInfo.upwardsModifier = upwardsModifier;
            expInfo.time = Time.timeSinceLevelLoad;

            return;
        }

        for (int i = 0; i < subRigidbodys.Count; i++)
        {
            // Impulse mode applies the whole force at once to each body, scaled by the body's
            // distance from explosionPoint within radius.
            subRigidbodys[i].AddExplosionForce(force, explosionPoint, radius, upwardsModifier, ForceMode.Impulse);
        }

        // The unit-level collider is switched off after the force is applied; OnEnable switches it
        // back on.
        if (UnitCollider)
        {
            UnitCollider.enabled = false;
        }
    }

    [NoToLua]
    public void OnRagdollOn()
    {
        EnableRigidbody();
        //延时的爆炸需要重新加力
        if (expInfo != null)
        {
            // Example: an explosion stored at 5.0 s with the ragdoll on at 5.2 s gives 0.2 < 0.3,
            // so it is replayed; at 5.4 s it is not replayed and stays in expInfo.
            if (Time.timeSinceLevelLoad - expInfo.time < deathDelayTolerant)
            {
                // enableRagdoll is already true after EnableRigidbody, so this call applies the
                // force instead of storing it again.
                OnExplosion(expInfo.force, expInfo.explosionPoint, expInfo.radius, expInfo.upwardsModifier);
                expInfo = null;
            }
        }

    }

    [NoToLua]
    public void OnRagdollOff()
    {
        DisableRigidbody();
    }

    [NoToLua]
    public void EnableRigidbody()
    {
        for (int i = 0; i < subRigidbodys.Count; i++)
        {
            // Entries can be null if a body was destroyed after caching; they are skipped.
            if (subRigidbodys[i] == null)
                continue;

            subRigidbodys[i].isKinematic = false;
            subRigidbodys[i].detectCollisions = true;
        }

        for (int i = 0; i < subColliders.Count; i++)
        {
            if (subColliders[i] == null)
                continue;

            subColliders[i].enabled = true;
        }

        // Animation and Animator are disabled so they stop posing the bones while physics moves
        // them.
        if (animation != null)
        {
            animation.enabled = false;
        }
        if (animator != null)
        {
            animator.enabled = false;
        }

        enableRagdoll = true;
    }
    [NoToLua]
    public void DisableRigidbody()
    {
        for (int i = 0; i < subRigidbodys.Count; i++)
        {
            if (subRigidbodys[i] == null)
                continue;

            // Velocities are zeroed so no leftover motion carries into the next time the ragdoll
            // is enabled.
            subRigidbodys[i].isKinematic = true;
            subRigidbodys[i].detectCollisions = false;
            subRigidbodys[i].velocity = Vector3.zero;
            subRigidbodys[i].angularVelocity = Vector3.zero;
        }

        for (int i = 0; i < subColliders.Count; i++)
        {
            if (subColliders[i] == null)
                continue;

            subColliders[i].enabled = false;
        }

        if (animation != null)
        {
            animation.enabled = true;
        }
        if (animator != null)
        {
            animator.enabled = true;
        }

        enableRagdoll = false;
    }

    public override void OnAwake()
    {

    }

    public override void OnStart()
    {

    }

    public override void OnUpdate()
    {

    }

}
