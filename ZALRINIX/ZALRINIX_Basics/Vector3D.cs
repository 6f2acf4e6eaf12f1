using System;

namespace ZALRINIX
{
	/// <summary>
	/// Punkt im Raum (Netzgenerierung).
	/// </summary>
	public class Point3D
	{
		public double x = 0, y = 0, z = 0;

		public Point3D() { }

		public Point3D(double x, double y, double z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	/// <summary>
	/// Vektor im Raum. ! gives the length, vector * vector the dot product.
	/// </summary>
	public class Vector3D
	{
		double x;
		double y;
		double z;

		public Vector3D()
		{
		}

		public double X { get => x; set => x = value; }
		public double Y { get => y; set => y = value; }
		public double Z { get => z; set => z = value; }

		public Vector3D(double x, double y, double z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		/// <summary>
		/// Position vector of the node.
		/// </summary>
		public Vector3D(GenerateMesh.Node node)
		{
			x = node.x;
			y = node.y;
			z = node.z;
		}

		/// <summary>
		/// From node1 to node2 (node2 minus node1).
		/// </summary>
		public Vector3D(GenerateMesh.Node node1, GenerateMesh.Node node2)
		{
			x = node2.x - node1.x;
			y = node2.y - node1.y;
			z = node2.z - node1.z;
		}

		/// <summary>
		/// From v1 to v2 (v2 minus v1).
		/// </summary>
		public Vector3D(Vector3D v1, Vector3D v2)
		{
			x = v2.x - v1.x;
			y = v2.y - v1.y;
			z = v2.z - v1.z;
		}

		public static Vector3D operator +(Vector3D v1, Vector3D v2)
		{
			return new Vector3D(v1.x + v2.x, v1.y + v2.y, v1.z + v2.z);
		}

		public static Vector3D operator -(Vector3D v1, Vector3D v2)
		{
			return new Vector3D(v1.x - v2.x, v1.y - v2.y, v1.z - v2.z);
		}

		public static Vector3D operator *(double s, Vector3D v)
		{
			return new Vector3D(s * v.x, s * v.y, s * v.z);
		}

		public static double operator *(Vector3D v1, Vector3D v2)
		{
			return v1.x * v2.x + v1.y * v2.y + v1.z * v2.z;
		}

		public static double operator !(Vector3D v)
		{
			return Math.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);
		}

		/// <summary>
		/// Winkel zwischen den Vektoren in Bogenmaß (0..π); a zero vector gives NaN.
		/// </summary>
		public double angle(Vector3D v)
		{
			double cosinus = (this * v) / (!this * !v);
			if (cosinus > 1) cosinus = 1;
			if (cosinus < -1) cosinus = -1;
			return Math.Acos(cosinus);
		}
	}
}
