// Stand-in for JACOBI.exe, the eigenvalue solver the DIN 4149 computational modules start with the
// working directory din_na (DIN4149_comp_basics' DIN4149_comp_base.WriteJacobiFiles / ReadJacobiFiles):
// reads "tmp" (the number N of degrees of freedom), "kmatr" (N lines of N stiffness values) and
// "mdiag" (the N diagonal masses, one a line), solves K·x = ω²·M·x and writes to "peri" the N
// periods T = 2π/ω, one a line in invariant culture, the longest first.
using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace JACOBI
{
	static class Program
	{
		static int Main()
		{
			try {
				int n = int.Parse(File.ReadAllText("tmp").Trim(), CultureInfo.InvariantCulture);
				double[][] k = File.ReadAllLines("kmatr").Where(l => l.Trim().Length > 0).Take(n).Select(Numbers).ToArray();
				double[] m = File.ReadAllLines("mdiag").Where(l => l.Trim().Length > 0).Take(n).Select(l => Numbers(l)[0]).ToArray();
				// Diagonal M = D², so K·x = λ·M·x becomes the symmetric problem (D⁻¹·K·D⁻¹)·y = λ·y.
				double[,] a = new double[n, n];
				for (int i = 0; i < n; i++)
					for (int j = 0; j < n; j++)
						a[i, j] = k[i][j] / Math.Sqrt(m[i] * m[j]);
				double[] periods = Eigenvalues(a, n).Select(l => 2 * Math.PI / Math.Sqrt(l)).OrderByDescending(t => t).ToArray();
				File.WriteAllLines("peri", periods.Select(t => t.ToString("R", CultureInfo.InvariantCulture)));
				Console.WriteLine(" JACOBI: {0} periods, T1 = {1:f4} s", n, periods[0]);
				return 0;
			} catch (Exception e) {
				Console.Error.WriteLine(" JACOBI: " + e.Message);
				return 1;
			}
		}

		static double[] Numbers(string line)
		{
			return line.Split(new[] { ' ', '\t', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray();
		}

		/// <summary>
		/// Cyclic Jacobi rotations until every off-diagonal entry is negligible against the geometric
		/// mean of its two diagonal entries; this relative test keeps the small eigenvalues exact
		/// beside the huge ones that the near-zero rotational masses give.
		/// </summary>
		static double[] Eigenvalues(double[,] a, int n)
		{
			for (int sweep = 0; sweep < 100; sweep++) {
				bool rotated = false;
				for (int p = 0; p < n - 1; p++) {
					for (int q = p + 1; q < n; q++) {
						double apq = a[p, q];
						if (apq == 0 || Math.Abs(apq) <= 1e-15 * Math.Sqrt(Math.Abs(a[p, p] * a[q, q])))
							continue;
						rotated = true;
						double theta = (a[q, q] - a[p, p]) / (2 * apq);
						double t = 1 / (Math.Abs(theta) + Math.Sqrt(theta * theta + 1));
						if (theta < 0)
							t = -t;
						double c = 1 / Math.Sqrt(t * t + 1), s = t * c;
						for (int r = 0; r < n; r++) {
							if (r == p || r == q)
								continue;
							double arp = a[r, p], arq = a[r, q];
							a[r, p] = a[p, r] = c * arp - s * arq;
							a[r, q] = a[q, r] = s * arp + c * arq;
						}
						a[p, p] -= t * apq;
						a[q, q] += t * apq;
						a[p, q] = a[q, p] = 0;
					}
				}
				if (!rotated)
					break;
			}
			return Enumerable.Range(0, n).Select(i => a[i, i]).ToArray();
		}
	}
}
