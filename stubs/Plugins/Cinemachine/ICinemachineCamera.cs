// Stand-in for the Cinemachine plug-in (namespace Cinemachine): what a camera brain reads from a virtual camera, and
// the camera state (position and rotation) that it copies onto its own camera.
using UnityEngine;

namespace Cinemachine
{
    public interface ICinemachineCamera
    {
        string Name { get; }
        int Priority { get; set; }
        CameraState State { get; }
        GameObject VirtualCameraGameObject { get; }
    }

    public struct CameraState
    {
        public Vector3 RawPosition;
        public Quaternion RawOrientation;

        public static CameraState Lerp(CameraState a, CameraState b, float t)
        {
            CameraState state = new CameraState();
            state.RawPosition = Vector3.Lerp(a.RawPosition, b.RawPosition, t);
            state.RawOrientation = Quaternion.Slerp(a.RawOrientation, b.RawOrientation, t);
            return state;
        }
    }
}
