// Stand-in for the Cinemachine plug-in (namespace Cinemachine): a path through waypoints given in the path's local space.
using System;
using UnityEngine;

namespace Cinemachine
{
    public class CinemachineSmoothPath : MonoBehaviour
    {
        [Serializable]
        public struct Waypoint
        {
            public Vector3 position;
            public float roll;
        }

        public Waypoint[] m_Waypoints = new Waypoint[0];
    }
}
