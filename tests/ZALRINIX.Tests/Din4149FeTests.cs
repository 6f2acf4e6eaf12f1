using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Drawing3DGL;
using Xunit;

namespace ZALRINIX.Tests
{
	/// <summary>
	/// The 3D finite-element module DIN 4149 - DIN 1053-100 (DIN4149_DIN1053_100_3D): its calculation through the batch
	/// path and the settings of an optimisation. The demo licence activates no module; doBatchCalc
	/// does not ask the licence itself. The native mesher and solver are the stand-ins of
	/// stubs/native, which answer every call "not available", so the calculation ends in the code's
	/// own failure path and leaves no results.
	/// </summary>
	public class Din4149FeTests
	{
		// DINParams.xml beside the program (the use-type factors of the mesh) and the user folder.
		static void Install()
		{
			ProgramStart.CheckApplicationData();
		}

		// Two storeys of 2.75 m on one floor plan: a 6 m x 4 m slab on four 240 mm walls along its edges.
		static BuildingDINfe TwoStoreys(DIN4149_fe norm)
		{
			norm.SingleFloorPlan = true;
			BuildingDINfe b = (BuildingDINfe)norm.GiveInitBuilding();
			MaterialDIN1053_100 mat = new MaterialDIN1053_100(1, "KS 12");
			mat.Width = 240;
			mat[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = 3000.0;
			mat[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = 1800.0;
			mat[Properties.Text_NoTranslation.MaterialProperty_Zul_Druckspannung] = 1.2;
			mat[Properties.Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit] = 0.09;
			Basics.matLists.materials.Clear();
			Basics.matLists.materials.Add(mat);
			Floor f = b.floors[0];
			f.Height = 275;
			f.walls.Add(new Wall(0, 0, 600, 0, 240, mat.Id, 12, 1));
			f.walls.Add(new Wall(600, 0, 600, 400, 240, mat.Id, 12, 2));
			f.walls.Add(new Wall(600, 400, 0, 400, 240, mat.Id, 12, 3));
			f.walls.Add(new Wall(0, 400, 0, 0, 240, mat.Id, 12, 4));
			foreach (PointF p in new[] { new PointF(0, 0), new PointF(600, 0), new PointF(600, 400), new PointF(0, 400) })
				f.slab.edgePolygon.Add(p);
			Floor top = new Floor();
			top.Height = 275;
			b.floors.Add(top);
			f.slab.Material = new MaterialSlab_intermediate(3, "Decke", 200, 5.0, 0, false, 2.0, 0.5, 0, 0, 0.7, 0.7);
			top.slab.Material = new MaterialSlab_roof(2, "Dach", 200, 5.0, 0, false, 2.0, 0.5, 1.0, 0.5, 0.7, 0.7, 1.5);
			b.UseType = 1;
			b.EQZone = 3;
			b.SubSoilClass = 'A';
			b.BedrockClass = 'R';
			return b;
		}

		[Fact]
		public void CalculationEndsInItsOwnFailureWithTheNativeStandIns()
		{
			Install();
			DIN4149_fe norm = new DIN4149_fe();
			Assert.False(Global.moduleActivated(norm.Description));
			BuildingDINfe b = TwoStoreys(norm);
			// The calculation folder must exist and hold no dot (PermissionCheck).
			string dir = Path.Combine(Path.GetTempPath(), "din4149fe" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			norm.Globals.calcPath = dir;
			try
			{
				Assert.False(norm.doBatchCalc(b, new Options()));
				// The mesher stand-in meshes nothing, so the run stops at the mesh: the prepared
				// model is kept, no mesh, no solver input, no results, no evidence.
				Assert.NotNull(b.pm);
				Assert.Null(b.gm);
				Assert.Null(b.mr);
				Assert.Null(b.me);
				Assert.False(File.Exists(Path.Combine(dir, "fe.ein")));
				Assert.False(norm.ComputationalEvidenceDone);
				// Without an evidence run the module offers no result control.
				Assert.Null(norm.giveResultControl(b, new Options(), 0, new List<int>(), new List<int>(), true));
			}
			finally
			{
				Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void EvidenceFromUnreadableResultsGivesTheErrorToTheCaller()
		{
			Install();
			DIN4149_fe norm = new DIN4149_fe();
			BuildingDINfe b = TwoStoreys(norm);
			string dir = Path.Combine(Path.GetTempPath(), "din4149fe" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			norm.Globals.calcPath = dir;
			try
			{
				// The failed run keeps the prepared model; the solver stand-in wrote no result file.
				Assert.False(norm.doBatchCalc(b, new Options()));
				string bbe = Path.Combine(dir, "fe.bbe");
				MeshEvidence me = new MeshEvidence(new MeshResults(null, null, null, bbe, bbe, bbe), b.pm, norm, b, false, null);
				Assert.ThrowsAny<Exception>(() => me.GetLinearResults(bbe));
				// No modal results were read, so the SRSS has nothing to combine.
				Assert.ThrowsAny<Exception>(() => me.CalcSRSS());
				// No envelopes were built, so the total maximum has nothing to combine.
				Assert.ThrowsAny<Exception>(() => me.CalcDimensioningTotalMax());
			}
			finally
			{
				Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void BevelWallsPutASupportOnABevelledSlabEdgeOnce()
		{
			Install();
			DIN4149_fe norm = new DIN4149_fe();
			BuildingDINfe b = TwoStoreys(norm);
			Floor f = b.floors[0];
			f.walls.Clear();
			f.slab.edgePolygon.Clear();
			foreach (PointF p in new[] { new PointF(0, 0), new PointF(400, 400), new PointF(0, 400) })
				f.slab.edgePolygon.Add(p);
			// 14 cm beside the bevelled edge, far from both its corners.
			Support sup = new Support(210, 190, 0, 8, 1);
			f.supports.Add(sup);
			DIN4149_fe.OptimizationBevelWalls opt = new DIN4149_fe.OptimizationBevelWalls(b);
			opt.MaxDist = 250;
			opt.MaxPointDist = 100;
			bool ok = false;
			System.Threading.Thread t = new System.Threading.Thread(() => ok = opt.DoOptimize());
			t.IsBackground = true;
			t.Start();
			bool ended = t.Join(5000);
			if (!ended)
				t.Abort();
			Assert.True(ended);
			Assert.True(ok);
			// The foot point becomes one new corner of the slab and the support stands on it.
			Assert.Equal(4, f.slab.edgePolygon.Count);
			Assert.Equal(200, sup.X, 3);
			Assert.Equal(200, sup.Y, 3);
		}

		[Fact]
		public void OptimisationSettingsAreSavedAndLoadedAgain()
		{
			Install();
			DIN4149_fe norm = new DIN4149_fe();
			BuildingDINfe b = TwoStoreys(norm);
			string file = Path.Combine(Basics.UserPath, "DIN4149_100_3D_bevelWalls.xml");
			File.Delete(file);
			try
			{
				DIN4149_fe.OptimizationBevelWalls opt = new DIN4149_fe.OptimizationBevelWalls(b);
				Assert.Equal(150, opt.MaxDist);   // the settings class's default without a file
				opt.MaxDist = 123;
				opt.WallLengthChange = true;
				opt.SaveSettings();
				Assert.True(File.Exists(file));

				DIN4149_fe.OptimizationBevelWalls again = new DIN4149_fe.OptimizationBevelWalls(b);
				Assert.Equal(123, again.MaxDist);
				Assert.True(again.WallLengthChange);
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void WallEndpointsLeaveAWallWhoseOtherEndMeetsAWall()
		{
			Install();
			DIN4149_fe norm = new DIN4149_fe();
			BuildingDINfe b = TwoStoreys(norm);
			// An inner wall 10 cm short of the front wall; its other end meets the back wall. The
			// side wall before the back wall in the list runs parallel to it.
			Wall w = new Wall(300, 10, 300, 400, 240, 1, 12, 5);
			b.floors[0].walls.Add(w);
			DIN4149_fe.OptimizationWallEndpoints opt = new DIN4149_fe.OptimizationWallEndpoints(b);
			opt.MaxDist = 250;
			opt.MaxPointDist = 200;
			opt.WallLengthChange = false;
			Assert.True(opt.DoOptimize());
			Assert.Equal(10, w.Y1, 3);
			Assert.Equal(400, w.Y2, 3);
		}

		[Fact]
		public void ReportOfTheUncalculatedBuildingExportsItsInputChapters()
		{
			Install();
			DIN4149_fe norm = new DIN4149_fe();
			Global.norm = norm;
			BuildingDINfe b = TwoStoreys(norm);
			string pdf = Path.Combine(Path.GetTempPath(), "Din4149Fe.pdf");
			File.Delete(pdf);
			Basics.extendedBuildingData.reportSettings.Clear();    // the standard chapters
			norm.generateCustomReportBatch(b, new Options(), pdf);
			string text = Encoding.GetEncoding("ISO-8859-1").GetString(File.ReadAllBytes(pdf));
			File.Delete(pdf);
			// The earthquake data (ground A-R) and the floor plan with its walls; the module offers
			// its mass, load and load case chapters only once the evidence is done.
			Assert.Contains("(" + Properties.ReportCaption.Erdbebendaten + ") Tj", text);
			Assert.Contains("(A-R) Tj", text);
			Assert.Contains("(KS 12) Tj", text);
			Assert.DoesNotContain(Basics.extendedBuildingData.availableReportSettings, r => r.id == "FloorMass" || r.id == "RootLoads");
		}

		[Fact]
		public void WindResultTablesOfAnUncalculatedBuildingShowTheError()
		{
			Install();
			DIN4149_fe norm = new DIN4149_fe();
			BuildingDINfe b = TwoStoreys(norm);
			CustomReport_WindResults r = new CustomReport_WindResults();
			r.FillResultTables(b, 0, -1, new Options(), norm);
			// Each of the five tables (foot axial force, foot shear, mid-height axial force, the two
			// overviews) meets the missing results and says so.
			Assert.Equal(5, r.Detail.Controls.Cast<DevExpress.XtraReports.UI.XRControl>().Count(c => c.Text.Contains("not set to an instance of an object")));
		}

		[Fact]
		public void WallForceTableOfAWallNotOnTheFloorShowsTheError()
		{
			Install();
			BuildingDINfe b = TwoStoreys(new DIN4149_fe());
			string expected = Assert.Throws<ArgumentOutOfRangeException>(() => b.floors[0].walls[4]).Message;
			CustomReport_WallForce r = new CustomReport_WallForce();
			r.FillForceTable(b, 0, 4, 0, 0, new Options());
			Assert.Equal(1, r.Detail.Controls.Count);
			Assert.Equal(expected, r.Detail.Controls[0].Text);
		}

		[Fact]
		public void FloorDataOfAStoreyWithoutSlabOutlineStillListsItsWalls()
		{
			Install();
			DIN4149_fe norm = new DIN4149_fe();
			BuildingDINfe b = TwoStoreys(norm);
			b.floors[0].slab.edgePolygon.Clear();
			CustomReport_Floorinfo fi = new CustomReport_Floorinfo(new CustomReport(b, new Options(), norm));
			fi.CreateFloorInfo(0);
			Assert.Contains(fi.Detail.Controls.Cast<DevExpress.XtraReports.UI.XRControl>(), c => c.Text == "Wandscheiben");
			Assert.Contains(fi.Detail.Controls.Cast<DevExpress.XtraReports.UI.XRControl>(), c => c.Text == "Decke");
		}

		[Fact]
		public void ExportFormHidesTheInfoCadButtonOutsideDebugMode()
		{
			Install();
			DIN4149_fe norm = new DIN4149_fe();
			Assert.False(Global.IsDebug);
			using (ExportForm_DIN4149_3D dlg = new ExportForm_DIN4149_3D(TwoStoreys(norm), norm))
			{
				dlg.Show();
				Assert.True(dlg.Controls.Find("simpleButtonOk", true)[0].Visible);
				Assert.False(dlg.Controls.Find("simpleButtonInfoCad", true)[0].Visible);
			}
		}

		// The eigenform and the deformation view opened to their deformed support lines (and the
		// eigenform view to its slabs), drawn into a draw object that shows its lines and triangles.
		class Eigenform : EigenformControl
		{
			public void Draw(GenerateMesh m, List<Verformung> v, DrawObject d) { verformList = v; DrawSupportElementsDeformed(m, d, Color.Black); }
			public void DrawSlabs(GenerateMesh m, List<Verformung> v, DrawObject d) { verformList = v; DrawSlabElementsDeformed(m, d, Color.Gray, Color.Black); }
		}
		class Verform : VerformControl
		{
			public void Draw(GenerateMesh m, List<Verformung> v, DrawObject d) { verformList = v; DrawSupportElementsDeformed(m, d, Color.Black); }
		}
		class Shapes : DrawObject
		{
			public List<GL_Line> All { get { return lines; } }
			public List<GL_Triangle> Triangles { get { return triangles; } }
		}

		[Fact]
		public void DeformedViewsMoveANodeAlongModelYTheWayItsPositionIsDrawn()
		{
			// A support from y 0 to y 100 cm (drawn at view z 0 and -1) whose upper node moves 1 m along model y.
			GenerateMesh m = new GenerateMesh();
			m.nodeList.Add(new GenerateMesh.Node());
			m.nodeList.Add(new GenerateMesh.Node { y = 100 });
			m.elementList.Add(new GenerateMesh.Element { partOf = GenerateMesh.PartOf.Support, eleType = GenerateMesh.ElementType.Line, newNode1 = 0, newNode2 = 1 });
			List<Verformung> v = new List<Verformung> { new Verformung(), new Verformung { Ty = 1 } };
			Shapes eigen = new Shapes(), verform = new Shapes();
			using (Eigenform e = new Eigenform())
				e.Draw(m, v, eigen);
			using (Verform f = new Verform())
				f.Draw(m, v, verform);
			Assert.Equal(-2f, eigen.All[0].V2.Z);
			Assert.Equal(-2f, verform.All[0].V2.Z);
		}

		[Fact]
		public void EigenformViewDrawsTheRoofSlabOfTheTopStorey()
		{
			// One triangle of the top storey's slab, which the mesh marks as roof.
			GenerateMesh m = new GenerateMesh();
			for (int i = 0; i < 3; i++)
				m.nodeList.Add(new GenerateMesh.Node { x = i == 1 ? 100 : 0, y = i == 2 ? 100 : 0, z = 550 });
			m.elementList.Add(new GenerateMesh.Element { partOf = GenerateMesh.PartOf.Roof, eleType = GenerateMesh.ElementType.Triangle, newNode1 = 0, newNode2 = 1, newNode3 = 2 });
			Shapes drawn = new Shapes();
			using (Eigenform e = new Eigenform())
				e.DrawSlabs(m, new List<Verformung> { new Verformung(), new Verformung(), new Verformung() }, drawn);
			Assert.Single(drawn.Triangles);
		}

		// A finished run of the solver bubrec in its output file (fe.prt, fe_eigen.prt).
		const string SolverDone = "--> Dreieckszerlegung:  100%.\n==> Spannungsmittelung bzw. -ausgabe Lastfall    1\nBeginn der dynamischen Berechnung:\n";

		// A mesh without elements whose solver builds under dir\bubwin\bin are scripts: each adds its
		// name to dir/runs, writes a finished run to both output files, closes its output and exits
		// 0 a moment later. Mono takes the trailing blank of the code's program name as part of it.
		static CalcFeMesh MeshWithScriptSolvers(string dir)
		{
			Directory.CreateDirectory(Path.Combine(dir, "bubwin", "bin"));
			foreach (string name in new[] { "bubrec.exe", "bubrec-50.exe", "bubrec-200.exe" })
			{
				string exe = Path.Combine(dir, "bubwin", "bin", name + " ");
				File.WriteAllText(exe, "#!/bin/sh\necho " + name + " >> '" + dir + "/runs'\nfor f in fe fe_eigen; do printf -- '" + SolverDone.Replace("%", "%%") + "' > '" + dir + "'/$f.prt; done\nexec 1>&-\nsleep 0.3\n");
				Process.Start("chmod", "+x '" + exe + "'").WaitForExit();
			}
			GenerateMesh gm = new GenerateMesh();
			gm.pm = new PrepareMesh();
			gm.pm.preparedBuilding = new PrepareMesh._building();
			CalcFeMesh cfm = new CalcFeMesh(gm, null);
			cfm.startpath = dir;
			cfm.bubpath = "\\bubwin\\bin\\bubrec.exe";
			cfm.calcpath = dir;
			return cfm;
		}

		[Fact]
		public void SolverThatClosesItsOutputBeforeItExitsEndsInASuccessfulRun()
		{
			string dir = Path.Combine(Path.GetTempPath(), "bubrec" + Guid.NewGuid().ToString("N"));
			try
			{
				CalcFeMesh cfm = MeshWithScriptSolvers(dir);
				cfm.CreateBBInputFile(false);
				cfm.do_fe(true);
				Assert.Equal(CalcFeMesh.FeState.Ok, cfm.feState);
			}
			finally
			{
				Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void EachRunStartsTheSolverBuildForItsOwnNumberOfFrequencies()
		{
			string dir = Path.Combine(Path.GetTempPath(), "bubrec" + Guid.NewGuid().ToString("N"));
			try
			{
				CalcFeMesh cfm = MeshWithScriptSolvers(dir);
				cfm.CreateBBInputFile(true, 0.8, 1.0, 0.1, 0.3, 2, 0.05, 1.5, new double[] { }, new double[] { }, new double[] { }, new double[] { }, 32, 8, 1, 1, 1.5, 1.5, 1.0, false, false);
				cfm.do_fe_eigen(true);
				cfm.CreateBBInputFile(false);
				cfm.do_fe(true);
				cfm.CreateBBInputFile(true, 0.8, 1.0, 0.1, 0.3, 2, 0.05, 1.5, new double[] { }, new double[] { }, new double[] { }, new double[] { }, 142, 8, 1, 1, 1.5, 1.5, 1.0, false, false);
				cfm.do_fe_eigen(true);
				Assert.Equal(new[] { "bubrec-50.exe", "bubrec.exe", "bubrec-200.exe" }, File.ReadAllLines(Path.Combine(dir, "runs")));
			}
			finally
			{
				Directory.Delete(dir, true);
			}
		}
	}
}
