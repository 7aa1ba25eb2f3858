namespace UnityEngine.Rendering.PostProcessing
{
    /*
     * The game's own fog effect in a post-processing profile. Its quality is one switch for all
     * volumes (LuaUtil.EnableEnvFog: level 1 the low-cost fog, level 2 the static fog, else the full
     * one); the profile setting itself turns the fog on and off.
     */
    public sealed class PriroTiaFog : PostProcessEffectSettings
    {
        public static bool isLowCost;

        public static bool isStaticFog;
    }
}
