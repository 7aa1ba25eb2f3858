/*
 * The ARKit session settings of AR mode: world tracking aligned with gravity, detecting horizontal
 * planes, and a (re)start that resets tracking and drops the old anchors.
 */
using UnityEngine.XR.iOS;

namespace GSE.ARKit
{
    public static class ARKitConfig
    {
        public static UnityARAlignment GetAlignmentOptions()
        {
            return UnityARAlignment.UnityARAlignmentGravity;
        }

        public static UnityARPlaneDetection GetPlaneOptions()
        {
            return UnityARPlaneDetection.Horizontal;
        }

        public static UnityARSessionRunOption GetRunOptions()
        {
            return UnityARSessionRunOption.ARSessionRunOptionResetTracking | UnityARSessionRunOption.ARSessionRunOptionRemoveExistingAnchors;
        }
    }
}
