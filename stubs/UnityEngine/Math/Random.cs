// Part of the headless stand-in for the Unity engine: the global random number generator.
namespace UnityEngine
{
    public static class Random
    {
        static System.Random s_Rng = new System.Random();

        // 0..1, both ends included.
        public static float value { get { return s_Rng.Next(0, 0x1000001) / (float)0x1000000; } }

        // Both ends included.
        public static float Range(float min, float max) { return min + (max - min) * value; }

        // min included, max excluded; when max is below min the draw is in (max, min].
        public static int Range(int min, int max)
        {
            if (min == max)
                return min;
            if (min < max)
                return min + (int)((long)s_Rng.Next() * ((long)max - min) / int.MaxValue);
            return min - (int)((long)s_Rng.Next() * ((long)min - max) / int.MaxValue);
        }

        public static float RandomRange(float min, float max) { return Range(min, max); }
    }
}
