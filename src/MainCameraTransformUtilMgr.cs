/*
 * Converts world positions into a frame rotated by the main camera's yaw, caching the cosine and
 * sine of that angle. Each getter calls Init on first use. Later camera rotation is not picked up
 * unless Init is called again.
 */
using UnityEngine;
internal class MainCameraTransformUtilMgr : U1MonoSingleton<MainCameraTransformUtilMgr>
{
    public bool isInit = false;
    public float cameraSpaceInWorldRotateCos = 1;
    public float cameraSpaceInWorldRotateSin = 1;
    public MainCameraTransformUtilMgr()
        : base()
    {
    }

    public void Init()
    {
        // Only the Y Euler angle is used, so camera pitch and roll have no effect.
        var mainCameraRotateVec = Camera.main.transform.rotation.eulerAngles;
        float mainCameraRotateRad = mainCameraRotateVec.y * Mathf.Deg2Rad;
        cameraSpaceInWorldRotateCos = Mathf.Cos(mainCameraRotateRad);
       cameraSpaceInWorldRotateSin = Mathf.Sin(mainCameraRotateRad);
        isInit = true;
    }

    public Vector3 GetCameraSpacePosFromWorld(Vector3 worldPos)
    {
        if (!isInit)
        {
            Init();
        }
        // Rotates x and z by the cached angle and keeps y; for example, a yaw of 90 degrees gives
        // cos 0 and sin 1, so world (1, 0, 0) becomes (0, 0, 1).
        return new Vector3(worldPos.x * cameraSpaceInWorldRotateCos - worldPos.z * cameraSpaceInWorldRotateSin,
                                                 worldPos.y,
                                                 worldPos.x * cameraSpaceInWorldRotateSin + worldPos.z * cameraSpaceInWorldRotateCos);
    }

    public float GetUnitXPosInCameraSpace(int u3dObjID)
    {
        if (!isInit)
        {
            Init();
        }
        BGCUCompCache unitCompCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(u3dObjID);
        if(unitCompCache == null)
        {
            // An unknown object ID gives 0, the same result as a unit standing at camera-space x =
            // 0.
            return 0;
        }
        var posInWorld = unitCompCache.CTransform.position;
        // Same x formula as GetCameraSpacePosFromWorld, applied to the unit's transform position.
        var posInCameraSpace = posInWorld.x * cameraSpaceInWorldRotateCos - posInWorld.z * cameraSpaceInWorldRotateSin;
        return posInCameraSpace;
    }

    public float GetUnitZPosInCameraSpace(int u3dObjID)
    {
        if (!isInit)
        {
            Init();
        }
        BGCUCompCache unitCompCache = BGObjectInstanceIDManager.GetInstance().GetCompCacheBy(u3dObjID);
        if (unitCompCache == null)
        {
            return 0;
        }
        var posInWorld = unitCompCache.CTransform.position;
        // Same z formula as GetCameraSpacePosFromWorld.
        var posInCameraSpace = posInWorld.x * cameraSpaceInWorldRotateSin + posInWorld.z * cameraSpaceInWorldRotateCos;
        return posInCameraSpace;
    }
}
