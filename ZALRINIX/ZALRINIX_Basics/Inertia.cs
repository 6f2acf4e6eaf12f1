using System;
using System.Collections.Generic;

namespace ZALRINIX
{
	/// <summary>
	/// Querschnittswerte eines aus Rechtecken ("Wänden") zusammengesetzten Querschnitts, in Metern.
	/// Each wall runs from (x1, y1) to (x2, y2) along its centre line and has thickness t.
	/// </summary>
	public class Inertia
	{
		private class Part
		{
			public double xc, yc, area, ixx, iyy, it;
		}

		private List<Part> parts = new List<Part>();

		public void AddWall(double x1, double y1, double x2, double y2, double t)
		{
			double l = Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
			double alpha = Math.Atan2(y2 - y1, x2 - x1);
			double sin2 = Math.Pow(Math.Sin(alpha), 2), cos2 = Math.Pow(Math.Cos(alpha), 2);
			double iAlong = t * Math.Pow(l, 3) / 12;	// Biegung in der Wandebene
			double iAcross = l * Math.Pow(t, 3) / 12;	// Biegung quer zur Wand
			Part p = new Part();
			p.xc = (x1 + x2) / 2;
			p.yc = (y1 + y2) / 2;
			p.area = l * t;
			p.ixx = sin2 * iAlong + cos2 * iAcross;
			p.iyy = cos2 * iAlong + sin2 * iAcross;
			// Torsion: offener dünnwandiger Querschnitt, b * d³ / 3 mit d der kleineren Seite
			p.it = Math.Max(l, t) * Math.Pow(Math.Min(l, t), 3) / 3;
			parts.Add(p);
		}

		/// <summary>
		/// Querschnittsfläche [m²]
		/// </summary>
		public double Area
		{
			get
			{
				double a = 0;
				foreach (Part p in parts) a += p.area;
				return a;
			}
		}

		/// <summary>
		/// Flächenträgheitsmoment um die x-Achse durch den Schwerpunkt, ∫y² dA [m⁴]
		/// </summary>
		public double InertiaX
		{
			get
			{
				double a = Area, yc = 0, i = 0;
				if (a == 0) return 0;
				foreach (Part p in parts) yc += p.area * p.yc;
				yc /= a;
				foreach (Part p in parts) i += p.ixx + p.area * Math.Pow(p.yc - yc, 2);
				return i;
			}
		}

		/// <summary>
		/// Flächenträgheitsmoment um die y-Achse durch den Schwerpunkt, ∫x² dA [m⁴]
		/// </summary>
		public double InertiaY
		{
			get
			{
				double a = Area, xc = 0, i = 0;
				if (a == 0) return 0;
				foreach (Part p in parts) xc += p.area * p.xc;
				xc /= a;
				foreach (Part p in parts) i += p.iyy + p.area * Math.Pow(p.xc - xc, 2);
				return i;
			}
		}

		/// <summary>
		/// Torsionsträgheitsmoment, Summe der Teile [m⁴]
		/// </summary>
		public double TotalIx
		{
			get
			{
				double it = 0;
				foreach (Part p in parts) it += p.it;
				return it;
			}
		}
	}
}
