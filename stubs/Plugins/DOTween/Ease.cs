// Stand-in for the DOTween tweening plug-in: the ease curves this project's files use.
using System;

namespace DG.Tweening
{
    public enum Ease
    {
        Unset = 0, Linear = 1,
        OutSine = 3,
        InQuad = 5, OutQuad = 6,
        OutQuint = 15, InOutQuint = 16,
    }

    internal static class EaseCurves
    {
        /// <summary>Eased progress for a linear progress t in 0..1.</summary>
        internal static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.OutSine: return (float)Math.Sin(t * Math.PI / 2);
                case Ease.InQuad: return t * t;
                case Ease.OutQuint: { float u = 1 - t; return 1 - u * u * u * u * u; }
                case Ease.InOutQuint:
                    if (t < 0.5f) return 16 * t * t * t * t * t;
                    { float u = -2 * t + 2; return 1 - u * u * u * u * u / 2; }
                default: return t * (2 - t);
            }
        }
    }
}
