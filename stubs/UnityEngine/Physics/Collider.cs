// Headless stand-in for the Unity engine: colliders. There is no physics scene; a collider keeps its settings and
// its bounds, and Collider.Raycast tests the ray against those bounds.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default(RaycastHit);
            if (!enabled) return false;
            var b = bounds;
            Vector3 o = ray.origin, d = ray.direction, min = b.min, max = b.max;
            float near = 0f, far = maxDistance;
            for (int i = 0; i < 3; i++)
            {
                if (Mathf.Abs(d[i]) < 1e-8f) { if (o[i] < min[i] || o[i] > max[i]) return false; continue; }
                float t1 = (min[i] - o[i]) / d[i], t2 = (max[i] - o[i]) / d[i];
                near = Mathf.Max(near, Mathf.Min(t1, t2)); far = Mathf.Min(far, Mathf.Max(t1, t2));
                if (near > far) return false;
            }
            hitInfo = new RaycastHit { point = ray.GetPoint(near), distance = near, m_Collider = this };
            return true;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        public override Bounds bounds { get { return MeshRenderer.WorldBounds(new Bounds(center, size), transform); } }
    }

    public class CharacterController : Collider
    {
        Vector3 m_Velocity;
        public Vector3 velocity { get { return m_Velocity; } }
        /// <summary>Moves at speed (per second) on x/z while gravity pulls: nothing below stops the fall in an empty scene.</summary>
        public bool SimpleMove(Vector3 speed)
        {
            m_Velocity = new Vector3(speed.x, m_Velocity.y + Physics.gravity.y * Time.deltaTime, speed.z);
            transform.position += m_Velocity * Time.deltaTime;
            return false;
        }
    }

    public class Collider2D : Behaviour
    {
        public Vector2 offset { get; set; }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
        public float edgeRadius { get; set; }
        public bool autoTiling { get; set; }
    }
}
