using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

namespace ZALRINIX.Tests
{
	public class OutsideProgramsTests
	{
		// Copies the stand-in into a fresh din_na tree, writes the given input files there and runs it
		// with din_na as working directory, as DIN4149_comp_basics' DIN4149_comp_base.callFortran does.
		static string Run(string exeName, params (string file, string text)[] inputs)
		{
			string dir = Path.Combine(Path.GetTempPath(), "din_na_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(dir, "input"));
			string exe = Path.Combine(dir, exeName);
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exeName), exe);
			foreach (var (file, text) in inputs)
				File.WriteAllText(Path.Combine(dir, file), text);
			bool mono = Type.GetType("Mono.Runtime") != null;
			var info = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\"" : "")
			{
				WorkingDirectory = dir,
				UseShellExecute = false,
				RedirectStandardOutput = true,
			};
			using (var p = Process.Start(info))
			{
				p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				Assert.Equal(0, p.ExitCode);
			}
			return dir;
		}

		static double[] ReadNumbers(string file)
		{
			return File.ReadAllLines(file).Select(l => double.Parse(l, CultureInfo.InvariantCulture)).ToArray();
		}

		[Fact]
		public void JacobiGivesThePeriodsOfTwoMassesOnTwoSprings()
		{
			// K = [[2k, -k], [-k, k]], M = diag(m, m) with k = 1000, m = 10: det(K - λM) = 0 gives
			// λ = (k/m)(3 ∓ √5)/2 = 38.197 and 261.803, T = 2π/√λ = 1.01664 s and 0.38832 s.
			string dir = Run("JACOBI.exe", ("tmp", "2\r\n"),
				("kmatr", "2000.000\t-1000.000\t\r\n-1000.000\t1000.000\t\r\n"),
				("mdiag", "10\r\n10\r\n"));
			double[] periods = ReadNumbers(Path.Combine(dir, "peri"));
			Assert.Equal(1.016641, periods[0], 5);
			Assert.Equal(0.388322, periods[1], 5);
		}

		[Fact]
		public void JacobiGivesTheCantileverPeriodOfOneStoreyAsTheProgramWritesIt()
		{
			// One storey, EI = 3000 kNm², h = 3 m: displacement and rotation rows 12EI/h³, 6EI/h²;
			// 6EI/h², 4EI/h, mass 10 t and 1E-20 for the rotation. Condensed k = 3EI/h³ = 333.33 kN/m,
			// T = 2π·√(m/k) = 2π·√0.03 = 1.08828 s, the first line of peri.
			string dir = Run("JACOBI.exe", ("tmp", "2\r\n"),
				("kmatr", "1333.333\t2000.000\t\r\n2000.000\t4000.000\t\r\n"),
				("mdiag", "10\r\n1E-20\r\n"));
			Assert.Equal(1.08828, ReadNumbers(Path.Combine(dir, "peri"))[0], 4);
		}

		[Fact]
		public void MassenverteilungSplitsARectangularSlabOnFourWallsByLoadAreas()
		{
			// Slab 6 m x 4 m on four supporting walls along its edges: the 45° lines give each 6 m wall
			// a trapezoid of (6 + 2)/2·2 = 8 m², i.e. 8/6 m²/m, and each 4 m wall a triangle of 4·2/2 =
			// 4 m², i.e. 1 m²/m. The non-supporting middle wall and the support at a corner carry nothing.
			string storey = "280\r\n5,4,1\r\n0,0,600,0,1,1\r\n600,0,600,400,1,1\r\n600,400,0,400,1,1\r\n0,400,0,0,1,1\r\n300,0,300,400,1,0\r\n0,0,0.09\r\n";
			string slab = "5.5,2.00,0.5\r\n5\r\n0.0,0.0\r\n600.0,0.0\r\n600.0,400.0\r\n0.0,400.0\r\n0.0,0.0\r\n0\r\n";
			string dir = Run("Massenverteilung.exe",
				(Path.Combine("input", "walls.txt"), "0\r\n0\r\n0\r\n0\r\n1\r\n5\r\n2,1\r\n" + storey + storey),
				(Path.Combine("input", "slabdata.txt"), slab + slab));
			double[] unitLoads = ReadNumbers(Path.Combine(dir, "massdata", "einheitslasten.txt"));
			double[] expected = { 8 / 6.0, 1, 8 / 6.0, 1, 0, 0 };
			Assert.Equal(expected.Length, unitLoads.Length);
			for (int i = 0; i < expected.Length; i++)
				Assert.Equal(expected[i], unitLoads[i], 9);
		}
	}
}
