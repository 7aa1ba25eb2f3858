/*
 * Stand-in for the Cinemachine plug-in: CinemachineBrain, the component on a camera that virtual
 * cameras drive, with its settings. No virtual camera runs headless: the live camera is the solo
 * one if a script set it, and nothing blends.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

namespace Cinemachine
{
    public interface ICinemachineCamera
    {
    }

    /// <summary>The lens and pose a brain hands its camera.</summary>
    public struct CameraState
    {
        public Vector3 RawPosition;
        public Quaternion RawOrientation;
    }

    [Serializable]
    public struct CinemachineBlendDefinition
    {
        public enum Style { Cut, EaseInOut, EaseIn, EaseOut, HardIn, HardOut, Linear }

        public Style m_Style;
        public float m_Time;
    }

    public sealed class CinemachineBlenderSettings : ScriptableObject
    {
    }

    public class CinemachineBlend
    {
    }

    public class CinemachineBrain : MonoBehaviour
    {
        public enum UpdateMethod { FixedUpdate, LateUpdate, SmartUpdate }

        [Serializable] public class BrainEvent : UnityEvent<CinemachineBrain> { }
        [Serializable] public class VcamEvent : UnityEvent<ICinemachineCamera> { }

        public bool m_ShowDebugText;
        public bool m_ShowCameraFrustum = true;
        public bool m_IgnoreTimeScale;
        public Transform m_WorldUpOverride;
        public UpdateMethod m_UpdateMethod = UpdateMethod.SmartUpdate;
        public CinemachineBlendDefinition m_DefaultBlend;
        public CinemachineBlenderSettings m_CustomBlends;
        public BrainEvent m_CameraCutEvent = new BrainEvent();
        public VcamEvent m_CameraActivatedEvent = new VcamEvent();

        public static ICinemachineCamera SoloCamera { get; set; }

        public Camera OutputCamera { get { return GetComponent<Camera>(); } }
        public Vector3 DefaultWorldUp { get { return m_WorldUpOverride != null ? m_WorldUpOverride.up : Vector3.up; } }
        public CinemachineBlend ActiveBlend { get { return null; } }
        public bool IsBlending { get { return ActiveBlend != null; } }
        public ICinemachineCamera ActiveVirtualCamera { get { return SoloCamera; } }

        public CameraState CurrentCameraState
        {
            get { return new CameraState { RawPosition = transform.position, RawOrientation = transform.rotation }; }
        }

        public static Color GetSoloGUIColor()
        {
            return Color.yellow;
        }

        public bool IsLive(ICinemachineCamera vcam)
        {
            return vcam != null && vcam == ActiveVirtualCamera;
        }
    }
}
