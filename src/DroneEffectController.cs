/*
 * Places every drone component under this effect relative to an owner unit. Drones are gathered on
 * enable. DroneReset passes each drone the owner's "root" and "body" anchors, falling back to the
 * owner itself, together with the offset. The reset runs when SetTargetUnit is called, or once in
 * Update when autoResetDroneToOwner is set.
 */
using UnityEngine;

/// <summary>
/// 1. 特效资源加载进来.
/// 2. 遍历绑定点
/// 3. 绑定点调用出生坐标
/// </summary>
public class DroneEffectController : BaseEffectController
{
    private IBGCUDroneController[] drones;

    public string centerAnchorName = "body";
    public string rootAnchorName = "root";

    public bool autoResetDroneToOwner;

    public Vector3 offet = Vector3.zero;
    
    void OnEnable()
    {
        // Inactive children are not included, and drones added after enabling are not reset.
        drones = GetComponentsInChildren<IBGCUDroneController>();
    }

	void Update ()
    {
        if(autoResetDroneToOwner && targetUnit != null)
        {
            // The flag is cleared before the reset so that the reset runs only once per request.
            autoResetDroneToOwner = false;
            DroneReset(targetUnit);
        }
    }

    public void SetTargetUnit(GameObject target)
    {
        if (target == null)
        {
            return;
        }
        this.targetUnit = target;
        DroneReset(targetUnit);
    }

    private void DroneReset(GameObject ownerUnit)
    {
        var rootGo = LuaUtil.GetSubGameObject(ownerUnit, rootAnchorName);

        if (rootGo == null)
        {
            rootGo = ownerUnit;
        }

        var centerGo = LuaUtil.GetSubGameObject(ownerUnit, centerAnchorName);

        if (centerGo == null)
        {
            centerGo = ownerUnit;
        }

        for (int i = 0; i < drones.Length; i++)
        {
            drones[i].OnBorn(rootGo.transform, centerGo.transform, offet);
        }
    }

}
