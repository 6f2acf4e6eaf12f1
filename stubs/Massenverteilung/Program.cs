// Stand-in for Massenverteilung.exe, the load distribution program the DIN 4149 computational
// modules start with the working directory din_na (DIN4149_computational and
// DIN4149_DIN1053_1_2D: SingleFPMode_WriteWalls / _WriteSlabs, SingleFPMode_ReadUnitLoads).
// Reads the first (top) storey block of input\walls.txt and input\slabdata.txt (in single floor
// plan mode every block holds floor 0's plan) and writes massdata\einheitslasten.txt: one unit
// load a wall (load area in m² per m of wall), then one a support (load area in m²). The load
// areas follow the rule of ZALRINIX_Basics' MassDistribution: the slab is cut into square cells, and each cell
// inside the slab and outside the openings goes to the nearest supporting wall, or to a support
// that is strictly nearer; a wall or support seen only across the slab edge or an opening counts
// only when no other is seen straight. Equal distances share the cell. code.txt and
// masonrytypes.txt (seismic and masonry values) are not needed for the load areas.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Massenverteilung
{
	static class Program
	{
		const double Cell = 10;   // cell size in cm, the unit of the coordinates
		static List<double[][]> edges = new List<double[][]>();   // slab outline and opening edges

		static int Main()
		{
			try {
				string[] w = Lines(Path.Combine("input", "walls.txt"));
				// Lines 1-6: switches and damping; line 7: "floors,1"; line 8: storey height.
				int[] counts = Numbers(w[8]).Select(d => (int)d).ToArray();
				double[][] walls = w.Skip(9).Take(counts[0]).Select(Numbers).ToArray();
				double[][] supports = w.Skip(9 + counts[0]).Take(counts[2]).Select(Numbers).ToArray();

				string[] s = Lines(Path.Combine("input", "slabdata.txt"));
				int at = 1;
				List<double[]> outline = Polygon(s, ref at);
				List<List<double[]>> openings = new List<List<double[]>>();
				for (int i = (int)Numbers(s[at++])[0]; i > 0; i--)
					openings.Add(Polygon(s, ref at));
				AddEdges(outline);
				openings.ForEach(AddEdges);

				double[] wallArea = new double[walls.Length], supportArea = new double[supports.Length];
				double x0 = Math.Floor(outline.Min(p => p[0]) / Cell) * Cell, x1 = outline.Max(p => p[0]);
				double y0 = Math.Floor(outline.Min(p => p[1]) / Cell) * Cell, y1 = outline.Max(p => p[1]);
				for (double x = x0 + Cell / 2; x < x1; x += Cell) {
					for (double y = y0 + Cell / 2; y < y1; y += Cell) {
						if (!Inside(outline, x, y) || openings.Any(o => Inside(o, x, y)))
							continue;
						List<int> nearWalls = Nearest(walls.Length, i => walls[i][5] != 0, i => SegmentFoot(walls[i], x, y), x, y, out double dw);
						List<int> nearSupports = Nearest(supports.Length, i => true, i => supports[i], x, y, out double ds);
						if (ds < dw - 1e-6)
							nearSupports.ForEach(i => supportArea[i] += Cell * Cell / nearSupports.Count);
						else
							nearWalls.ForEach(i => wallArea[i] += Cell * Cell / nearWalls.Count);
					}
				}

				Directory.CreateDirectory("massdata");
				IEnumerable<double> unitLoads = walls.Select((wall, i) => wallArea[i] == 0 ? 0 : wallArea[i] / 10000 / (Distance(wall[0], wall[1], wall[2], wall[3]) / 100))
					.Concat(supportArea.Select(a => a / 10000));
				File.WriteAllLines(Path.Combine("massdata", "einheitslasten.txt"), unitLoads.Select(d => d.ToString("R", CultureInfo.InvariantCulture)));
				Console.WriteLine(" Massenverteilung: {0} walls, {1} supports", walls.Length, supports.Length);
				return 0;
			} catch (Exception e) {
				Console.Error.WriteLine(" Massenverteilung: " + e.Message);
				return 1;
			}
		}

		static string[] Lines(string file)
		{
			return File.ReadAllLines(file).Where(l => l.Trim().Length > 0).ToArray();
		}

		static double[] Numbers(string line)
		{
			return line.Split(new[] { ',', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries).Select(t => double.Parse(t, CultureInfo.InvariantCulture)).ToArray();
		}

		/// <summary>A point count (the first point repeated at the end), then the points.</summary>
		static List<double[]> Polygon(string[] lines, ref int at)
		{
			int count = (int)Numbers(lines[at++])[0];
			List<double[]> poly = lines.Skip(at).Take(count).Select(Numbers).ToList();
			at += count;
			return poly;
		}

		static void AddEdges(List<double[]> poly)
		{
			for (int i = 0; i + 1 < poly.Count; i++)
				edges.Add(new[] { poly[i], poly[i + 1] });
		}

		/// <summary>Even-odd test of a cell centre (never on a grid line, so never on an edge).</summary>
		static bool Inside(List<double[]> poly, double x, double y)
		{
			bool inside = false;
			for (int i = 0; i + 1 < poly.Count; i++) {
				double[] a = poly[i], b = poly[i + 1];
				if ((a[1] > y) != (b[1] > y) && x < a[0] + (y - a[1]) * (b[0] - a[0]) / (b[1] - a[1]))
					inside = !inside;
			}
			return inside;
		}

		/// <summary>
		/// The elements at the least distance from (x, y): those seen straight if any, else all.
		/// </summary>
		static List<int> Nearest(int count, Func<int, bool> carries, Func<int, double[]> foot, double x, double y, out double best)
		{
			List<int> near = new List<int>();
			best = double.MaxValue;
			foreach (bool straight in new[] { true, false }) {
				for (int i = 0; i < count; i++) {
					if (!carries(i))
						continue;
					double[] f = foot(i);
					if (straight && Blocked(x, y, f[0], f[1]))
						continue;
					double d = Distance(x, y, f[0], f[1]);
					if (d < best - 1e-6) {
						best = d;
						near.Clear();
					}
					if (d < best + 1e-6)
						near.Add(i);
				}
				if (near.Count > 0)
					break;
			}
			return near;
		}

		/// <summary>The point of wall x1,y1,x2,y2 nearest to (x, y).</summary>
		static double[] SegmentFoot(double[] w, double x, double y)
		{
			double dx = w[2] - w[0], dy = w[3] - w[1], l2 = dx * dx + dy * dy;
			double t = l2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((x - w[0]) * dx + (y - w[1]) * dy) / l2));
			return new[] { w[0] + t * dx, w[1] + t * dy };
		}

		/// <summary>True when the path crosses an edge of the slab outline or of an opening.</summary>
		static bool Blocked(double x1, double y1, double x2, double y2)
		{
			return edges.Any(e => Side(x1, y1, x2, y2, e[0]) * Side(x1, y1, x2, y2, e[1]) < 0
				&& Side(e[0][0], e[0][1], e[1][0], e[1][1], new[] { x1, y1 }) * Side(e[0][0], e[0][1], e[1][0], e[1][1], new[] { x2, y2 }) < 0);
		}

		static int Side(double x1, double y1, double x2, double y2, double[] p)
		{
			return Math.Sign((x2 - x1) * (p[1] - y1) - (y2 - y1) * (p[0] - x1));
		}

		static double Distance(double x1, double y1, double x2, double y2)
		{
			return Math.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1));
		}
	}
}
