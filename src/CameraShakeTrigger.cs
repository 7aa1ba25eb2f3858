/*
 * Forwards a shake request, with the configured intensity, to a BattleCameraController. Both the
 * camera and the controller are resolved lazily and cached. The camera falls back to the scene's
 * main camera. The controller is taken from the camera's parents or, when there is no camera, from
 * a root object named CamPosCtrl.
 */
using UnityEngine;
public class CameraShakeTrigger : GSEMonoBehaviour
{
    public Camera mainCamera;

    private BattleCameraController battleCameraCtrl;

    /// <summary>
    /// The intensity of the camera shake
    /// </summary>
    public float intensity = 1f;

    Camera MainCamera
    {
        get
        {
            if (mainCamera == null)
            {
                mainCamera = U1SceneObjs.U1MainCamera;
            }
            return mainCamera;
        }
    }

    BattleCameraController BattleCameraCtrl
    {
        get
        {
            if (battleCameraCtrl == null)
            {
                if (MainCamera == null)
                {
                    // The leading slash limits the search to root-level objects.
                    var camLookAt = GameObject.Find("/CamPosCtrl");
                    if (camLookAt != null)
                    {
                        battleCameraCtrl = camLookAt.GetComponent<BattleCameraController>();
                    }
                }
                else
                {
                    battleCameraCtrl = MainCamera.GetComponentInParent<BattleCameraController>();
                }
            }

            return battleCameraCtrl;
        }
    }


    public void BattleCameraShake(float duration)
    {
        if (BattleCameraCtrl == null)
        {
            GSELog.LogInfo("Can't found BattleCameraController component for camera shake!");
            return;
        }

        // The delay argument is always 0, so the shake starts at once.
        BattleCameraCtrl.OnCameraShake(duration, intensity,0);
    }
}
