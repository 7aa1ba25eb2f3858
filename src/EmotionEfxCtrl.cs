/*
 * Switches between the "stand_efx" and "run_efx" children according to the unit speed reported by
 * the data controller on a parent BGCUCompCache. Only run_efx is hidden at start. isstand records
 * the current state, so each swap happens once per transition and not every frame.
 */
using UnityEngine;
using LuaInterface;

/// <summary>
/// 人物Stand and Run 进行指定，并且影响表情（包括眼睛嘴巴）
/// </summary>
public class EmotionEfxCtrl : MonoBehaviour {

    private BGCUDataController dataController;
    private Transform standefx;
    private Transform runefx;
    private bool isstand = true;

    void Start()
    {
        dataController = gameObject.GetComponentInParent<BGCUCompCache>().CDataController;
        standefx = transform.Find("stand_efx");
        runefx = transform.Find("run_efx");
        runefx.gameObject.SetActive(false);
    }

	void Update () 
    {
        if (dataController!=null)
        {
            // A speed above 0.1 switches to run, and a speed below 0.1 switches back to stand.
            if (dataController.speed>0.1 && isstand)
            {
                standefx.gameObject.SetActive(false);
                runefx.gameObject.SetActive(true);
                standefx.gameObject.SetActive(false);
                isstand = false;
            }
            if (dataController.speed < 0.1 && !isstand)
            {
                standefx.gameObject.SetActive(true);
                runefx.gameObject.SetActive(false);
                isstand = true;
            }
        }
	}
}
