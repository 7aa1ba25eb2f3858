// Stand-in for the Cinemachine plug-in (namespace Cinemachine): the brain sits on a Camera and, each frame, finds
// the live virtual camera (the solo camera, else the enabled one of highest priority, the most recently enabled on a
// tie), blends or cuts to it when it changes, and copies the resulting position and rotation onto its own transform.
using System;
using UnityEngine;
using UnityEngine.Events;

namespace Cinemachine
{
    public class CinemachineBrain : MonoBehaviour
    {
        public enum UpdateMethod { FixedUpdate, LateUpdate, SmartUpdate }

        [Serializable] public class BrainEvent : UnityEvent<CinemachineBrain> { }
        [Serializable] public class VcamEvent : UnityEvent<ICinemachineCamera, ICinemachineCamera> { }

        /// <summary>
        /// The debug-text and frustum flags are kept, but this stub draws nothing, unlike
        /// Cinemachine, which can show the live camera on screen and draw its frustum gizmo.
        /// </summary>
        public bool m_ShowDebugText;
        public bool m_ShowCameraFrustum = true;
        public bool m_IgnoreTimeScale;
        public Transform m_WorldUpOverride;
        public UpdateMethod m_UpdateMethod = UpdateMethod.SmartUpdate;
        public CinemachineBlendDefinition m_DefaultBlend = new CinemachineBlendDefinition(CinemachineBlendDefinition.Style.EaseInOut, 2f);
        public CinemachineBlenderSettings m_CustomBlends;
        public BrainEvent m_CameraCutEvent = new BrainEvent();
        public VcamEvent m_CameraActivatedEvent = new VcamEvent();

        public static ICinemachineCamera SoloCamera { get; set; }

        ICinemachineCamera m_ActiveCamera;
        CinemachineBlend m_ActiveBlend;
        CameraState m_CurrentState;

        public static Color GetSoloGUIColor()
        {
            return Color.yellow;
        }

        public Camera OutputCamera { get { return GetComponent<Camera>(); } }
        public Vector3 DefaultWorldUp { get { return m_WorldUpOverride != null ? m_WorldUpOverride.up : Vector3.up; } }
        public bool IsBlending { get { return m_ActiveBlend != null; } }
        public CinemachineBlend ActiveBlend { get { return m_ActiveBlend; } }
        public ICinemachineCamera ActiveVirtualCamera { get { return IsAlive(m_ActiveCamera) ? m_ActiveCamera : null; } }
        public CameraState CurrentCameraState { get { return m_CurrentState; } }

        public bool IsLive(ICinemachineCamera vcam)
        {
            return vcam != null && (vcam == ActiveVirtualCamera || (m_ActiveBlend != null && m_ActiveBlend.Uses(vcam)));
        }

        void Awake()
        {
            m_CurrentState.RawPosition = transform.position;
            m_CurrentState.RawOrientation = transform.rotation;
        }

        void FixedUpdate()
        {
            if (m_UpdateMethod == UpdateMethod.FixedUpdate) UpdateBrain(Time.fixedDeltaTime);
        }

        void LateUpdate()
        {
            // SmartUpdate is handled like LateUpdate here, whereas Cinemachine updates each
            // virtual camera in step with how its target moves.
            if (m_UpdateMethod != UpdateMethod.FixedUpdate) UpdateBrain(m_IgnoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime);
        }

        void UpdateBrain(float deltaTime)
        {
            ICinemachineCamera previous = ActiveVirtualCamera;
            ICinemachineCamera active = IsAlive(SoloCamera) ? SoloCamera : TopCamera();
            if (active != previous)
            {
                m_ActiveCamera = active;
                m_ActiveBlend = null;
                if (active != null)
                {
                    CinemachineBlendDefinition blend = previous == null ? new CinemachineBlendDefinition() : m_DefaultBlend;
                    if (previous != null && m_CustomBlends != null) blend = m_CustomBlends.GetBlendForVirtualCameras(previous.Name, active.Name, m_DefaultBlend);
                    if (blend.m_Style != CinemachineBlendDefinition.Style.Cut && blend.m_Time > 0) m_ActiveBlend = new CinemachineBlend(previous, active, blend);
                    else m_CameraCutEvent.Invoke(this);
                    m_CameraActivatedEvent.Invoke(active, previous);
                }
            }
            if (m_ActiveBlend != null)
            {
                m_ActiveBlend.TimeInBlend += deltaTime;
                if (m_ActiveBlend.IsComplete || !IsAlive(m_ActiveBlend.CamA)) m_ActiveBlend = null;
            }
            if (m_ActiveBlend != null) m_CurrentState = m_ActiveBlend.State;
            else if (m_ActiveCamera != null) m_CurrentState = m_ActiveCamera.State;
            else return;
            transform.position = m_CurrentState.RawPosition;
            transform.rotation = m_CurrentState.RawOrientation;
        }

        static ICinemachineCamera TopCamera()
        {
            CinemachineVirtualCamera top = null;
            foreach (CinemachineVirtualCamera vcam in CinemachineVirtualCamera.s_Enabled)
            {
                if (vcam != null && vcam.isActiveAndEnabled && (top == null || vcam.m_Priority >= top.m_Priority)) top = vcam;
            }
            return top;
        }

        // A camera that is a destroyed engine object counts as gone.
        static bool IsAlive(ICinemachineCamera cam)
        {
            UnityEngine.Object o = cam as UnityEngine.Object;
            return ReferenceEquals(o, null) ? cam != null : o != null;
        }
    }
}
