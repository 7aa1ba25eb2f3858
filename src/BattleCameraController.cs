/*
 * Collects state for a battle camera: configurations keyed by id, pending effect events (shake,
 * move, accelerate), movement borders and zoom settings, all set through [NoToLua]-tagged public
 * calls. OnCameraRefresh tracks the current and previous configuration so zoom can blend between
 * them. OnFreeCamera saves or restores origin, movement and zoom rate around free-camera mode, and
 * CalculateInterpolationCamera swaps the configuration pair as the camera's z crosses a configured
 * position. GetTouchMoveDistance measures two-finger pinch change per frame.
 */
using System.Collections.Generic;
using UnityEngine;
using WELLANO.Scripts.Uitls;

public class BattleCameraController : GSEMonoBehaviour
{
    /// <summary>
    /// Holds at most one shake event, which a newer shake replaces; move and accelerate events are
    /// appended. Cleared on disable.
    /// </summary>
    private List<ICameraEffectEvent> cameraEvents = new List<ICameraEffectEvent>();
    private Camera cameraInst;

    private Vector3 curOriginPos = Vector3.zero;
    private Quaternion curOriginRotation = Quaternion.identity;
    private Vector3 curMovement = Vector3.zero;
    private Quaternion curRotation = Quaternion.identity;
    private Vector3 curFinalPos = Vector3.zero;
    private Quaternion curFinalRotation = Quaternion.identity;
    private Transform cameraTransofrm;

    private List<CameraConfig> cameraConfigs = new List<CameraConfig>();
    private bool cameraZoom = false;
    public float mAutoMoveWheelValue = -0.01f;
    /// <summary>
    /// -1 means no configuration has been applied yet; OnCameraRefresh branches on it.
    /// </summary>
    private int cameraPosIndex = -1;
    private int cameraPosLastIndex = -1;
    private float preCurMovementY;
    private bool mFirstAutoZoom = false;
    /// <summary>
    /// The y of 1.61 is kept; InitOriginInfo overwrites only x and z.
    /// </summary>
    private Vector3 mCameraOriginPos = new Vector3(0, 1.61f, 0);
    private Quaternion mCameraOriginRotate = Quaternion.identity;
    private bool curSkillMove = false;

    private Vector3 beforeFreeOriginPos = Vector3.zero;
    private Quaternion beforeFreeOriginRotate = Quaternion.identity;
    private float beforeFreeZoomRate = 1.0f;
    private Vector3 beforeFreeMove = Vector3.zero;

    private CameraConfig curPosCameraConf = null;
    private CameraConfig lastPosCameraConf = null;

    private bool isFree = false;

    /// <summary>
    /// Config id used as the lower end of the pair while free mode is on.
    /// </summary>
    private int lowerCameraIndex = 1;
    private bool isFreeOrigin = false;

    private float curZoomRate;
    private float curZoomSpeed;

    private bool mFirstMove = true;

    private float areaLeftBorder = -50;
    private float areaRightBorder = 50;
    private float areaTopBorder = 20;
    private float areaBottomBorder = -20;

    private Vector2 lastPosition1 = Vector2.zero;
    private Vector2 lastPosition2 = Vector2.zero;

    /// <summary>
    /// Overwritten by OnEnableCameraZoom and by every OnCameraRefresh after the first.
    /// </summary>
    public float zoomSpeedDamp = 0.1f;
    /// <summary>
    /// Shake requests are dropped while the global FPS is below this.
    /// </summary>
    public float shakeAllowMinFPS = 25.0f;

    /// <summary>
    /// Looks for a Camera on this object first, then in its children, and keeps the first one
    /// found.
    /// </summary>
    private Camera CameraInst
    {
        get
        {
            if (cameraInst == null)
            {
                cameraInst = transform.GetComponent<Camera>();

                if (cameraInst == null)
                {
                    cameraInst = transform.GetComponentInChildren<Camera>();
                }
            }

            return cameraInst;
        }
    }

    private Transform CameraTransform
    {
        get
        {
            if (cameraTransofrm == null)
            {
                cameraTransofrm = CameraInst.transform;
            }

            return cameraTransofrm;
        }
    }

    void OnDisable()
    {
        cameraEvents.Clear();
        cameraZoom = false;
    }

    /// <summary>
    /// y of the stored origin is left unchanged.
    /// </summary>
    void InitOriginInfo()
    {
        mCameraOriginPos.x = CameraTransform.localPosition.x;
        mCameraOriginPos.z = CameraTransform.localPosition.z;
        mCameraOriginRotate = CameraTransform.localRotation;
    }

