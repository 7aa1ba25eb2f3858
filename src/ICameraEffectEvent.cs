/*
 * Defines the camera events a battle camera queues. Each event class reports its kind through
 * GetEvent, so a consumer can switch on U1CameraCtrlEvent and then read the matching concrete
 * type's data.
 */
using UnityEngine;
using WELLANO.Scripts.Uitls;

// 战斗摄像机(BattleCameraController)排队的摄像机事件
public enum U1CameraCtrlEvent
{
    CCE_SHAKE_CAMERA,
    CCE_MOVE_CAMERA,
    CCE_ACCELERATE_CAMERA
}

public interface ICameraEffectEvent
{
    U1CameraCtrlEvent GetEvent();
}

public class ShakeCameraEvent : ICameraEffectEvent
{
    public float duration;
    public float intensity;
    public float delay;

    public U1CameraCtrlEvent GetEvent()
    {
        return U1CameraCtrlEvent.CCE_SHAKE_CAMERA;
    }
}

public class MoveCameraEvent : ICameraEffectEvent
{
    public float duration;
    /// <summary>
    /// Private drag, movement and rotation are set only through the setters below. Rotation
    /// defaults to identity.
    /// </summary>
    private bool mIsDrag;
    private Vector3 mMovement;
    private Quaternion mRotation = Quaternion.identity;

    public void SetIsDrag(bool isDrag)
    {
        mIsDrag = isDrag;
    }

    public void SetMovement(Vector3 movement)
    {
        mMovement = movement;
    }

    public void SetRotation(Quaternion rotation)
    {
        mRotation = rotation;
    }

    public U1CameraCtrlEvent GetEvent()
    {
        return U1CameraCtrlEvent.CCE_MOVE_CAMERA;
    }
}

public class BaseDesttoryCameraEvent : ICameraEffectEvent
{
    /// <summary>
    /// The acceleration settings are fixed when the event is constructed.
    /// </summary>
    private AccelerateCfg mCfg;

    public BaseDesttoryCameraEvent(AccelerateCfg cfg)
    {
        mCfg = cfg;
    }

    public U1CameraCtrlEvent GetEvent()
    {
        return U1CameraCtrlEvent.CCE_ACCELERATE_CAMERA;
    }
}
