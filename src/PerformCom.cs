/*
 * Hides the main camera's image with an added component, waits one second, runs the device
 * performance test, then removes that component and passes the score to a Lua quality routine.
 */
using UnityEngine;
using System.Collections;

public class PerformCom : MonoBehaviour
{
    HideCameraRenderCom hideRender = null;

	// Use this for initialization
	void Start ()
    {
        StartCoroutine(WaitForFinishLoad());
        hideRender = Camera.main.gameObject.AddComponent<HideCameraRenderCom>();
    }

    System.Collections.IEnumerator WaitForFinishLoad()
    {
        yield return new WaitForSeconds(1.0f);
        WELLANOPerformTestUtil.TestDevicePerform((res) =>
        {
            Destroy(hideRender);
            GSEG.LuaScriptMgr.CallLuaModuleFunction("U1GameInit.AutoSetQuality", res);
        });
    }
}