    void Update()
    {
    }

    /// <summary>
    /// Needs curPosCameraConf set. Unity's Vector3 and Quaternion equality are approximate, so tiny
    /// float differences still count as arrived.
    /// </summary>
    bool AutoMoveToTargetPlace(Vector3 curPos, Quaternion curQuaternion)
    {
        var atPosition = false;
        var atRotation = false;

        if (curPos == curPosCameraConf.pos)
        {
            atPosition = true;
        }

        var targetRotate = Quaternion.Euler(curPosCameraConf.euler_angle);
        if (curQuaternion == targetRotate)
        {
            atRotation = true;
        }

        return atPosition && atRotation;
    }

    /// <summary>
    /// GetCameraConfig returns null for unknown ids, so either stored config can end up null.
    /// </summary>
    void SetCurCameraConfig(int nLowerIndex, int nHighIndex, bool free, float fZoomRate)
    {
        lastPosCameraConf = this.GetCameraConfig(nLowerIndex);
        curPosCameraConf = this.GetCameraConfig(nHighIndex);
        isFree = free;
        curZoomRate = fZoomRate;
    }

    void CalculateInterpolationCamera(Vector3 curCameraPos, float fWheelValue)
    {
        // Acts only in free-origin mode and needs both configs set. Zooming in past the previous
        // config's z switches to the lower/previous pair with free on and rate 1; zooming out
        // behind the current config's z goes back to previous/current with free off and rate 0.
        if (isFreeOrigin)
        {
            if (fWheelValue > 0)
            {
                if (curCameraPos.z >= lastPosCameraConf.pos.z && !isFree)
                {
                    SetCurCameraConfig(lowerCameraIndex, cameraPosLastIndex, true, 1);
                }
            }
            else if (fWheelValue < 0)
            {
                if (curCameraPos.z <= curPosCameraConf.pos.z && isFree)
                {
                    SetCurCameraConfig(cameraPosLastIndex, cameraPosIndex, false, 0);
                }
            }
        }
    }

    [NoToLua]
    public void OnCameraConfig(int id, Vector3 pos, Vector3 euler_angle, float move_speed, float continue_minute, float reduce_rate, int skill_move)
    {
        // -1 is ignored.
        if (id == -1)
        {
            return;
        }

        var conf = new CameraConfig();
        conf.id = id;
        conf.pos = pos;
        conf.euler_angle = euler_angle;
        conf.move_speed = move_speed;
        conf.continue_minute = continue_minute;
        conf.reduce_rate = reduce_rate;
        // Only 1 means true.
        conf.skill_move = skill_move == 1;

        // An existing id is replaced in place, keeping its list position.
        for (var i = 0; i < cameraConfigs.Count; i++)
        {
            if (id == cameraConfigs[i].id)
            {
                cameraConfigs[i] = conf;
                return;
            }
        }

        cameraConfigs.Add(conf);
    }

    [NoToLua]
    public void OnCameraRefresh(int confID, Vector3 originPos)
    {
        if (confID == -1)
        {
            return;
        }

        // A zero vector means "keep the current movement".
        if (originPos != Vector3.zero)
        {
            curMovement = originPos;            
        }

        var config = this.GetCameraConfig(confID);

        if (config != null)
        {
            // The first refresh sets rate 1 and takes no speed or damping; later ones reset rate
            // to 0 and take the config's move speed and reduce rate.
            if (cameraPosIndex != -1)
            {
                curZoomSpeed = config.move_speed;
                zoomSpeedDamp = config.reduce_rate;
                curZoomRate = 0;
            }
            else
            {
                curZoomRate = 1;
            }

            cameraPosLastIndex = cameraPosIndex;
            // On the first refresh previous equals current. Example: refresh 3 gives previous 3
            // and current 3; then refresh 5 gives previous 3 and current 5.
            if (cameraPosLastIndex == -1)
            {
                cameraPosLastIndex = confID;
                lastPosCameraConf = config;
            }
            else
            {
                lastPosCameraConf = this.GetCameraConfig(cameraPosLastIndex);
            }

            cameraPosIndex = confID;
            curPosCameraConf = config;

            curSkillMove = curPosCameraConf.skill_move;
        }
    }

    [NoToLua]
    public void OnEnableCameraZoom(float damping, bool bActive = true)
    {
        cameraZoom = bActive;
        mFirstAutoZoom = bActive;
        zoomSpeedDamp = damping;
    }

