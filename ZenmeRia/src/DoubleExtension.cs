using System;

namespace ZenmeRia
{
    /// <summary>
    /// Comparisons of coordinates in degrees with a fixed tolerance of 1e-6 (about 0.1 m).
    /// </summary>
    public static class DoubleExtension
    {
        private const double Tolerance = 1e-6;

        public static bool Eq(double a, double b)
        {
            return Math.Abs(a - b) < Tolerance;
        }

        public static int Comp(double a, double b)
        {
            if (Eq(a, b))
                return 0;
            return (a < b) ? -1 : 1;
        }
    }
}
