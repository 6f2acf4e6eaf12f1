/*
 * Holds a curve as a list of points tagged with two numbers, l2h and q, and sorts curves by l2h
 * first and then by q.
 */
using System;
using System.Collections.Generic;

namespace ZALRINIX
{ 
	public struct Curve : IComparable<Curve>
	{
		/// <summary>
		/// Represents an empty curve.
		/// </summary>
		public static readonly Curve empty;
		public double l2h;
		public double q;
		public List<PointD> Points;

		/// <summary>
		/// Copies the given points into a new list, so later changes to the source collection do
		/// not reach the curve; a null source gives an empty list.
		/// </summary>
		public Curve(double lengthToHeight, double q, IEnumerable<PointD> PointList)
		{
			this.l2h = lengthToHeight;
			this.q = q;
			if(PointList != null)
				this.Points = new List<PointD>(PointList);
			else
				this.Points = new List<PointD>();
		}

		public int CompareTo(Curve other)
		{
			if (this.l2h.CompareTo(other.l2h) != 0)
				return this.l2h.CompareTo(other.l2h);
			return this.q.CompareTo(other.q);
		}

		/// <summary>
		/// Only a default value such as empty has a null list; every constructed curve has a list,
		/// even one with no points.
		/// </summary>
		public bool isEmpty()
		{
			return this.Points == null;
		}
	}
}
