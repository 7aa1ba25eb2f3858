/*
 * Moves a projectile to its target over a time equal to distance divided by speed. On arrival it
 * stops its particles, returns itself to the pool after 1.5 s, and spawns an optional explosion at
 * the arrival point. GetTargetPos supplies the destination every frame, so a followed unit is
 * tracked while it moves.
 */
using UnityEngine;
using LuaInterface;

public class BulletEffectController : BaseEffectController {

    private float flyTimer;
    private bool destroy;

    public float flySpeed = 50f;
    public string explosionEfx = string.Empty;

    private void OnEnable()
    {
        targetPos = new Vector3(0, 0, 0);
        targetUnit = null;
        destroy = false;
    }

    public override void Init(BGCUMessageArgs _args)
    {
        base.Init(_args);
        flySpeed = _args.TryGetFloat("shootSpeed", flySpeed);
        explosionEfx = _args.TryGetString("explosionEfx", string.Empty);

        // Flight time example: a distance of 20 at speed 50 gives 0.4 s. lifeTime is set to the
        // same value.
        flyTimer = Vector3.Distance(GetTargetPos(), transform.position) / flySpeed;
        lifeTime = flyTimer;

        this.transform.LookAt(GetTargetPos());
    }

    private void Update()
    {
        if (destroy)
        {
            return;
        }

        if (flyTimer <= 0f)
        {
            destroy = true;
            StopParticle(transform);
            BGObjectPoolManager.Instance.Destroy(this.gameObject, 1.5f);
            if (explosionEfx != string.Empty)
            {
                var efx = BGObjectPoolManager.Instance.Instantiate(explosionEfx,BGPoolEntry.ResType.RT_Unknown);
                if (efx != null)
                {
                    efx.transform.position = transform.position;
                }
                BGObjectPoolManager.Instance.Destroy(efx, 2f);
            }
            return;
        }
        Vector3 pp = GetTargetPos();
        // A lerp factor of deltaTime over the remaining time covers this frame's share of the
        // remaining distance, so the bullet arrives as flyTimer reaches zero even if the target
        // moves.
        transform.position = Vector3.Lerp(transform.position, pp, Time.deltaTime / flyTimer);
        flyTimer -= Time.deltaTime;
    }

    public Vector3 GetTargetPos()
    {
        Vector3 pp = Vector3.zero;
        // Returns zero when following with no target unit. When an anchor is set, it takes
        // priority over the unit's root position.
        if (followTarget)
        {
            if (targetUnit != null)
            {
                if (targetAnchor == null)
                {
                    pp = targetUnit.transform.position;
                }
                else
                {
                    pp = targetAnchor.transform.position;
                }
            }
        }
        else
        {
            pp = targetPos;
        }
        return pp;
    }
}
