// Stand-in for DOTween's ease equations: maps the linear progress of a tween (0..1) to its eased progress.
using System;

namespace DG.Tweening
{
    /// <summary>
    /// Maps the linear progress of a tween to its eased progress with fixed parameters, clamping at
    /// 0 and 1.
    /// </summary>
    internal static class EaseCurves
    {
        /// <summary>
        /// The Back overshoot is fixed here, while DOTween lets SetEase(ease, overshoot) set it per
        /// tween.
        /// </summary>
        private const float BackOvershoot = 1.70158f;

        public static float Evaluate(Ease ease, float t)
        {
            if (t <= 0f) return 0f;
            if (t >= 1f) return 1f;
            switch (ease)
            {
                case Ease.Linear:
                    return t;
                case Ease.InSine:
                    return 1f - (float)Math.Cos(t * Math.PI / 2.0);
                case Ease.OutSine:
                    return (float)Math.Sin(t * Math.PI / 2.0);
                case Ease.OutQuad:
                    return 1f - (1f - t) * (1f - t);
                case Ease.InCubic:
                    return t * t * t;
                case Ease.InOutCubic:
                    if (t < 0.5f) return 4f * t * t * t;
                    {
                        float f = -2f * t + 2f;
                        return 1f - f * f * f / 2f;
                    }
                case Ease.OutQuart:
                    {
                        float f = 1f - t;
                        return 1f - f * f * f * f;
                    }
                case Ease.InBack:
                    return t * t * ((BackOvershoot + 1f) * t - BackOvershoot);
                case Ease.OutBack:
                    {
                        float f = t - 1f;
                        return f * f * ((BackOvershoot + 1f) * f + BackOvershoot) + 1f;
                    }
                case Ease.OutElastic:
                    {
                        const double period = 0.3;
                        return (float)(Math.Pow(2.0, -10.0 * t) * Math.Sin((t - period / 4.0) * (2.0 * Math.PI) / period) + 1.0);
                    }
                case Ease.OutBounce:
                    return OutBounce(t);
                default:
                    return t;
            }
        }

        private static float OutBounce(float t)
        {
            const float n = 7.5625f;
            const float d = 2.75f;
            if (t < 1f / d) return n * t * t;
            if (t < 2f / d)
            {
                t -= 1.5f / d;
                return n * t * t + 0.75f;
            }
            if (t < 2.5f / d)
            {
                t -= 2.25f / d;
                return n * t * t + 0.9375f;
            }
            t -= 2.625f / d;
            return n * t * t + 0.984375f;
        }
    }
}
