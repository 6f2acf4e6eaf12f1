/*
 * Computes the axis-aligned bounding box of a polygon's points or a wall's two endpoints. Each
 * constructor widens four public bounds one point at a time, starting from inverted extremes.
 */
using System;
using System.Drawing;
using System.Linq;

namespace ZALRINIX
{
	public class PolyRectangle
	{
		/// <summary>
		/// Bounds start inverted so the first point sets all four; with no points, min stays above
		/// max.
		/// </summary>
		public double minX = double.MaxValue;
		public double maxX = double.MinValue;
		public double minY = double.MaxValue;
		public double maxY = double.MinValue;

		public PolyRectangle(Polygon poly)
		{
			try
			{
				foreach (PointF p in poly)
				{
					minX = Math.Min(minX, p.X);
					maxX = Math.Max(maxX, p.X);
					minY = Math.Min(minY, p.Y);
					maxY = Math.Max(maxY, p.Y);
				}
			}
			catch (Exception) { }
		}

		public PolyRectangle(Wall wall)
		{
			try
			{
				minX = Math.Min(minX, wall.X1s);
				maxX = Math.Max(maxX, wall.X1s);
				minY = Math.Min(minY, wall.Y1s);
				maxY = Math.Max(maxY, wall.Y1s);
				minX = Math.Min(minX, wall.X2s);
				maxX = Math.Max(maxX, wall.X2s);
				minY = Math.Min(minY, wall.Y2s);
				maxY = Math.Max(maxY, wall.Y2s);
			}
			catch (Exception) { }
		}
	}
}
