using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace ZALRINIX.Tests
{
	public class FeModuleTests
	{
		// A two-node support line (one truss element) as GenerateMesh_v2 leaves it for the driver.
		static GenerateMesh_v2 TwoNodeMesh()
		{
			GenerateMesh_v2 gm = new GenerateMesh_v2();
			gm.nodeList.Add(new GenerateMesh_v2.Node { newNumber = 0, x = 0, y = 0, z = 0 });
			gm.nodeList.Add(new GenerateMesh_v2.Node { newNumber = 1, x = 0, y = 0, z = 300 });
			gm.elementList.Add(new GenerateMesh_v2.Element { eleType = GenerateMesh_v2.ElementType.Line, new_number = 0, newNode1 = 0, newNode2 = 1 });
			return gm;
		}

		[Fact]
		public void EasyFemCalculationReachesTheSolverStandInAndEndsInError()
		{
			string dir = Path.Combine(Path.GetTempPath(), "easyfem_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			List<string> messages = new List<string>();
			EasyFEMCalc_gallebex calc = new EasyFEMCalc_gallebex();
			calc.SetOptions(3, 6, false, false);
			calc.pm = new PrepareMesh_v2();
			calc.gm = TwoNodeMesh();
			calc.calcPath = dir;
			calc.Message = messages.Add;

			calc.DoCalc();

			// The driver wrote its geometry before building the system, then the solver stand-in
			// refused the system check, so the calculation ends in the Error state and writes no
			// load-case results.
			Assert.True(File.Exists(Path.Combine(dir, "geometry_easyfem.txt")));
			Assert.Equal(EasyFEMCalc.CalcState.Error, calc.calcStatus);
			Assert.False(File.Exists(Path.Combine(dir, "lc1.bin")));
			Assert.Empty(messages);
		}

		[Fact]
		public void EasyFemCouplingsAreAddedOncePerNodePair()
		{
			TestCalc calc = new TestCalc();
			calc.Couple(1, 2);
			calc.Couple(2, 1);
			calc.Couple(1, 3);
			Assert.Equal(2, calc.coupled_nodes.Count);
		}

		[Fact]
		public void ReverseSplitOfASlopedSegmentKeepsThePointsInOrder()
		{
			// A 500 long sloped segment with a maximum of 100 gets 4 points, 100 apart, from start to end.
			Polygon poly = new Polygon { new System.Drawing.PointF(0, 0), new System.Drawing.PointF(300, 400) };
			new PrepareMesh_v2().dividePoly(poly, true, 100);
			Assert.Equal(6, poly.Count);
			for (int k = 1; k < 5; k++)
				Assert.Equal(60 * k, poly[k].X, 2);
		}

		class TestCalc : EasyFEMCalc
		{
			public void Couple(long n1, long n2)
			{
				AddCoupling(n1, n2, true, true, true, false, false, false);
			}
		}
	}
}
