// Stand-in for the iOS ARKit plug-in (namespace UnityEngine.XR.iOS). No AR device exists here: a session keeps
// the configuration and clip planes it is given, its camera stays at the origin (identity pose) with a plain
// perspective projection from those clip planes, and hit tests find nothing. The components keep their fields.
using System.Collections.Generic;

namespace UnityEngine.XR.iOS
{
    public enum UnityARAlignment { UnityARAlignmentGravity, UnityARAlignmentGravityAndHeading, UnityARAlignmentCamera }
    public enum UnityARPlaneDetection { None = 0, Horizontal = 1, Vertical = 2, HorizontalAndVertical = 3 }
    public enum UnityARSessionRunOption { ARSessionRunOptionResetTracking = 1, ARSessionRunOptionRemoveExistingAnchors = 2 }
    public enum ARHitTestResultType { ARHitTestResultTypeFeaturePoint = 1, ARHitTestResultTypeExistingPlane = 8, ARHitTestResultTypeExistingPlaneUsingExtent = 16 }

    public struct ARPoint
    {
        public double x;
        public double y;
    }

    public class ARHitTestResult
    {
        public Matrix4x4 worldTransform;
    }

    public class ARKitWorldTrackingSessionConfiguration
    {
        public UnityARAlignment alignment;
        public UnityARPlaneDetection planeDetection;
        public bool getPointCloudData;
        public bool enableLightEstimation;

        public ARKitWorldTrackingSessionConfiguration(UnityARAlignment alignment, UnityARPlaneDetection planeDetection)
        {
            this.alignment = alignment;
            this.planeDetection = planeDetection;
        }
    }

    public class UnityARSessionNativeInterface
    {
        static UnityARSessionNativeInterface s_Session;
        float m_Near = 0.01f, m_Far = 30f;

        public ARKitWorldTrackingSessionConfiguration configuration { get; private set; }
        public UnityARSessionRunOption runOptions { get; private set; }

        public static UnityARSessionNativeInterface GetARSessionNativeInterface()
        {
            if (s_Session == null) s_Session = new UnityARSessionNativeInterface();
            return s_Session;
        }

        /// <summary>
        /// Only stores the configuration and options; the ARKit plug-in starts or restarts the
        /// native tracking session with them.
        /// </summary>
        public void RunWithConfigAndOptions(ARKitWorldTrackingSessionConfiguration config, UnityARSessionRunOption options)
        {
            configuration = config;
            runOptions = options;
        }

        public void SetCameraClipPlanes(float nearZ, float farZ)
        {
            m_Near = nearZ;
            m_Far = farZ;
        }

        public Matrix4x4 GetCameraProjection()
        {
            // A fixed 60-degree perspective from the screen aspect here, where the plug-in builds
            // the projection from the device camera.
            return Matrix4x4.Perspective(60f, (float)Screen.width / Screen.height, m_Near, m_Far);
        }

        public Matrix4x4 GetCameraPose()
        {
            // Always the identity pose here, where the plug-in returns the tracked camera pose.
            return Matrix4x4.identity;
        }

        public List<ARHitTestResult> HitTest(ARPoint point, ARHitTestResultType types)
        {
            // Always empty here, where the plug-in hit-tests the current AR frame.
            return new List<ARHitTestResult>();
        }
    }

    public static class UnityARMatrixOps
    {
        public static Vector3 GetPosition(Matrix4x4 matrix)
        {
            return new Vector3(matrix.m03, matrix.m13, matrix.m23);
        }

        public static Quaternion GetRotation(Matrix4x4 matrix)
        {
            return Quaternion.LookRotation(new Vector3(matrix.m02, matrix.m12, matrix.m22), new Vector3(matrix.m01, matrix.m11, matrix.m21));
        }
    }

    public static class UnityARAnchorManager
    {
        public static bool GlobalShowDebugPlane;
        public static float GlobalWorldScale = 1f;
        static int s_Counter;

        public static int GetGlobalCounter()
        {
            return s_Counter;
        }
    }

    public class UnityARVideo : MonoBehaviour
    {
        public Material m_ClearMaterial;
    }

    public class UnityARCameraNearFar : MonoBehaviour
    {
    }

    public class UnityARKitControl : MonoBehaviour
    {
    }

    public class UnityARAmbient : MonoBehaviour
    {
    }
}
