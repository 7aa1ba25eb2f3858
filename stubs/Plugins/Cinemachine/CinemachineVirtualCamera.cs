// Stand-in for the Cinemachine plug-in (namespace Cinemachine): a virtual camera is a pose in the scene (its
// transform) with a priority; the enabled ones are known to every brain, which follows the one of highest priority.
using System.Collections.Generic;
using UnityEngine;

namespace Cinemachine
{
    public class CinemachineVirtualCamera : MonoBehaviour, ICinemachineCamera
    {
        // Enabled virtual cameras, the most recently enabled last.
        internal static readonly List<CinemachineVirtualCamera> s_Enabled = new List<CinemachineVirtualCamera>();

        public int m_Priority = 10;

        public string Name { get { return name; } }
        public int Priority { get { return m_Priority; } set { m_Priority = value; } }
        public GameObject VirtualCameraGameObject { get { return gameObject; } }

        public CameraState State
        {
            get
            {
                CameraState state = new CameraState();
                state.RawPosition = transform.position;
                state.RawOrientation = transform.rotation;
                return state;
            }
        }

        void OnEnable()
        {
            s_Enabled.Remove(this);
            s_Enabled.Add(this);
        }

        void OnDisable()
        {
            s_Enabled.Remove(this);
        }
    }
}
