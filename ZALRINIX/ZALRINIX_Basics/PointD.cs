/*
 * Holds a point with double coordinates, built from two values, from a PointF or as a copy of
 * another PointD.
 */
using System;
using System.Drawing;

namespace ZALRINIX
{
	public struct PointD : IComparable<PointD>, IEquatable<PointD>
	{
		public double X, Y;

		public PointD(double x, double y)
		{
			X = x; Y = y;
		}

		public PointD(PointF p)
		{
			X = p.X; Y = p.Y;
		}

		public PointD(PointD p)
		{
			X = p.X; Y = p.Y;
		}

		public bool Equals(PointD other)
		{
			return this.X == other.X;
		}

		/// <summary>
		/// Orders points by X alone, so two points with equal X compare as 0.
		/// </summary>
		public int CompareTo(PointD other)
		{
			return this.X.CompareTo(other.X);
		}
	}
}
