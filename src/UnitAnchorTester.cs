/*
 * Checks that the target unit has an anchor point for each name in anchors by looking each one up
 * with LuaUtil.GetAnchorPoint. It logs a line with a "red" argument for every missing name. A null
 * unit is skipped silently, yet "Done!" is still logged.
 */
using UnityEngine;

public class UnitAnchorTester : MonoBehaviour
{
    public GameObject targetUnit;
    public string[] anchors = { "root", "head01", "Bip01 Spine1", "chest01" };
    public string charactorRoot = "/Prefab/Character";
    // Use this for initialization
    void Start()
    {

    }

  public  void CheckTargetUnitAnchor()
    {
        CheckAnchorOnUnit(targetUnit);
        GSELog.LogInfo("Done!");
    }

    void CheckAnchorOnUnit(GameObject unit)
    {
        if (unit == null)
            return;
        foreach (var anchor in anchors)
        {
            var at = LuaUtil.GetAnchorPoint(unit.transform, anchor);
            if (at == null)
                GSELogBase.LogInfo(string.Format("object:{0} don't have anchor point:\"{1}\"", unit.name, anchor), "red");
        }
    }

    public void LoadAllAssetInFolder()
    {
    }

    public void CheckAllUnitAnchorPoint()
    {
    }
}
