/*
 * Stretches a beam effect from this object toward targetPos and places an explosion effect where
 * the beam ends. Init sizes each line to the distance, tilts the "root" child up or down toward
 * the target, and schedules the pooled object's release after lifeTime. Update counts lifeTime
 * down and creates the explosion instance the first time it is needed. Each frame it then moves
 * the explosion either to the beam's nominal end snapped to terrain height, or to the first
 * raycast hit along the tail direction. Both OnStop and the countdown set destroy, after which
 * Update does nothing.
 */
using UnityEngine;
using LuaInterface;
using System.Collections.Generic;


public class BreathEffectController : BaseEffectController 
{

    private bool destroy;
    public GameObject explosionEfxInst;
    public List<SimpleLineEffectController> lines = new List<SimpleLineEffectController>();

    private Transform tail;
    private float length = 10f;

    public LayerMask layerMask;
    public bool explosionAtTail;

    public float efxplosionExistDelay = 1f;

    public string explosionEfx = string.Empty;

    /// <summary>
    /// 出街的视觉缩放影响了实际长度.
    /// </summary>
    public float scaleLength = 1.5f;
    public float effectFixHeight = -0.5f;

    public float distanceFix = 0.4f;

    public bool recalcAngle = true;

    public override void Init(BGCUMessageArgs _args)
    {
        base.Init(_args);
        // distanceFix makes the beam slightly longer than the exact distance to the target.
        float distance = Vector3.Distance(transform.position, targetPos) + distanceFix;


        // Line lengths are in local units, so the world length is divided by this object's x world
        // scale. Example: distance 4, scaleLength 1.5 and lossy x 2 give a lineTotalLength of 3.
        float slien = transform.lossyScale.x;

        length = distance;
        for(int i = 0; i < lines.Count; ++i)
        {
            var line = lines[i];
            line.lineTotalLength = length * scaleLength / slien;
        }

        float h = transform.position.y - targetPos.y;
        // Asin of the height difference over the computed distance gives the elevation angle. It
        // is positive when this object is above the target. Example: h 3 and distance 6 give 30
        // degrees.
        float angle = Mathf.Asin(h / distance);

        angle = angle * 180 / Mathf.PI;

        tail = transform.Find("root/tail");

        if (recalcAngle)
        {
            Transform rooTans = transform.Find("root");
            if (rooTans == null)
            {
                return;
            }
            // The rotation is reset first so that the tilt starts from identity and does not build
            // up when a pooled instance is initialised again.
            rooTans.localRotation = Quaternion.identity;

            Vector3 target = new Vector3(targetPos.x, transform.position.y, targetPos.z);
            Vector3 vec = target - transform.position;
            // Crossing up with the horizontal direction to the target gives the horizontal axis
            // across the beam, and rotating root about it pitches the beam toward the target.
            Vector3 dir = Vector3.Cross(Vector3.up, vec).normalized;
            rooTans.Rotate(dir, angle, Space.World);

        }

        // Reached only when recalcAngle is false or root exists; the early return above skips this
        // release and the explosionEfx read.
        BGObjectPoolManager.Instance.Destroy(this.gameObject, lifeTime);

        explosionEfx = _args.TryGetString("explosionEfx", string.Empty);

        destroy = false;
    }

    public void OnEnable()
    {
        destroy = false;
    }

    /// <summary>
    /// When the beam is disabled, any explosion instance is handed back to the pool after a delay
    /// and forgotten, so the next use creates a fresh one.
    /// </summary>
    public void OnDisable()
    {
        BGObjectPoolManager.Instance.Destroy(explosionEfxInst, efxplosionExistDelay);
        explosionEfxInst = null;
    }

    public override void OnStop()
    {
        destroy = true;
        if (explosionEfxInst != null)
        {

            this.StopParticle(explosionEfxInst.transform);
            BGObjectPoolManager.Instance.Destroy(explosionEfxInst, efxplosionExistDelay);
        }

        BGObjectPoolManager.Instance.Destroy(this.gameObject, -1f);
    }

    private void Update()
    {
        if (destroy)
        {
            return;
        }

        if (lifeTime > 0f)
        {
            lifeTime -= Time.deltaTime;
            if (lifeTime <= 0f)
            {
                StopParticle(transform);

                if (explosionEfxInst != null)
                {
                    StopParticle(explosionEfxInst.transform);
                }
                
                destroy = true;
            }

            if (tail != null)
            {
                // effectFixHeight moves the aim point vertically from the tail; the default -0.5
                // puts it half a unit lower.
                Vector3 pos = new Vector3(tail.position.x, tail.position.y + effectFixHeight, tail.position.z);

                if (explosionEfxInst == null && explosionEfx != string.Empty)
                {
                    int tempQ;
                    // Created lazily on the first frame that has a tail and a non-empty effect
                    // name, then reused until OnDisable clears it.
                    explosionEfxInst = BGResCacheManager.Instance.CreateEffect(explosionEfx, -1f, quality, out tempQ);
                    LuaUtil.PrefabReset(explosionEfxInst);
                }

                if (explosionAtTail)
                {
                    Vector3 diff = pos - transform.position;
                    // Places the explosion exactly length units from this object along the tail
                    // direction, and then its height is snapped to the terrain.
                    Vector3 fixPos = this.gameObject.transform.position + (diff.normalized * length);

                    if (explosionEfxInst != null)
                    {
                        fixPos.y = LuaUtil.TerrainSampleHeight(fixPos);
                        explosionEfxInst.transform.position = fixPos;
                    }
                    
                }
                else
                {
                    Ray ray = new Ray(transform.position, pos - transform.position);
                    RaycastHit hit;
                    // Casts up to 50 units against layerMask. With no hit, the explosion stays
                    // where it was last placed.
                    if (Physics.Raycast(ray, out hit, 50f, layerMask) && explosionEfxInst != null)
                    {
                        explosionEfxInst.transform.position = hit.point;
                    }
                }

            }
        }
    }

}
