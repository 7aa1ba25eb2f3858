/*
 * Applies an explosion to units around this object. The centre is moved to terrain height, or else
 * shifted by explosionOffset. A tall sphere sweep then finds colliders on layerMask within radius,
 * and the object of each hit receives the force, centre, radius and upward modifier through
 * LuaUnitUtil.OnExplosion. With autoExplosion set, the explosion fires explosionDelay seconds
 * after each enable.
 */
using UnityEngine;


/// <summary>
/// 爆炸触发器
/// 支持爆炸效果的身体，都会自动受力。
/// 延膺美术需求，添加高度参数。
/// </summary>
public class ExplosionPhysicsEffectTrigger: GSEMonoBehaviour
{
    /// <summary>
    /// 过滤id的layer
    /// 在战斗UnitCommon.prefab中被写死为CAMERA3D了
    /// </summary>
    public LayerMask layerMask;

    /// <summary>
    /// 最小作用范围
    /// </summary>
    public float radius = 10f;

    /// <summary>
    /// 力的大小
    /// 看起来驱使的却是mass
    /// </summary>
    public float force = 1f;

    /// <summary>
    /// 最远作用范围
    /// 目前ui的需求里没有远近力度的区分
    /// </summary>
    private float maxDistance = 10f;

    /// <summary>
    /// 爆炸延时
    /// </summary>
    public float explosionDelay = 0.1f;
    public bool autoExplosion = true;
    public bool explosionOnGround = true;
    public float upwardsModifier = 2f;
    public Vector3 explosionOffset = Vector3.zero;

    private float triggerDepth = -10f;
    private float triggerHeight = 200f;

    private void OnEnable()
    {
        if (autoExplosion)
        {
            // Invoke calls the method by name, so renaming TriggerExplosion would stop the delayed
            // call without a compile error.
            this.Invoke("TriggerExplosion", explosionDelay);
        }
        
    }

    /// <summary>
    /// 触发爆炸
    /// </summary>
    public void TriggerExplosion()
    {
        Vector3 pos = this.transform.position;
        if (explosionOnGround)
        {
            pos.y = LuaUtil.TerrainSampleHeight(pos);
        }
        else
        {
            pos += explosionOffset;
        }

        // The sweep starts 10 units below the centre and travels 200 units up, covering a column
        // of the given radius from y-10 to y+190. Units above or below the centre are therefore
        // still hit.
        RaycastHit[] raycastHits = Physics.SphereCastAll(pos + new Vector3(0, triggerDepth, 0),
            radius, Vector3.up, triggerHeight, layerMask.value);

        for (int i = 0; i < raycastHits.Length; i++)
        {
            // A unit with several colliders in the mask can receive one call per collider.
            LuaUnitUtil.OnExplosion(raycastHits[i].collider.gameObject.GetInstanceID(), force, pos, radius,
                this.upwardsModifier);
        }
    }
}
