/*
 * Caches the Shader.PropertyToID values of four buffer names in static fields so callers can set
 * those buffers by integer ID.
 */
using UnityEngine;
using UnityEngine.Rendering;

namespace PriroTia
{
    public class ShaderPropUtil
    {
        public static int PositionBuffer = 0;

        public static int RotationBuffer;

        public static int ScaleBuffer;

        public static int TRSBuffer;

        static bool inited = false;

        /// <summary>
        /// Each ID field holds 0 until this runs.
        /// </summary>
        public static void Init()
        {
            if (inited)
            {
                return;
            }

            PositionBuffer = Shader.PropertyToID("PositionBuffer");
            RotationBuffer = Shader.PropertyToID("RotationBuffer");
            ScaleBuffer = Shader.PropertyToID("ScaleBuffer");
            TRSBuffer = Shader.PropertyToID("TRSBuffer");
        }
    }
}
