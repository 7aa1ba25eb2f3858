// Headless stand-in for the Unity engine: Physics queries and rigid bodies. There is no physics scene: the ray
// queries answer as an empty scene would (no hit), SphereCastAll sweeps past the colliders' bounds, and rigid bodies
// keep what is set on them.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }

    public struct RaycastHit
    {
        internal Collider m_Collider;
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider { get { return m_Collider; } }
        public Transform transform { get { return m_Collider != null ? m_Collider.transform : null; } }
    }

    public static class Physics
    {
        public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask) { hitInfo = default(RaycastHit); return false; }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { hitInfo = default(RaycastHit); return false; }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask) { hitInfo = default(RaycastHit); return false; }
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance) { return new RaycastHit[0]; }
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask) { return new RaycastHit[0]; }
        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance, int layerMask) { return new RaycastHit[0]; }
        /// <summary>The enabled colliders in the layer mask whose bounds the sphere meets on its sweep, nearest first.</summary>
        public static RaycastHit[] SphereCastAll(Vector3 origin, float radius, Vector3 direction, float maxDistance, int layerMask)
        {
            var hits = new List<RaycastHit>();
            Vector3 dir = direction.normalized;
            foreach (Collider c in Object.FindObjectsOfType(typeof(Collider)))
            {
                if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
                Bounds b = c.bounds;
                System.Func<float, Vector3> near = t => { Vector3 p = origin + dir * t, min = b.min, max = b.max; return new Vector3(Mathf.Clamp(p.x, min.x, max.x), Mathf.Clamp(p.y, min.y, max.y), Mathf.Clamp(p.z, min.z, max.z)); };
                System.Func<float, float> gap = t => Vector3.Distance(origin + dir * t, near(t));
                // the gap is convex along the sweep: find where it is least, then where it first comes within the radius
                float lo = 0f, hi = maxDistance;
                for (int i = 0; i < 60; i++) { float a = lo + (hi - lo) / 3f, z = hi - (hi - lo) / 3f; if (gap(a) <= gap(z)) hi = z; else lo = a; }
                if (gap(lo) > radius) continue;
                float from = 0f, to = gap(0f) <= radius ? 0f : lo;
                for (int i = 0; i < 40 && to > 0f; i++) { float m = (from + to) / 2f; if (gap(m) <= radius) to = m; else from = m; }
                hits.Add(new RaycastHit { point = near(to), normal = (origin + dir * to - near(to)).normalized, distance = to, m_Collider = c });
            }
            hits.Sort((x, y) => x.distance.CompareTo(y.distance));
            return hits.ToArray();
        }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic { get; set; }
        public bool detectCollisions { get; set; } = true;
        public float drag { get; set; }
        public float angularDrag { get; set; } = 0.05f;
        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }
        public void AddForce(Vector3 force, ForceMode mode) { if (!isKinematic && (mode == ForceMode.Impulse || mode == ForceMode.VelocityChange)) velocity += force; } // a body's mass is the default 1
        /// <summary>An explosion's push on the body (as an impulse, along the line from the explosion point, fading out to radius).</summary>
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier, ForceMode mode)
        {
            var from = explosionPosition - Vector3.up * upwardsModifier;
            var d = transform.position - from;
            float k = explosionRadius > 0f ? 1f - Mathf.Clamp01(Vector3.Distance(transform.position, explosionPosition) / explosionRadius) : 1f;
            AddForce(d.normalized * explosionForce * k, mode);
        }
        public void Sleep() { }
    }

    public class Joint : Component { }
    public class CharacterJoint : Joint
    {
        public bool enablePreprocessing { get; set; } = true;
        public bool enableProjection { get; set; }
    }
}
