/*
 * Oriented box volume that carries directional light and linear fog settings with a priority; it
 * tests whether points lie inside it and blends its settings onto the main light.
 */
using UnityEngine;

namespace PriroTia
{
    [System.Serializable]
    public class PriroTiaLightingVolume
    {
        public string name;

        public Vector3 position = Vector3.zero;

        public Vector3 eulerRotation = Vector3.zero;

        public Vector3 size = new Vector3(10, 10, 10);

        public PriroTiaDirLightProperty lightProperty = null;

        public PriroTiaLinearFogProperty fogProperty = null;

        public int priority = 0;

        /// <summary>
        /// Half the size is used as the scale, so the box maps to the cube -1..1 in local space.
        /// For example, with size 10 at the origin and no rotation, point (4,0,0) becomes 0.8 and
        /// is inside, while (6,0,0) becomes 1.2 and is outside; the faces count as inside.
        /// </summary>
        public bool IsInVolume(Vector3 point)
        {
            Matrix4x4 trsMat = Matrix4x4.TRS(position, Quaternion.Euler(eulerRotation), size * 0.5f);
            Matrix4x4 invMat = trsMat.inverse;

            Vector3 pointLocal = invMat * new Vector4(point.x, point.y, point.z, 1);

            if (pointLocal.x >= -1 && pointLocal.x <= 1 &&
                pointLocal.y >= -1 && pointLocal.y <= 1 &&
                pointLocal.z >= -1 && pointLocal.z <= 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Orders volumes by ascending priority.
        /// </summary>
        public int Compare(PriroTiaLightingVolume x, PriroTiaLightingVolume y)
        {
            if (x.priority < y.priority)
            {
                return - 1;
            }
            else if (x.priority > y.priority)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Both lerps run on every call because &amp;= does not short-circuit; the result is true
        /// only when both report done.
        /// </summary>
        public bool DoLerp(Light mainLight, float lerpSpeed)
        {
            bool done = true;
            done &= lightProperty.DoLerp(mainLight, lerpSpeed);
            done &= fogProperty.DoLerp(lerpSpeed);
            return done;
        }
    }
}
