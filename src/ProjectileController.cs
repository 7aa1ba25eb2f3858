/*
 * Flies a pooled projectile along a ballistic arc to a ground point and then places its explosion
 * effect. A caller fills a ProjectileInfo and calls Launch, which solves for a starting velocity.
 * Update then moves the projectile and applies gravity each frame until the flight time runs out.
 * It then drops the explosion effect on the terrain under the projectile and hands both objects to
 * the pool manager for removal.
 */
using UnityEngine;

public class ProjectileInfo
{
    public GameObject projectileObj;
    public GameObject explosionEfx;
    public ProjectileController controller;
    public Vector3 targetPos = Vector3.zero;
    public float launchSpeed = 1.0f;
    public string launchPoint = string.Empty;
    public float time;
    public float gravity = 10.0f;
}

public class ProjectileController : GSEMonoBehaviour
{
    private ProjectileInfo projectileInfo;
    public float efxDestroyDelay;

    private float efxTimer = -1.0f;
    private float efxLastTimer = -1.0f;
    Transform _transform;

    /// <summary>
    /// Replaced by ProjectileInfo.gravity on each Launch.
    /// </summary>
    private float gravity = 30.0f;

    public Vector3 velocity = Vector3.zero; // 速度向量

    public int efxFixFrame = 1;

    public float efxFixHeight = 0.5f; // efx 的z高度. 用于编辑器里. 以此位子为中心扩展.

    public Vector3 angularVelocity = Vector3.zero;

    // Use this for initialization
    void Start()
    {
        _transform = transform;
    }

    // Update is called once per frame
    void Update()
    {
        if (efxLastTimer > 0)
        {
            _transform.position += velocity * Time.deltaTime;
            velocity += gravity * Vector3.down * Time.deltaTime;

            efxLastTimer -= Time.deltaTime;

            if (efxLastTimer <= 0)
            {
                if (projectileInfo.explosionEfx != null)
                {
                    // The effect is placed on the terrain plus efxFixHeight, directly below the
                    // projectile, not at the projectile's own height.
                    float z = LuaUtil.TerrainSampleHeight( transform.position) + efxFixHeight;
                    projectileInfo.explosionEfx.transform.position =
                        new Vector3(transform.position.x,z,transform.position.z);
                    projectileInfo.explosionEfx.transform.rotation = transform.rotation;
                    projectileInfo.explosionEfx.SetActive(true);
                    BGObjectPoolManager.Instance.Destroy(projectileInfo.explosionEfx, 4.0f);
                }

                BGObjectPoolManager.Instance.Destroy(gameObject, efxDestroyDelay);
            }
        }
    }

    public void Launch(ProjectileInfo _projectileInfo)
    {
        efxLastTimer = 0.0f;
        projectileInfo = _projectileInfo;

        Vector3 destPos = projectileInfo.targetPos;

		// The target's own y is ignored, and the landing height is the terrain height there.
		destPos.y = LuaUtil.TerrainSampleHeight(destPos);
				
        Vector2 s = new Vector2(transform.position.x, transform.position.z);
        Vector2 d = new Vector2(destPos.x, destPos.z);

        Vector2 p = d - s;

        gravity = projectileInfo.gravity;

        float dist = Vector2.Distance(d, s);

        // Horizontal speed is fixed at launchSpeed, so the flight time is horizontal distance over
        // speed. For example, 20 units at speed 10 takes 2 s.
        float time = dist / projectileInfo.launchSpeed;

        float height = destPos.y - transform.position.y;

        // Solves height = v*t - g*t²/2 for the vertical speed v. With t = 2, g = 10 and a target 4
        // units higher, v = 4/2 + 5*2 = 12. A zero time gives no vertical speed.
        float Vvalue = time > 0 ? height / time + (gravity / 2) * time : 0.0f;

        Vector3 dir = new Vector3(p.x, 0, p.y);

        velocity = dir.normalized * (projectileInfo.launchSpeed) + (Vvalue) * Vector3.up;
        // Keeps the timer above zero so Update still runs once when the target is straight below
        // or above. On that first frame the timer drops to zero or below and the explosion fires.
        efxTimer = Mathf.Max(time, Mathf.Epsilon);
        efxLastTimer = efxTimer;
    }
}