    [NoToLua]
    public void OnCameraShake(float duration, float intensity, float delay = 0f)
    {
        // 摄影机震动消耗性能在低FPS下的消耗更大
        if (FPSPrinter.GetGlobalFPS() < this.shakeAllowMinFPS)
        {
            return;
        }
        
        var e = new ShakeCameraEvent();
        e.duration = duration;
        e.intensity = intensity;
        e.delay = delay;

        // An existing shake is replaced with the new duration, intensity and delay.
        for (var i = 0; i < cameraEvents.Count; i++)
        {
            if (cameraEvents[i].GetEvent() == U1CameraCtrlEvent.CCE_SHAKE_CAMERA)
            {
                cameraEvents[i] = e;
                return;
            }
        }

        cameraEvents.Add(e);
    }

    [NoToLua]
    public void OnCameraMove(Vector3 movement, float duration, Quaternion rotation, bool isDrag)
    {
        var e = new MoveCameraEvent();
        e.SetIsDrag(isDrag);
        e.SetMovement(movement);
        e.duration = duration;
        e.SetRotation(rotation);
        // Moves are appended, so several can be pending at once.
        cameraEvents.Add(e);
    }

    [NoToLua]
    public void OnCameraProperty(float leftBorder, float rightBorder, float topBorder, float bottomBorder)
    {
        areaLeftBorder = leftBorder;
        areaRightBorder = rightBorder;
        areaTopBorder = topBorder;
        areaBottomBorder = bottomBorder;
    }

    [NoToLua]
    public void OnFreeCamera(int free, int lowerIndex)
    {
        isFreeOrigin = free == 1;
        lowerCameraIndex = lowerIndex;

        var conf = this.GetCameraConfig(lowerCameraIndex);

        // An unknown lower id turns free mode off.
        if (conf == null)
        {
            isFreeOrigin = false;
        }

        // Leaving free mode restores the snapshot; entering takes one. Calling again with free 1
        // overwrites the snapshot with whatever is current then.
        if (!isFreeOrigin)
        {
            SetCurCameraConfig(cameraPosLastIndex, cameraPosIndex, false, beforeFreeZoomRate);
            curOriginPos = beforeFreeOriginPos;
            curOriginRotation = beforeFreeOriginRotate;
            curMovement = beforeFreeMove;
        }
        else
        {
            beforeFreeOriginPos = curOriginPos;
            beforeFreeOriginRotate = curOriginRotation;
            beforeFreeZoomRate = curZoomRate;
            beforeFreeMove = curMovement;
        }
    }

    [NoToLua]
    public void OnAccelerateCamera(int moveType, float distance, float decreaseTime, float avgTime, float increaseTime, float initSpeed, float protectSpeed, float decreaseAcc, float increaseAcc)
    {
        var cfg = new AccelerateCfg
        {
            type = (AccelerateCfg.MoveType)moveType,
            distance = distance,
            decreaseTime = decreaseTime,
            avgTime = avgTime,
            increaseTime = increaseTime,
            initSpeed = initSpeed,
            protectSpeed = protectSpeed,
            decreaseAcc = decreaseAcc,
            increaseAcc = increaseAcc
        };

        var e = new BaseDesttoryCameraEvent(cfg);
        cameraEvents.Add(e);
    }

    [NoToLua]
    public CameraConfig GetCameraConfig(int index)
    {
        for (var i = 0; i < cameraConfigs.Count; i++)
        {
            if (cameraConfigs[i].id == index)
            {
                return cameraConfigs[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Positive when two fingers spread, negative when they pinch, 0 with fewer than two touches or
    /// on the frame the second touch begins. Example: fingers 100 px apart then 130 px gives +30.
    /// The baseline moves each frame, so the result is a per-frame change.
    /// </summary>
    float GetTouchMoveDistance()
    {
        float distance = 0;

        if (Input.touchCount > 1)
        {
            if (Input.GetTouch(1).phase == TouchPhase.Began)
            {
                lastPosition1 = Input.GetTouch(0).position;
                lastPosition2 = Input.GetTouch(1).position;
            }
            else if (Input.GetTouch(0).phase == TouchPhase.Moved
                || Input.GetTouch(1).phase == TouchPhase.Moved)
            {
                Vector2 curPos1 = Input.GetTouch(0).position;
                Vector2 curPos2 = Input.GetTouch(1).position;

                float oldDistance = Vector2.Distance(lastPosition1, lastPosition2);
                float newDistance = Vector2.Distance(curPos1, curPos2);
                distance = newDistance - oldDistance;

                lastPosition1 = curPos1;
                lastPosition2 = curPos2;
            }
        }
        return distance;
    }
}
