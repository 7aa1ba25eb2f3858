// Stand-in for the trails plug-in (namespace PigeonCoopToolkit.Effects.Trails). Nothing is drawn: a trail
// keeps its settings and whether it emits; ResetTrail forgets the trail drawn so far, which here is none.
using UnityEngine;

namespace PigeonCoopToolkit.Effects.Trails
{
    [System.Serializable]
    public class TrailSettings
    {
        public float Lifetime = 1f;
        public float DisApearTime;
    }

    public class TrailRenderer_Base : MonoBehaviour
    {
        public TrailSettings TrailData = new TrailSettings();
        public bool Emit = true;

        public void ResetTrail()
        {
        }
    }

    public class SmokePlume : TrailRenderer_Base
    {
    }

    public static class TrailConfig
    {
        public static int qualityLevel;
    }
}
