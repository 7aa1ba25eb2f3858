/*
 * Declares the calls a drone prefab component receives: spawn placement, hits on a GameObject or a
 * battle unit, and the hit effect.
 */
using UnityEngine;

/// <summary>
/// 无人机预制体上的控制组件，由BGCUDroneController驱动
/// </summary>
public interface IBGCUDroneController
{
    void OnBorn(Transform root, Transform center, Vector3 offset);
    void HitTarget(GameObject target, float delay, float offset);
    void HitCSBUTarget(WELRODEX.CSBattleUnit target, float delay);
    void SetHitEfx(GameObject efx, float lifeTime);
}
