/*
 * Minimises a function of one variable on a closed interval by Brent's method, mixing parabolic
 * interpolation with bracket-shrinking fallback steps. MinFx converts to and from double and
 * FindMinimum does the search. Callers pass closures that write shared state on each call, so
 * evaluations happen in the order the search picks. The point returned is the lowest seen within
 * at most 100 iterations.
 */
namespace Nash.Algorithms.Support
{
    using System;

    public static class Brentopt
    {
        /// <summary>
        /// Bounds default to 0 and 1, and precision defaults to 0.0001, an absolute tolerance on x.
        /// </summary>
        public static float MinFx(Func<float, float> func, float lowerBound = 0f, float upperBound = 1f, float? initialGuess = null, float? precision = null)
        {
            return (float)FindMinimum(x => func((float)x), lowerBound, upperBound, precision ?? 0.0001, initialGuess);
        }

        private static double FindMinimum(Func<double, double> func, double min, double max, double precision, double? initialGuess = null)
        {
            double a = 0;
            double b = 0;
            double d = 0;
            double e = 0;
            double p = 0;
            double q = 0;
            double r = 0;
            double u = 0;
            double v = 0;
            double w = 0;
            int i = 0;
            double m = 0;
            double tol1 = 0;
            double tol2 = 0;
            double x = 0;
            double fu = 0;
            double fv = 0;
            double fw = 0;
            double fx = 0;
            double c = 0;

            // Fraction of the larger side of the bracket that a fallback step moves into.
            c = 0.381966;

            // Example with the defaults: the search starts at 0.5, and the first step is a
            // fallback with x >= m. So e = -0.5, d ≈ -0.191 and the first probe is u ≈ 0.309.
            var guess = initialGuess ?? (min + max) * 0.5;

            // The bounds may be passed in either order; a always ends up the lower end and b the
            // upper.
            if (min < max)
            {
                a = min;
            }
            else
            {
                a = max;
            }

            if (min > max)
            {
                b = min;
            }
            else
            {
                b = max;
            }

            v = guess;
            w = v;
            x = v;
            e = 0;
            fx = func(x);
            fv = fx;
            fw = fx;
            for (i = 1; i <= 100; i++)
            {
                m = 0.5 * (a + b);
                tol1 = precision;
                tol2 = 2 * tol1;
                // Stops when both bracket ends lie within 2*precision of x, since |x - m| + (b -
                // a)/2 is the distance from x to the farther end.
                if (Math.Abs(x - m) <= tol2 - 0.5 * (b - a))
                {
                    break;
                }
                // A parabola through x, w and v is tried only if the step before last exceeded the
                // tolerance; p/q is the move from x to its vertex.
                if (Math.Abs(e) > tol1)
                {
                    r = (x - w) * (fx - fv);
                    q = (x - v) * (fx - fw);
                    p = (x - v) * q - (x - w) * r;
                    q = 2 * (q - r);
                    if (q > 0)
                    {
                        p = -p;
                    }
                    q = Math.Abs(q);
                    r = e;
                    e = d;
                    // The parabolic move is kept only if it is smaller than half the step before
                    // last, now held in r, and lands strictly inside the bracket.
                    if (!((Math.Abs(p) >= Math.Abs(0.5 * q * r)) | (p <= q * (a - x)) | (p >= q * (b - x))))
                    {
                        d = p / q;
                        u = x + d;
                        // A probe closer than 2*precision to a bracket end is replaced by a
                        // minimum-size step toward the midpoint.
                        if ((u - a < tol2) | (b - u < tol2))
                        {
                            d = mysign(tol1, m - x);
                        }
                    }
                    else
                    {
                        if (x >= m)
                        {
                            e = a - x;
                        }
                        else
                        {
                            e = b - x;
                        }
                        d = c * e;
                    }
                }
                else
                {
                    if (x >= m)
                    {
                        e = a - x;
                    }
                    else
                    {
                        e = b - x;
                    }
                    d = c * e;
                }
                if (Math.Abs(d) >= tol1)
                {
                    u = x + d;
                }
                else
                {
                    u = x + mysign(tol1, d);
                }
                fu = func(u);
                // A probe no worse than x becomes the new x, and the bracket closes at the old x
                // on the side away from the probe. w and v shift so they keep the two previous
                // best points for the next parabola.
                if (fu <= fx)
                {
                    if (u >= x)
                    {
                        a = x;
                    }
                    else
                    {
                        b = x;
                    }
                    v = w;
                    fv = fw;
                    w = x;
                    fw = fx;
                    x = u;
                    fx = fu;
                }
                else
                {
                    if (u < x)
                    {
                        a = u;
                    }
                    else
                    {
                        b = u;
                    }
                    if ((fu <= fw) | (w == x))
                    {
                        v = w;
                        fv = fw;
                        w = u;
                        fw = fu;
                    }
                    else
                    {
                        if ((fu <= fv) | (v == x) | (v == w))
                        {
                            v = u;
                            fv = fu;
                        }
                    }
                }
            }
            return x;
        }

        /// <summary>
        /// Returns |a| carrying the sign of b; a b of zero gives -|a|.
        /// </summary>
        private static double mysign(double a, double b)
        {
            if (b > 0.0)
            {
                return Math.Abs(a);
            }
            else
            {
                return -Math.Abs(a);
            }
        }
    }
}
