/*
 * Two generic helpers. Clamp returns min or max when the value falls outside that range, and the
 * value itself otherwise. NextGaussian draws a normal sample from two uniform doubles using the
 * Box–Muller transform, then scales it by sigma and shifts it by mu.
 */
using System;

namespace Nash.Droid.Backend
{
    #region ClampExtensions
    public static class ClampExtensions
    {
        public static T Clamp<T>(this T val, T min, T max) where T : IComparable<T>
        {
            if (val.CompareTo(min) < 0) return min;
            else if (val.CompareTo(max) > 0) return max;
            else return val;
        }
    }
    #endregion

    #region RandomExtensions
    public static class RandomExtensions
    {
        public static double NextGaussian(this Random r, double mu = 0, double sigma = 1)
        {
            var u1 = r.NextDouble();
            var u2 = r.NextDouble();

            var rand_std_normal = Math.Sqrt(-2.0 * Math.Log(u1)) *
                                  Math.Sin(2.0 * Math.PI * u2);

            return mu + sigma * rand_std_normal;
        }
    }
    #endregion
}
