/*
 * Supplies the basic 3D geometry for mesh work: a point type holding mutable x, y, z, and a vector
 * type whose arithmetic is written as operators. Both can be built from a mesh node's coordinates.
 * The vector can also be built as the difference from a first node or vector to a second. Binary *
 * between two vectors gives their dot product and unary ! gives length, and angle and norm are
 * built from these two.
 */
using System;
using System.Windows.Forms;
using OpenTK.Graphics.OpenGL;
using DevExpress.XtraEditors;
using Drawing3DGL;
using OpenTK.Graphics;
using OpenTK;

namespace ZALRINIX
{
    /// <summary>
    /// Point holding only coordinates; the fields are public and start at zero, and the copy
    /// constructors take their values from another point or from a mesh node.
    /// </summary>
    public class Point3D_v2
    {
        public double x = 0, y = 0, z = 0;

        public Point3D_v2(){ }

        public Point3D_v2(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public Point3D_v2(Point3D_v2 orig)
        {
            this.x = orig.x;
            this.y = orig.y;
            this.z = orig.z;
        }

        public Point3D_v2(GenerateMesh_v2.Node n)
        {
            this.x = n.x;
            this.y = n.y;
            this.z = n.z;
        }
    }

    public class Vector3D_v2
    {
        double x;
        double y;
        double z;

        public Vector3D_v2()
        {
            x = 0;
            y = 0;
            z = 0;
        }
        public double X { get => x; set => x = value; }
        public double Y { get => y; set => y = value; }
        public double Z { get => z; set => z = value; }


        public Vector3D_v2(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public Vector3D_v2(Vector3D_v2 v)
        {
            x = v.x;
            y = v.y;
            z = v.z;
        }

        public Vector3D_v2(GenerateMesh_v2.Node node)
        {
            x = node.x;
            y = node.y;
            z = node.z;
        }

        /// <summary>
        /// Points from node1 to node2: for node1 at (1,1,0) and node2 at (4,5,0) the result is
        /// (3,4,0).
        /// </summary>
        public Vector3D_v2(GenerateMesh_v2.Node node1, GenerateMesh_v2.Node node2)
        {
            x = node2.x - node1.x;
            y = node2.y - node1.y;
            z = node2.z - node1.z;
        }

        public Vector3D_v2(Vector3D_v2 v1, Vector3D_v2 v2)
        {
            x = v2.x - v1.x;
            y = v2.y - v1.y;
            z = v2.z - v1.z;
        }

        public static Vector3D_v2 operator +(Vector3D_v2 v1, Vector3D_v2 v2)
        {
            Vector3D_v2 v = new Vector3D_v2();
            v.x = v1.x + v2.x;
            v.y = v1.y + v2.y;
            v.z = v1.z + v2.z;
            return v;
        }

        public static Vector3D_v2 operator -(Vector3D_v2 v1, Vector3D_v2 v2)
        {
            Vector3D_v2 v = new Vector3D_v2();
            v.x = v1.x - v2.x;
            v.y = v1.y - v2.y;
            v.z = v1.z - v2.z;
            return v;
        }

        public static Vector3D_v2 operator *(double s, Vector3D_v2 v1)
        {
            Vector3D_v2 v = new Vector3D_v2();
            v.x = s * v1.x;
            v.y = s * v1.y;
            v.z = s * v1.z;
            return v;
        }

        /// <summary>
        /// The scalar comes first but is the divisor: 2 / v with v = (4,6,8) gives (2,3,4).
        /// </summary>
        public static Vector3D_v2 operator /(double s, Vector3D_v2 v1)
        {
            Vector3D_v2 v = new Vector3D_v2();
            v.x= v1.x / s;
            v.y = v1.y / s;
            v.z = v1.z / s;
            return v;
        }

        public static double operator *(Vector3D_v2 v1, Vector3D_v2 v2)
        {
            double sum = v1.x * v2.x + v1.y * v2.y + v1.z * v2.z;
            return sum;
        }

        public static double operator !(Vector3D_v2 v)
        {
            return Math.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);
        }
        
        public double angle(Vector3D_v2 v)
        {
            //!!! Выдает угол в радианах !!!
            double scalProd = this * v; 
            // Product of the two lengths; if either vector has zero length, the ratio below is NaN
            // and so is the angle.
            double normV = !this * !v;
            double cosinus = scalProd / normV; //Косинус угла, не сам угол
            // Rounding can push the ratio just past ±1, where Math.Acos would return NaN, so it is
            // clamped.
            if (cosinus > 1) cosinus = 1;
            if (cosinus < -1) cosinus = -1;
            return Math.Acos(cosinus);
        }

        /// <summary>
        /// Right-handed cross product: (1,0,0) crossed with (0,1,0) gives (0,0,1).
        /// </summary>
        public Vector3D_v2 cross(Vector3D_v2 v1)
        {
            Vector3D_v2 v = new Vector3D_v2();
            v.x = this.y * v1.z - this.z * v1.y;
            v.y = this.z * v1.x - this.x * v1.z;
            v.z = this.x * v1.y - this.y * v1.x;
            return v;
        }

        /// <summary>
        /// Returns the unit vector of the argument and does not use this; a zero-length argument
        /// gives NaN components.
        /// </summary>
        public Vector3D_v2 norm(Vector3D_v2 v1)
        {
            Vector3D_v2 v = new Vector3D_v2();
            double modul = !v1;
            v.x = v1.x / modul;
            v.y = v1.y / modul;
            v.z = v1.z / modul;
            return v;
        }
    }
}
