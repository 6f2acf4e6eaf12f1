using System;
using System.Collections.Generic;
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
	/// The 3D module DIN EN 1998-1/NA-DE - DIN EN 1996-1-1/NA-DE with EasyFEM (DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM, on the
	/// mesh and driver of EasyFEMCalc): its calculation through doCalc, the wind combinations and wall resistances its
	/// evidence rests on, and the settings of an optimisation. The demo
	/// licence activates no module; doCalc does not ask the licence itself. The native mesher and
	/// solver are the stand-ins of stubs/native, which answer every call "not available", so the
	/// calculation ends in the calculation dialog's own failure status.
	/// </summary>
	public class FeEasyFemModuleTests
	{
		static void Install()
		{
			ProgramStart.CheckApplicationData();
		}

		/// <summary>The module's own building: two 2.75 m storeys, a 5 m x 4 m slab on four 240 mm masonry walls.</summary>
		static Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM Building(DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM norm)
		{
			Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM b = (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)norm.GiveInitBuilding();
			Global.norm = norm;    // the chosen norm, which the material asks for its brick type
			MaterialCommonMasonryDIN_EN mat = new MaterialCommonMasonryDIN_EN(1, "KS 12 DM");
			mat.Width = 240;
			mat.ButtJointMortared = true;
			mat[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = 5000.0;
			mat[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = 1800.0;
			mat[Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit] = 5.0;
			mat[Properties.Text_NoTranslation.MaterialProperty_Haftscherfestigkeit] = 0.22;
			mat[Properties.Text_NoTranslation.MaterialProperty_Rechn_Steinzugfestigkeit] = 0.35;
			mat[Properties.Text_NoTranslation.MaterialProperty_Endkriechwert] = 1.0;
			Basics.matLists.materials.Clear();
			Basics.matLists.materials.Add(mat);
			while (b.floors.Count < 2)
				b.floors.Add(new Floor());
			PointF[] edge = { new PointF(0, 0), new PointF(500, 0), new PointF(500, 400), new PointF(0, 400) };
			foreach (Floor f in b.floors)
			{
				f.Height = 275;
				for (int k = 0; k < 4; k++)
				{
					Wall w = new Wall(edge[k].X, edge[k].Y, edge[(k + 1) % 4].X, edge[(k + 1) % 4].Y, 240, mat.Id, 0, k + 1);
					w.Material = mat;
					f.walls.Add(w);
				}
				f.slab.edgePolygon.AddRange(edge);
			}
			b.floors[0].slab.Material = new MaterialSlab_intermediate(2, "Decke", 200, 5.0, 0, false, 2.0, 0.5, 0, 0, 0.7, 0.7);
			b.floors[1].slab.Material = new MaterialSlab_roof(3, "Dach", 200, 5.0, 0, false, 2.0, 0.5, 1.0, 0.5, 0.7, 0.7, 1.5);
			b.UseType = 1;
			b.BedrockClass = 'R';
			b.SubSoilClass = 'A';
			b.Sapr = 1.2;
			return b;
		}

		[Fact]
		public void CalculationEndsInTheCalcDialogsOwnFailureWithTheNativeStandIns()
		{
			Install();
			DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM norm = new DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM();
			Global.norm = norm;
			Assert.False(Global.moduleActivated(norm.Description));
			Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM b = Building(norm);
			Global.building = b;
			// The calculation folder must exist and hold no dot (PermissionCheck).
			string dir = Path.Combine(Path.GetTempPath(), "easyfem" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			norm.Globals.calcPath = dir;

			// The calculation runs when the dialog is shown; like the user, close it once its status
			// line shows where it stopped.
			string[] failures = {
				Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CalcForm_Status_Pruefung_Fehler,
				Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CalcForm_Status_Vernetzung_Fehler,
				Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CalcForm_Status_FE_Fehler };
			string status = null;
			EventHandler idle = (s, e) =>
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
				{
					CalcForm_DIN_EN_3D cf = f as CalcForm_DIN_EN_3D;
					if (cf != null && Array.IndexOf(failures, cf.Status) >= 0)
					{
						status = cf.Status;
						cf.DialogResult = DialogResult.Cancel;
					}
				}
			};
			Application.Idle += idle;
			try
			{
				Assert.False(norm.doCalc(b, new Options()));
			}
			finally
			{
				Application.Idle -= idle;
			}
			// The quad mesher stand-in (MeshHelper) meshes nothing, so the dialog stops at the mesh,
			// before the solver, and no load case result is written.
			Assert.Equal(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CalcForm_Status_Vernetzung_Fehler, status);
			Assert.False(File.Exists(Path.Combine(dir, "lc1.bin")));
			Directory.Delete(dir, true);
			Assert.False(norm.ComputationalEvidenceDone);
			Assert.Null(b.me);
		}

		/// <summary>The driver of one storey under a roof slab (ψ0 0.7 of live load 1, 0.5 of live load 2).</summary>
		static EasyFEMCalc_gallebex OneStorey()
		{
			MaterialSlab_roof roof = new MaterialSlab_roof(3, "Dach");
			roof.psi_0_1 = 0.7;
			roof.psi_0_2 = 0.5;
			Basics.matLists.materialsRoof.Clear();
			Basics.matLists.materialsRoof.Add(roof);
			EasyFEMCalc_gallebex calc = new EasyFEMCalc_gallebex();
			calc.pm = new PrepareMesh_v2();
			PrepareMesh_v2._floor floor = new PrepareMesh_v2._floor();
			floor.slab.material_id = 3;
			floor.slab.isRoof = true;
			calc.pm.preparedBuilding.floors.Add(floor);
			return calc;
		}

		/// <summary>One storey with one wall; the normal force at the foot of linear case i is 2^i.</summary>
		static DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence OneWallEvidence(DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM norm)
		{
			DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence me = new DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence(OneStorey(), Path.GetTempPath(), norm, Building(norm), false, null);
			for (int lc = 0; lc < 9; lc++)
			{
				BuildingForces bf = new BuildingForces();
				FloorForces ff = new FloorForces();
				ff.wallForces.Add(new WallForcesBase() { F_bottom = Math.Pow(2, lc) });
				bf.floorForces.Add(ff);
				me.linearForces.Add(bf);
			}
			return me;
		}

		[Fact]
		public void WindCombinationsFollowDinEn1990()
		{
			Install();
			DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence me = OneWallEvidence(new DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM());
			me.CreateWindComb();
			me.CalcWindComb();
			// 96 combinations 6.10, each with the wind in x and in y, then 12 rare ones.
			Assert.Equal(96, me.windCombList.Count);
			Assert.Equal(204, me.windBuildingForces.Count);
			Func<int, double> n = i => me.windBuildingForces[i].floorForces[0].wallForces[0].F_bottom;
			// 1.35·G + 1.5·Q1 (leading) + 1.5·ψ0·Q2 + 1.5·0.6·W: G = cases 1 + 2, Q1 = case 9 (the
			// storey), Q2 = case 4, wind x = case 5, wind y = case 6, the mirrored wind x = case 7.
			Assert.Equal(1.35 * 3 + 1.5 * 256 + 1.5 * 0.5 * 8 + 1.5 * 0.6 * 16, n(0), 9);
			Assert.Equal(1.35 * 3 + 1.5 * 256 + 1.5 * 0.5 * 8 + 1.5 * 0.6 * 32, n(1), 9);
			Assert.Equal(1.35 * 3 + 1.5 * 256 + 1.5 * 0.5 * 8 + 1.5 * 0.6 * 64, n(2), 9);
			// Rare, wind leading: G + ψ0·Q1 + ψ0·Q2 + W; then the same with the reverse wind.
			Assert.Equal(3 + 0.7 * 256 + 0.5 * 8 + 16, n(192), 9);
			Assert.Equal(3 + 0.7 * 256 + 0.5 * 8 + 64, n(198), 9);
		}

		[Fact]
		public void SrssAndTotalMaximumWithoutResultsGiveTheErrorToTheCaller()
		{
			Install();
			DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence me = OneWallEvidence(new DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM());
			Assert.ThrowsAny<Exception>(() => me.CalcSRSS());
			// No envelopes were built, so the total maximum has nothing to combine.
			Assert.ThrowsAny<Exception>(() => me.CalcDimensioningTotalMax());
		}

		[Fact]
		public void JoistDesignRefusesConcreteAboveC50InsteadOfOmittingTheBendingSteel()
		{
			// 100 kNm on a 300 x 500 mm beam of C55/67: the omega tables end at C50/60.
			Assert.Throws<ArgumentOutOfRangeException>(() => new BalkenBemessung.Balkena().recba2(0, 100, 55, 500, 300, 500, 50, 50, 1.5, 1.15));
		}

		/// <summary>Opens the combination of the linear dimensioning results.</summary>
		class Combination : DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence
		{
			public Combination(DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM norm) : base(OneStorey(), Path.GetTempPath(), norm, Building(norm), false, null) { }
			public BuildingDimensioningResults Linear(double gammaG, double windX) { return GetLinearDimensioningComb(gammaG, 1.5, true, 1.5, false, windX, 0); }
		}

		[Fact]
		public void DimensioningCombinationsTakeTheSameFactorsAsTheForces()
		{
			Install();
			Combination c = new Combination(new DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM());
			// Linear result i: one slab element with m11 = 2^i, one wall element with n11 = 2^i.
			for (int lc = 0; lc < 9; lc++)
			{
				FloorDimensioningResults fdr = new FloorDimensioningResults() { floor = 0 };
				fdr.slabResults.Add(new SlabElementDimensioningResult() { sder = new SlabDimElementResult() { m11 = Math.Pow(2, lc) } });
				WallDimensioningResults wdr = new WallDimensioningResults() { floor = 0, wall = 0 };
				wdr.elementResults.Add(new WallElementDimensioningResult() { wder = new WallDimElementResult() { n11 = Math.Pow(2, lc) } });
				fdr.wallResults.Add(wdr);
				BuildingDimensioningResults bdr = new BuildingDimensioningResults();
				bdr.floorResults.Add(fdr);
				c.linearDimensioningResults.Add(bdr);
			}
			// 1.35·G + 1.5·Q1 (leading) + 1.5·ψ0·Q2 + 0.9·W; a negative wind factor takes the reverse wind.
			BuildingDimensioningResults comb = c.Linear(1.35, 0.9);
			Assert.Equal(1.35 * 3 + 1.5 * 256 + 1.5 * 0.5 * 8 + 0.9 * 16, comb.floorResults[0].slabResults[0].sder.m11, 9);
			Assert.Equal(1.35 * 3 + 1.5 * 256 + 1.5 * 0.5 * 8 + 0.9 * 16, comb.floorResults[0].wallResults[0].elementResults[0].wder.n11, 9);
			comb = c.Linear(1.0, -0.9);
			Assert.Equal(3 + 1.5 * 256 + 1.5 * 0.5 * 8 + 0.9 * 64, comb.floorResults[0].slabResults[0].sder.m11, 9);
		}

		/// <summary>A 5 m DIN EN masonry wall of the module (h_k 2.5 m).</summary>
		static Wall MasonryWall(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM b)
		{
			Wall w = b.floors[0].walls[0];
			DIN_EN_CompSpecifics_Wall cv = new DIN_EN_CompSpecifics_Wall();
			cv.h_k = 2.5;
			w.CalcVals = cv;
			w.NormVals = new BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData();
			return w;
		}

		[Fact]
		public void ShearResistanceIsTheSmallerOfFrictionAndBrickTension()
		{
			Install();
			DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM norm = new DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM();
			Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM b = Building(norm);
			Wall w = MasonryWall(b);
			StressResultants_Wall s = new StressResultants_Wall();
			s.NormalForceFoot = s.NormalForceMiddle = s.NormalForceHead = 300;
			s.MomentumFoot = 150;
			s.MomentumMiddle = 75;
			s.ShearForceFoot = s.ShearForceMiddle = 60;
			Resistances_Wall r = new Resistances_Wall();
			norm.CalcMaxShearForces(b, b.floors[0], w, 1.5, s, r, true, false);
			norm.CalcMaxNormalForces(b, b.floors[0], w, 1.5, 1.0, s, r);
			// Earthquake: l_cal = l_c,lin = 5 m, σ_Dd = 250 kN/m², c = 1: f_vlt1 = 320, f_vlt2 = 0.45·350·√(1 + 250/350).
			double f_vlt2 = 0.45 * 350 * Math.Sqrt(1 + 250.0 / 350);
			Assert.Equal(5.0, r.l_cal_Foot, 10);
			Assert.Equal(250, r.sigma_Dd_Foot, 9);
			Assert.Equal(5.0 * 320 / 1.5 * 0.24, r.V_Rdlt_NA19, 9);
			Assert.Equal(5.0 * f_vlt2 / 1.5 * 0.24, r.V_Rdlt_NA21, 9);
			Assert.Equal(Math.Min(r.V_Rdlt_NA19, r.V_Rdlt_NA21), r.MaxShearForceFoot, 9);
			// Mid-height: e = 0.25 m, the section stays overpressed over the whole length.
			Assert.Equal(5.0, r.l_cal_Middle, 10);
			Assert.Equal(f_vlt2 / 1.5, r.f_vd_Middle, 9);
			Assert.Equal(Math.Min(r.V_Rdlt_NA19_Middle, r.V_Rdlt_NA21_Middle), r.MaxShearForceMiddle, 9);
			// The wind check reduces the compressive strength with zeta = 0.85.
			double nRd = r.MaxNormalForceFoot;
			norm.CalcMaxNormalForces(b, b.floors[0], w, 1.5, 0.85, s, r);
			Assert.Equal(0.85 * nRd, r.MaxNormalForceFoot, 9);
		}

		[Fact]
		public void CollectingTheEvidenceOfUncalculatedWallsGivesTheErrorToTheCaller()
		{
			Install();
			DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM norm = new DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM();
			Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM b = Building(norm);
			Exception e = Assert.Throws<System.Reflection.TargetInvocationException>(() => MainProgramTests.Call(norm, "FindRelevantLc", b));
			Assert.IsType<NullReferenceException>(e.InnerException);
		}

		[Fact]
		public void OptimisationSettingsAreSavedAndLoadedAgain()
		{
			Install();
			DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM norm = new DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM();
			Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM b = Building(norm);
			string file = Path.Combine(Basics.UserPath, "DIN_EN_3D_bevelWalls.xml");
			File.Delete(file);
			try
			{
				DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.OptimizationBevelWalls opt = new DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.OptimizationBevelWalls(b);
				Assert.Equal(150, opt.MaxDist);   // the settings class's default without a file
				opt.MaxDist = 123;
				opt.SaveSettings();
				Assert.True(File.Exists(file));

				DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.OptimizationBevelWalls again = new DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.OptimizationBevelWalls(b);
				Assert.Equal(123, again.MaxDist);
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void BevelledWallEndNearAnOpeningEdgeIsSnappedOntoIt()
		{
			Install();
			DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM norm = new DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM();
			Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM b = Building(norm);
			Floor f = b.floors[0];
			f.slab.edgePolygon.Clear();
			f.slab.edgePolygon.AddRange(new[] { new PointF(0, 0), new PointF(1000, 0), new PointF(1000, 1000), new PointF(0, 1000) });
			// A diamond opening; the wall's first end stops 14 cm short of its edge x - y = 100,
			// far from the straight slab edge.
			f.slab.openings.Add(new Polygon { new PointF(400, 300), new PointF(500, 400), new PointF(400, 500), new PointF(300, 400) });
			f.walls.Clear();
			Wall w = new Wall(460, 340, 700, 100, 240, 1, 0, 1);
			f.walls.Add(w);
			DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.OptimizationBevelWallEndpoints opt = new DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.OptimizationBevelWallEndpoints(b);
			opt.MaxDist = 250;
			opt.MaxPointDist = 200;
			opt.WallLengthChange = true;
			Assert.True(opt.DoOptimize());
			Assert.Equal(450, w.X1, 3);
			Assert.Equal(350, w.Y1, 3);
			Assert.Equal(5, f.slab.openings[0].Count);
		}

		[Fact]
		public void GlobalsDialogShowsItsOneMasonryTypeAndKeepsIt()
		{
			Install();
			DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM norm = new DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM();
			using (Form dlg = norm.giveGlobalSettingsDlg())
			{
				DevExpress.XtraEditors.ComboBoxEdit masonry = MainProgramTests.Get<DevExpress.XtraEditors.ComboBoxEdit>(dlg, "comboBoxEditMasonryType");
				Assert.Equal(1, masonry.Properties.Items.Count);
				Assert.Equal(0, masonry.SelectedIndex);
				Assert.Equal(DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.MasonryType.clay_and_calc_silicone_block, norm.Globals.masonryType);
			}
		}

		[Fact]
		public void ReportOfTheUncalculatedBuildingExportsItsInputChapters()
		{
			Install();
			DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM norm = new DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM();
			Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM b = Building(norm);
			b.UgIndex = 0;    // the site's ground, as the earthquake dialog sets it
			string pdf = Path.Combine(Path.GetTempPath(), "EasyFem3D.pdf");
			File.Delete(pdf);
			Basics.extendedBuildingData.reportSettings.Clear();    // the standard chapters
			norm.generateCustomReportBatch(b, new Options(), pdf);
			string text = Encoding.GetEncoding("ISO-8859-1").GetString(File.ReadAllBytes(pdf));
			File.Delete(pdf);
			// The earthquake data (S_aP,R 1.2 m/s², ground A-R) and the floor plan with its walls; the
			// module offers its mass, load and load case chapters only once the evidence is done.
			Assert.Contains("(" + Properties.ReportCaption.Erdbebendaten_single + ") Tj", text);
			Assert.Contains("(" + Properties.ReportContent.SapR_unit + ") Tj", text);
			Assert.Contains("(1.200) Tj", text);
			Assert.Contains("(A-R) Tj", text);
			Assert.Contains("(KS 12 DM) Tj", text);
			Assert.DoesNotContain(Basics.extendedBuildingData.availableReportSettings, r => r.id == "FloorMass");
		}

		[Fact]
		public void WindEvidenceTablesOfAnUncalculatedStoreyShowTheError()
		{
			Install();
			DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM norm = new DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM();
			norm.Globals.ResistenceMethod = DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.ds;
			Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM b = Building(norm);
			CustomReport_Evidence_Wind_DIN_EN_3D r = new CustomReport_Evidence_Wind_DIN_EN_3D();
			r.FillEvidenceWind(b, b.floors[0], -1, new Options(), norm);
			// The walls have no governing load cases yet: the foot axial force, foot shear, mid-height
			// axial force and foot edge strain tables each say so.
			Assert.Equal(4, r.Detail.Controls.Cast<DevExpress.XtraReports.UI.XRControl>().Count(c => c.Text.Contains("not set to an instance of an object")));
		}

		[Fact]
		public void SupportForceTableOfAnUncalculatedBuildingShowsTheError()
		{
			Install();
			DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM norm = new DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM();
			Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM b = Building(norm);
			CustomReport_SupportForce r = new CustomReport_SupportForce();
			r.FillForceTable(b, 0, -1, 0, 0, new Options());
			Assert.Equal(1, r.Detail.Controls.Count);
			Assert.Contains("not set to an instance of an object", r.Detail.Controls[0].Text);
		}

		[Fact]
		public void CameraDialogOfTheReportShowsTheEigenformViewInsideItsViewer()
		{
			ReportGenerationSetting rgs = new ReportGenerationSetting { id = "Eigenform\\Lc0" };
			// Without results the viewer is empty.
			Rectangle view = Rectangle.Empty, viewer = Rectangle.Empty;
			Assert.True(EditEigenformImage(rgs, f =>
			{
				EigenformViewer_v2 ev = FindAll(f).OfType<EigenformViewer_v2>().Single();
				OpenTK.GLControl gl = FindAll(ev).OfType<OpenTK.GLControl>().Single();
				viewer = ev.ClientRectangle;
				view = ev.RectangleToClient(gl.RectangleToScreen(gl.ClientRectangle));
				FindAll(f).OfType<IButtonControl>().First(k => k.DialogResult == DialogResult.OK).PerformClick();
			}));
			// The 3D view lies inside the viewer and takes the greater part of its width.
			Assert.True(viewer.Contains(view) && view.Width > viewer.Width / 2, view + " in " + viewer);
			Assert.Contains(rgs.options, o => o.description == "cpi" && o.value != "");
		}

		[Fact]
		public void CameraDialogCancelledLeavesTheReportSettingAsItWas()
		{
			ReportGenerationSetting rgs = new ReportGenerationSetting { id = "Eigenform\\Lc0" };
			rgs.options.Add(new RepGenOption { description = "cpiDesc", typ = "String", value = "Old" });
			// The user types a new caption, then presses Cancel.
			Assert.False(EditEigenformImage(rgs, f =>
			{
				FindAll(f).First(c => c.Name == "textEditDesc").Text = "New";
				FindAll(f).OfType<IButtonControl>().First(k => k.DialogResult == DialogResult.Cancel).PerformClick();
			}));
			Assert.Equal("Old", Assert.Single(rgs.options).value);
		}

		// Opens the eigenform image's camera dialog as the report settings do (ReportContentControl),
		// and lets the user act on it once it is shown.
		static bool EditEigenformImage(ReportGenerationSetting rgs, Action<CameraPositionForm> user)
		{
			Install();
			DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM norm = new DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM();
			Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM b = Building(norm);
			norm.FillReportAvailableSettings(b, new Options());
			EventHandler idle = (s, e) =>
			{
				foreach (CameraPositionForm f in Application.OpenForms.OfType<CameraPositionForm>().ToArray())
					user(f);
			};
			Application.Idle += idle;
			try
			{
				return norm.editSubDict["Eigenform"](b, new Options(), rgs);
			}
			finally
			{
				Application.Idle -= idle;
			}
		}

		static System.Collections.Generic.IEnumerable<Control> FindAll(Control c)
		{
			foreach (Control x in c.Controls)
			{
				yield return x;
				foreach (Control y in FindAll(x))
					yield return y;
			}
		}

		// The eigenform and the deformation view (of a dynamic result, resultType 1) opened to their
		// deformed support lines, drawn into a draw object that shows its lines.
		class Eigenform : EigenformControl_v2
		{
			public void Draw(GenerateMesh_v2 m, List<Verformung_> v, DrawObject d) { verformList = v; DrawSupportElementsDeformed(m, d, Color.Black); }
		}
		class Verform : VerformControl_v2
		{
			public void Draw(GenerateMesh_v2 m, List<Verformung_> v, DrawObject d) { verformList = v; resultType = 1; DrawSupportElementsDeformed(m, d, Color.Black); }
		}
		class Lines : DrawObject
		{
			public List<GL_Line> All { get { return lines; } }
		}

		[Fact]
		public void DeformedViewsMoveANodeAlongModelYTheWayItsPositionIsDrawn()
		{
			// A support from y 0 to y 100 cm (drawn at view z 0 and -1) whose upper node moves 1 m along model y.
			GenerateMesh_v2 m = new GenerateMesh_v2();
			m.nodeList.Add(new GenerateMesh_v2.Node(0, 0, 0));
			m.nodeList.Add(new GenerateMesh_v2.Node(0, 100, 0));
			m.nodeIndex[1] = 0;
			m.nodeIndex[2] = 1;
			m.elementList.Add(new GenerateMesh_v2.Element { partOf = GenerateMesh_v2.PartOf.Support, eleType = GenerateMesh_v2.ElementType.Line, newNode1 = 0, newNode2 = 1 });
			List<Verformung_> v = new List<Verformung_> { new Verformung_(), new Verformung_ { Ty = 1 } };
			Lines eigen = new Lines(), verform = new Lines();
			using (Eigenform e = new Eigenform())
				e.Draw(m, v, eigen);
			using (Verform f = new Verform())
				f.Draw(m, v, verform);
			Assert.Equal(-2f, eigen.All[0].V2.Z);
			Assert.Equal(-2f, verform.All[0].V2.Z);
		}

		// A deformation viewer of each 3D module whose mode list has two entries and whose result has a
		// deformation factor of 40.
		class ModeViewer : BaseVerformViewer_v2
		{
			public ModeViewer() { comboBoxEigenform.Properties.Items.AddRange(new object[] { "1", "2" }); baseVerformControl1.FactMax = 40; }
		}
		class ModeViewer4149 : BaseVerformViewer
		{
			public ModeViewer4149() { comboBoxEigenform.Properties.Items.AddRange(new object[] { "1", "2" }); baseVerformControl1.FactMax = 40; }
		}

		[Fact]
		public void SavedViewOfAnotherModeIsRestoredWithItsOwnScale()
		{
			using (ModeViewer v = new ModeViewer())
			{
				v.SetCPI(new VerformCameraPositionInfo { eigenform = 1, scaleExtern = 5, camera = v.GetCPI().camera });
				Assert.Equal(5f, v.baseVerformControl1.ScaleView);
			}
			using (ModeViewer4149 v = new ModeViewer4149())
			{
				v.SetCPI(new VerformCameraPositionInfo { eigenform = 1, scaleExtern = 5, camera = v.GetCPI().camera });
				Assert.Equal(5f, v.baseVerformControl1.ScaleView);
			}
		}

		static void Near(OpenTK.Vector3 expected, OpenTK.Vector3 actual)
		{
			Assert.True((expected - actual).Length < 1e-5f, expected + " <> " + actual);
		}

		[Fact]
		public void BlendsOfTransformsKeepTheirTranslationAndWeights()
		{
			DualQuaternion a = new DualQuaternion(OpenTK.Quaternion.Identity, new OpenTK.Vector3(2, 0, 0));
			DualQuaternion b = new DualQuaternion(OpenTK.Quaternion.FromAxisAngle(OpenTK.Vector3.UnitZ, (float)Math.PI / 2), new OpenTK.Vector3(0, 4, 0));
			OpenTK.Matrix4 mb = DualQuaternion.ToMatrix(b);
			// Two equal transforms blend to the same transform.
			Near(new OpenTK.Vector3(2, 0, 0), (a + new DualQuaternion(a)).Translation);
			// All the weight on a gives a, and b stays as it was.
			DualQuaternion blend = a * 1f + b * 0f;
			Near(a.Rotation.Xyz, blend.Rotation.Xyz);
			Near(new OpenTK.Vector3(2, 0, 0), blend.Translation);
			Near(new OpenTK.Vector3(0, 4, 0), b.Translation);
			// A weighted transform still draws as the transform.
			OpenTK.Matrix4 half = DualQuaternion.ToMatrix(b * 0.5f);
			Near(mb.Row0.Xyz, half.Row0.Xyz);
			Near(mb.Row3.Xyz, half.Row3.Xyz);
		}
	}
}
