/*
 * Small 2D vector for plane geometry, built from raw components, a point, or the difference of two
 * points. Its operators give sum, difference, scaling, dot product (a * b) and length (!a); angle
 * and rotate build on these and work in radians.
 */
using System;

namespace ZALRINIX
{
    public class Vector2D
    {
        //
        // Zur Herkunft der Berechnungsvorschriften in Vector2D siehe z.B.
        // http://en.wikipedia.org/wiki/Dot_product
        // http://de.wikipedia.org/wiki/Skalarprodukt
        // http://en.wikipedia.org/wiki/Rotation_matrix#Two_dimensions
        // 

        public double v1;
        public double v2;

        /// <summary>
        /// Builds the vector pointing from p1 to p2, that is p2 - p1.
        /// </summary>
        public Vector2D(System.Drawing.PointF p1, System.Drawing.PointF p2)
        {
            this.v1 = p2.X - p1.X;
            this.v2 = p2.Y - p1.Y;
        }

        public Vector2D(ZALRINIX.PointD p1, ZALRINIX.PointD p2)
        {
            this.v1 = p2.X - p1.X;
            this.v2 = p2.Y - p1.Y;
        }


        public Vector2D(double v1, double v2)
        {
            this.v1 = v1;
            this.v2 = v2;
        }

        public Vector2D(Vector2D v)
        {
            this.v1 = v.v1;
            this.v2 = v.v2;
        }

        public Vector2D(System.Drawing.PointF p)
        {
            this.v1 = p.X;
            this.v2 = p.Y;
        }

        public Vector2D(ZALRINIX.PointD p)
        {
            this.v1 = p.X;
            this.v2 = p.Y;
        }

        public Vector2D()
        {
        }

        public static Vector2D operator +(Vector2D a, Vector2D b)
        {
            return (new Vector2D
            {
                v1 = a.v1 + b.v1,
                v2 = a.v2 + b.v2
            });
        }


        public static Vector2D operator -(Vector2D a, Vector2D b)
        {
            return (new Vector2D
            {
                v1 = a.v1 - b.v1,
                v2 = a.v2 - b.v2
            });
        }


        /// <summary>
        /// Only the scalar-first order s * v is defined; v * s does not compile.
        /// </summary>
        public static Vector2D operator *(double s, Vector2D a)
        {
            return (new Vector2D
            {
                v1 = s * a.v1,
                v2 = s * a.v2
            });
        }


        /// <summary>
        /// Division by zero follows IEEE rules and yields infinite or NaN components instead of
        /// throwing.
        /// </summary>
        public static Vector2D operator /(Vector2D a, double s)
        {
            return (new Vector2D
            {
                v1 = a.v1 / s,
                v2 = a.v2 / s
            });
        }

        public static double operator *(Vector2D a, Vector2D b)
        {
            return (a.v1 * b.v1 + a.v2 * b.v2);
        }


        public static double operator !(Vector2D a)
        {
            return Math.Sqrt(a.v1 * a.v1 + a.v2 * a.v2);
        }


        /// <summary>
        /// Returns acos of a·b / (|a||b|), an unsigned angle in [0, π] that does not tell which way
        /// to turn; a zero-length vector gives 0/0 and NaN. For (1,0) and (0,2): 0 / 2 = 0, acos 0
        /// = π/2.
        /// </summary>
        public double angle(Vector2D b)
        {
            double x = this * b;
            double y = !this * !b;
            return (Math.Acos(x / y));
        }


        /// <summary>
        /// Rotates counter-clockwise about the origin in a y-up frame; (1,0) by π/2 gives about
        /// (0,1).
        /// </summary>
        public Vector2D rotate(double angle)
        {
            return (new Vector2D
            {
                v1 = Math.Cos(angle) * this.v1 - Math.Sin(angle) * this.v2,
                v2 = Math.Sin(angle) * this.v1 + Math.Cos(angle) * this.v2
            });
        }


        /// <summary>
        /// Shifts startV to the origin, rotates, then shifts back: (2,1) about (1,1) by π/2 gives
        /// relative (1,0), rotated (0,1), result about (1,2).
        /// </summary>
        public Vector2D rotate(double angle, Vector2D startV)
        {
            Vector2D relative = this - startV;
            return new Vector2D
            {
                v1 = Math.Cos(angle) * relative.v1 - Math.Sin(angle) * relative.v2,
                v2 = Math.Sin(angle) * relative.v1 + Math.Cos(angle) * relative.v2
            } + startV;
        }
    }
}
