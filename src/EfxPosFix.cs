/*
 * Each frame, places this object relative to a target transform. It is raised by 80% of the target
 * unit's scaled height and moved back along -z by the unit's visual radius plus one. SetTarget
 * resolves the unit's data controller and description; if there is no controller, the target is
 * cleared and nothing moves. Disabling the object also clears the target.
 */
using UnityEngine;

public class EfxPosFix : GSEMonoBehaviour
{
    public Transform targetTans;
    private CSCUnitCDesc unitCDesc;
    private BGCUDataController dataCtrl;

    void Start()
    {
        var cache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(gameObject);
        if (cache != null)
        {
            dataCtrl = cache.CDataController;
        }
    }

    void OnEnable()
    {
        
    }

    void OnDisable()
    {
        targetTans = null;
    }

    void Update()
    {
        if(targetTans == null){
            return;
        }

        var pos = targetTans.position;
        // Example: height 2, scale 1.5 and visualRadius 0.5 give +2.4 in y and -1.5 in z.
        pos.y += unitCDesc.height * unitCDesc.scale * 0.8f;
        pos.z -= (dataCtrl.visualRadius + 1f);

        transform.position = pos;
    }

    public void SetTarget(Transform t)
    {
        targetTans = t;
        // If this lookup fails, the dataCtrl from Start or from an earlier target is kept.
        var cache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(t);
        if (cache != null)
        {
            dataCtrl = cache.CDataController;
        }

        if (dataCtrl == null)
        {
            targetTans = null;
            return;
        }

        unitCDesc = dataCtrl.unitCDesc;
    }
}
