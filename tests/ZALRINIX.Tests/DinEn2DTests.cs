using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace ZALRINIX.Tests
{
	/// <summary>
	/// The 2D module DIN EN 1998-1/NA-DE - DIN EN 1996-1-1/NA-DE (DIN_EN_1998_NA_DE_DIN_1996_2D, with the
	/// DIN_EN_1998_NA_DE_DIN_1996_2020_2D report and control
	/// classes it uses): the norm and its building, its calculation and report, the rules of its
	/// report rows and of the wall evidences after DIN EN 1996-1-1/NA. The demo licence activates
	/// no module; doCalc does not ask the licence itself (the EQ form and the main form do), so the
	/// calculation runs through the batch path (doBatchCalc: no dialogs).
	/// </summary>
	public class DinEn2DTests
	{
		// The user folder for the norm's settings file, as Program.checkApplicationData makes it.
		static void Install()
		{
			ProgramStart.CheckApplicationData();
		}

		/// <summary>Unreinforced masonry of DIN EN 1996-1-1/NA, 240 mm (MPa, kg/m³).</summary>
		static MaterialCommonMasonryDIN_EN Masonry()
		{
			MaterialCommonMasonryDIN_EN mat = new MaterialCommonMasonryDIN_EN(1, "KS 12 DM");
			mat.Width = 240;
			mat.ButtJointMortared = true;
			mat[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = 5000.0;
			mat[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = 1800.0;
			mat[Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit] = 5.0;
			mat[Properties.Text_NoTranslation.MaterialProperty_Haftscherfestigkeit] = 0.22;
			mat[Properties.Text_NoTranslation.MaterialProperty_Rechn_Steinzugfestigkeit] = 0.35;
			mat[Properties.Text_NoTranslation.MaterialProperty_Endkriechwert] = 1.0;
			return mat;
		}

		/// <summary>
		/// The module's own building of two 2.75 m storeys on one floor plan: a 5 m x 4 m slab on
		/// four 240 mm masonry walls along its edges, the roof on top; ground A-R, S_aP,R 1.2 m/s².
		/// </summary>
		static BuildingDIN_EN_1998_NA_DE_DIN_1996_2D Calculable(DIN_EN_1998_NA_DE_DIN_1996_2D norm)
		{
			BuildingDIN_EN_1998_NA_DE_DIN_1996_2D b = (BuildingDIN_EN_1998_NA_DE_DIN_1996_2D)norm.GiveInitBuilding();
			MaterialCommonMasonryDIN_EN mat = Masonry();
			Basics.matLists.materials.Clear();
			Basics.matLists.materials.Add(mat);
			b.floors.Add(new Floor());
			PointF[] edge = { new PointF(0, 0), new PointF(500, 0), new PointF(500, 400), new PointF(0, 400) };
			for (int i = 0; i < 2; i++)
			{
				Floor f = b.floors[i];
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
			// The roof: 1.5 kN/m² roof weight, 1.0 kN/m² live load with ψ = 0.5.
			b.floors[1].slab.Material = new MaterialSlab_roof(3, "Dach", 200, 5.0, 0, false, 2.0, 0.5, 1.0, 0.5, 0.7, 0.7, 1.5);
			b.UseType = 1;
			b.UgIndex = 0;
			b.BedrockClass = 'R';
			b.SubSoilClass = 'A';
			b.Sapr = 1.2;
			b.Factor_q_x = b.Factor_q_y = 1.5;
			return b;
		}

		[Fact]
		public void TwoStoreysCalculateAndTheReportHasTheEvidenceTables()
		{
			Install();
			DIN_EN_1998_NA_DE_DIN_1996_2D norm = new DIN_EN_1998_NA_DE_DIN_1996_2D();
			Global.norm = norm;
			Assert.False(Global.moduleActivated(norm.Description));
			BuildingDIN_EN_1998_NA_DE_DIN_1996_2D b = Calculable(norm);
			Options opts = new Options();

			Assert.True(norm.doBatchCalc(b, opts));
			Assert.True(b.PeriodX > 0 && b.PeriodY > 0);
			// The symmetric, compact box with equal storeys is regular (DIN EN 1998-1 4.2.3).
			Assert.True(b.RegularHorizontal && b.RegularCompact && b.RegularDistribute && b.RegularConstantMass);
			foreach (Floor f in b.floors)
				foreach (Wall w in f.walls)
				{
					DIN_EN_CompSpecifics_Wall cv = (DIN_EN_CompSpecifics_Wall)w.CalcVals;
					// The earthquake rows read the wall's own forces and N_Rd = Φ·l·t·f_d.
					Assert.Equal(cv.NormalForceFoot, cv.stress_EQ.NormalForceFoot);
					Assert.Equal(cv.resist_EQ.phi_i_Foot * w.Length / 100 * 0.24 * cv.resist_EQ.f_d_foot, cv.resist_EQ.MaxNormalForceFoot, 6);
					Assert.True(cv.resist_EQ.MaxShearForceFoot > 0);
					Assert.Contains(cv.wallEvidences, e => e.evidenceId == "NormalForceFootEq");
					Assert.Contains(cv.wallEvidences, e => e.evidenceId == "ShearForceFootWind");
					Assert.NotNull(cv.lcnf);
				}

			// The result control reads its layout from its own resources; its failed-walls picture
			// draws the floor's centres from the DIN EN floor values.
			using (Control rc = norm.giveResultControl(b, opts, -1, new List<int>(), new List<int>(), false))
			{
				Assert.IsType<DIN_EN_EvidenceResultControl>(rc);
				// Forces and capacities, the norm's default method, shows both edge-strain pages.
				Assert.Single(rc.Controls.Find("xtraTabPageRanddehnungBottom", true));
				Assert.Single(rc.Controls.Find("xtraTabPageRanddehnungMiddle", true));
				Control panel = Assert.Single(rc.Controls.Find("panelDraw", true));
				using (var bmp = new Bitmap(panel.Width, panel.Height))
					panel.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
			}

			string pdf = Path.Combine(Path.GetTempPath(), "DinEn2D.pdf");
			File.Delete(pdf);
			Basics.extendedBuildingData.reportSettings.Clear();    // the standard chapters
			norm.generateCustomReportBatch(b, opts, pdf);
			string text = Encoding.GetEncoding("ISO-8859-1").GetString(File.ReadAllBytes(pdf));
			File.Delete(pdf);
			Assert.Contains("(Nachweis Normalkraft in Wandmitte) Tj", text);
			Assert.Contains("(Zusammenfassung LF Erdbeben) Tj", text);
		}

		[Fact]
		public void CustomSpectrumMissingThePeriodStopsTheCalculation()
		{
			Install();
			DIN_EN_1998_NA_DE_DIN_1996_2D norm = new DIN_EN_1998_NA_DE_DIN_1996_2D();
			Global.norm = norm;
			BuildingDIN_EN_1998_NA_DE_DIN_1996_2D b = Calculable(norm);
			// A free spectrum from 2 s to 4 s: the stiff box's periods lie below it.
			b.CustomSpectrum = new List<DevExpress.XtraCharts.SeriesPoint> { new DevExpress.XtraCharts.SeriesPoint(2.0, 1.0), new DevExpress.XtraCharts.SeriesPoint(4.0, 0.5) };
			Assert.Equal(Properties.Text_DIN_EN_1998_NA_DE_basics.JacobiErrorMsgHeader_Periode_nicht_in_Spektrum_X,
				CaptionOfMessageBoxDuring(() => Assert.False(norm.doBatchCalc(b, new Options()))));
		}

		/// <summary>Runs run, closing the message boxes it shows, and gives the first one's caption.</summary>
		static string CaptionOfMessageBoxDuring(Action run)
		{
			string shown = null;
			using (Timer t = new Timer { Interval = 100 })
			{
				t.Tick += (s, e) =>
				{
					Form[] open = new Form[Application.OpenForms.Count];
					((System.Collections.ICollection)Application.OpenForms).CopyTo(open, 0);
					foreach (Form f in open)
						if (f.GetType().Name == "MessageBoxForm") { shown = shown ?? f.Text; f.Close(); }
				};
				t.Start();
				run();
			}
			return shown;
		}

		/// <summary>Opens the wall resistances of the module's base (DIN EN 1996-1-1/NA).</summary>
		class WallRule : DIN_EN_1998_NA_DE_DIN_1996_2D
		{
			public Resistances_Wall Wind(Wall w, double n, double m, double v)
			{
				StressResultants_Wall s = new StressResultants_Wall();
				s.NormalForceFoot = s.NormalForceMiddle = s.NormalForceHead = n;
				s.MomentumFoot = m;
				s.ShearForceFoot = s.ShearForceMiddle = v;
				Resistances_Wall r = new Resistances_Wall();
				CalcWallResistances(w, s, r, 1.5, 0.85, true);
				return r;
			}
		}

		[Fact]
		public void WindShearAndNormalForceResistanceFollowTheNationalAnnex()
		{
			Install();
			WallRule rule = new WallRule();
			Wall w = new Wall(0, 0, 500, 0, 240, 1, 0, 1);
			w.Material = Masonry();
			DIN_EN_CompSpecifics_Wall cv = new DIN_EN_CompSpecifics_Wall();
			cv.h_k = 2.5;
			w.CalcVals = cv;
			w.NormVals = new BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_WallData();

			// 5 m x 0.24 m, N = 300 kN, M = 150 kNm: e = 0.5 m, Φ = 1 − 2·0.5/5 = 0.8,
			// f_d = 0.85·5000/1.5 = 2833.3 kN/m², N_Rd = 0.8·5·0.24·2833.3 = 2720 kN.
			Resistances_Wall r = rule.Wind(w, 300, 150, 60);
			Assert.Equal(0.5, r.excentricityFoot, 10);
			Assert.Equal(0.8, r.phi_i_Foot, 10);
			Assert.Equal(2720, r.MaxNormalForceFoot, 6);
			// l_c,lin = min(1.5·(5 − 1), 5) = 5 m, σ_Dd = 300/(0.24·5) = 250 kN/m²:
			// f_vlt1 = 220 + 0.4·250 = 320, f_vlt2 = 0.45·350·√(1 + 250/350) = 206.2 governs;
			// λ_v = 150/(60·5) = 0.5 gives c = 1; l_cal = min(1.125·5; 1.333·5) = 5.625 m for wind.
			Assert.Equal(5.0, r.l_c_lin_Foot, 10);
			Assert.Equal(320, r.f_vlt1_Foot, 6);
			Assert.Equal(0.45 * 350 * Math.Sqrt(1 + 250.0 / 350), r.f_vk_Foot, 6);
			Assert.Equal(1.0, r.factor_c, 10);
			Assert.Equal(5.625 * r.f_vk_Foot / 1.5 * 0.24, r.MaxShearForceFoot, 6);
			// e = 0.5 m ≤ l/6: the joint does not gape, no edge strain evidence.
			Assert.True(double.IsNaN(r.eps_D));
			// e = 1.25 m > l/6: l_c = 3·(2.5 − 1.25) = 3.75 m, ε_D = 2·300/(0.24·3.75·5e6), ε_R = ε_D·1.25/3.75.
			r = rule.Wind(w, 300, 375, 60);
			Assert.Equal(2 * 300 / (0.24 * 3.75 * 5e6), r.eps_D, 12);
			Assert.Equal(r.eps_D / 3, r.eps_R, 12);
		}

		/// <summary>A two-storey building of the module with four walls a storey (a 5 m x 4 m box).</summary>
		static BuildingDIN_EN_1998_NA_DE_DIN_1996_2D TwoStoreys()
		{
			BuildingDIN_EN_1998_NA_DE_DIN_1996_2D b = new BuildingDIN_EN_1998_NA_DE_DIN_1996_2D();
			if (b.floors.Count == 0)
				b.floors.Add(new Floor());
			b.floors.Add(new Floor());
			for (int i = 0; i < 2; i++)
			{
				b.floors[i].Height = 275;
				b.floors[i].walls.Clear();
				b.floors[i].walls.Add(new Wall(0, 0, 500, 0, 240, 1, 0, 1));
				b.floors[i].walls.Add(new Wall(500, 0, 500, 400, 240, 1, 0, 2));
				b.floors[i].walls.Add(new Wall(500, 400, 0, 400, 175, 1, 0, 3));
				b.floors[i].walls.Add(new Wall(0, 400, 0, 0, 175, 1, 0, 4));
			}
			return b;
		}

		[Fact]
		public void NormIsTheProgramsDefaultEntryAndGivesItsBuilding()
		{
			DIN_EN_1998_NA_DE_DIN_1996_2D norm = new DIN_EN_1998_NA_DE_DIN_1996_2D();
			// The Norm combo box of MainForm preselects this description.
			Assert.Equal("DIN EN 1998-1/NA-DE - DIN EN 1996-1-1/NA-DE (2D)", norm.Description);
			Building b = norm.GiveInitBuilding();
			Assert.IsType<BuildingDIN_EN_1998_NA_DE_DIN_1996_2D>(b);
		}

		[Fact]
		public void EccentricityRowGivesMinAndMaxOfItsDirection()
		{
			DIN_EN_CompSpecifics_Floor f = new DIN_EN_CompSpecifics_Floor();
			f.RealExcentricityX = 0.40;
			f.RandomExcentricityX = 0.25;
			f.ExtraExcentricityX = 0.10;
			f.RealExcentricityY = 0.80;
			f.RandomExcentricityY = 0.30;
			f.ExtraExcentricityY = 0.20;

			ExcentricitiesData_DIN_EN_2D x = new ExcentricitiesData_DIN_EN_2D(f, "x");
			Assert.Equal(0.5 * 0.40 - 0.25, x.Emin, 10);       // -0.05: e_min = e0 / 2 - e1
			Assert.Equal(0.40 + 0.25 + 0.10, x.Emax, 10);      // 0.75: e_max = e0 + e1 + e2
			// Any other direction than "x" reads the y values.
			ExcentricitiesData_DIN_EN_2D y = new ExcentricitiesData_DIN_EN_2D(f, "y");
			Assert.Equal(0.5 * 0.80 - 0.30, y.Emin, 10);
			Assert.Equal(0.80 + 0.30 + 0.20, y.Emax, 10);
			Assert.Equal(0.80, y.E0, 10);
		}

		[Fact]
		public void FloorForceRowsListStoreysAndTheirSum()
		{
			BuildingDIN_EN_1998_NA_DE_DIN_1996_2D b = TwoStoreys();
			double[] fx = { 12.0, 8.5 }, fy = { 10.0, 6.0 };
			for (int i = 0; i < 2; i++)
			{
				DIN_EN_CompSpecifics_Floor cv = new DIN_EN_CompSpecifics_Floor();
				cv.ForceByHeightX = fx[i];
				cv.ForceByHeightY = fy[i];
				b.floors[i].CalcVals = cv;
			}

			FloorForcesRepData top = new FloorForcesRepData(b, 1);
			Assert.Equal("2", top.Floor);
			Assert.Equal(8.5, top.ForceX);
			FloorForcesRepData sum = new FloorForcesRepData(b, -1);
			Assert.Equal("Σ", sum.Floor);
			Assert.Equal(20.5, sum.ForceX, 10);
			Assert.Equal(16.0, sum.ForceY, 10);
		}

		[Fact]
		public void SlendernessLimitFollowsTheEarthquakeZone()
		{
			BuildingDIN_EN_1998_NA_DE_DIN_1996_2D b = TwoStoreys();
			Wall w = b.floors[0].walls[2];
			DIN_EN_CompSpecifics_Wall cv = new DIN_EN_CompSpecifics_Wall();
			cv.h_k = 2.75;
			w.CalcVals = cv;
			EffectiveLengthData row = new EffectiveLengthData(w, b, new int[0]);

			// lambda = h_k * 1000 / t (t in mm, from the wall's material)
			Assert.Equal(2.75 * 1000 / w.Width, row.LambdaVorh, 10);
			int[] zones = { 1, 2, 3, 0 };
			double[] limits = { 27, 18, 15, 0 };
			for (int i = 0; i < zones.Length; i++)
			{
				b.EQZone = zones[i];
				Assert.Equal(limits[i], row.LambdaMax);
			}
		}

		[Fact]
		public void PunchingShearTableOfAWallNotOnTheFloorShowsTheError()
		{
			BuildingDIN_EN_1998_NA_DE_DIN_1996_2D b = TwoStoreys();
			string expected = Assert.Throws<ArgumentOutOfRangeException>(() => b.floors[0].walls[4]).Message;
			CustomReport_Durchstanzbewehrung r = new CustomReport_Durchstanzbewehrung();
			r.FillTable(b, b.floors[0], 4, new Options(), new DIN_EN_1998_NA_DE_DIN_1996_2D());
			Assert.Equal(1, r.Detail.Controls.Count);
			Assert.Equal(expected, r.Detail.Controls[0].Text);
		}

		[Fact]
		public void EqDataPageOfABuildingWithoutGroundClassShowsTheError()
		{
			Install();
			BuildingDIN_EN_1998_NA_DE_DIN_1996_2D b = TwoStoreys();    // no ground class chosen: UgIndex -1
			string expected = Assert.Throws<ArgumentOutOfRangeException>(() => ZenmeRia.NormSpectDIN_EN_2020.ugData[b.UgIndex]).Message;
			CustomReport_EqData_comp r = new CustomReport_EqData_comp(new CustomReport(b, new Options(), new DIN_EN_1998_NA_DE_DIN_1996_2D()));
			r.FillEqDataNew();
			Assert.Equal(expected, r.Detail.Controls[r.Detail.Controls.Count - 1].Text);
		}

		[Fact]
		public void EqEvidenceAndWindTablesOfAWallNotOnTheFloorShowTheError()
		{
			BuildingDIN_EN_1998_NA_DE_DIN_1996_2D b = TwoStoreys();
			string expected = Assert.Throws<ArgumentOutOfRangeException>(() => b.floors[0].walls[4]).Message;
			CustomReport_Evidence_EQ_DIN_EN_2D eq = new CustomReport_Evidence_EQ_DIN_EN_2D();
			eq.FillEvidenceEQ(b, b.floors[0], 4, new Options(), new DIN_EN_1998_NA_DE_DIN_1996_2D());
			Assert.Equal(1, eq.Detail.Controls.Count);
			Assert.Equal(expected, eq.Detail.Controls[0].Text);
			CustomReport_StressResultants_Wind wind = new CustomReport_StressResultants_Wind();
			wind.FillWindResultants(b, b.floors[0], 4, new Options());
			Assert.Equal(expected, wind.Detail.Controls[wind.Detail.Controls.Count - 1].Text);
		}

		[Fact]
		public void ResultControlOfAnUncalculatedBuildingShowsTheError()
		{
			Install();
			DIN_EN_1998_NA_DE_DIN_1996_2D norm = new DIN_EN_1998_NA_DE_DIN_1996_2D();
			Global.norm = norm;
			BuildingDIN_EN_1998_NA_DE_DIN_1996_2D b = Calculable(norm);    // its walls have no calculation values
			Assert.Equal(Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
				CaptionOfMessageBoxDuring(() => new DIN_EN_EvidenceResultControl(b, new Options(), "", "", 5, false, norm).Dispose()));
		}

		[Fact]
		public void FloorForceChapterExportsItsTable()
		{
			BuildingDIN_EN_1998_NA_DE_DIN_1996_2D b = TwoStoreys();
			for (int i = 0; i < 2; i++)
			{
				DIN_EN_CompSpecifics_Floor cv = new DIN_EN_CompSpecifics_Floor();
				cv.ForceByHeightX = 12.5;
				cv.ForceByHeightY = 7.25;
				b.floors[i].CalcVals = cv;
			}
			CustomReport_FloorForces chapter = new CustomReport_FloorForces();
			chapter.FillFloorForces(b, null);

			string path = Path.Combine(Path.GetTempPath(), "DinEn2DFloorForces.pdf");
			chapter.ExportToPdf(path);
			string pdf = Encoding.GetEncoding("ISO-8859-1").GetString(File.ReadAllBytes(path));
			File.Delete(path);
			Assert.Contains("(" + ZALRINIX.Properties.ReportContent.Floor_forces_eq_distribution + ") Tj", pdf);
			Assert.Contains("(Stockwerk) Tj", pdf);
			Assert.Contains("(2) Tj", pdf);
		}

		[Fact]
		public void WindEvidenceTablesOfUncalculatedMasonryWallsShowTheError()
		{
			Install();
			DIN_EN_1998_NA_DE_DIN_1996_2D norm = new DIN_EN_1998_NA_DE_DIN_1996_2D();
			Global.norm = norm;
			norm.Globals.ResistenceMethod = DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_Resistence_Method.dA2024;
			BuildingDIN_EN_1998_NA_DE_DIN_1996_2D b = TwoStoreys();
			MaterialCommonMasonryDIN_EN mat = new MaterialCommonMasonryDIN_EN(1, "KS 12");
			foreach (Wall w in b.floors[0].walls)
				w.Material = mat;
			string expected = Assert.Throws<ArgumentOutOfRangeException>(() => b.floors[0].walls[4]).Message;
			CustomReport_Evidence_Wind r = new CustomReport_Evidence_Wind();
			r.FillEvidenceWind(b, b.floors[0], -1, new Options(), norm);
			// Without governing load cases the foot axial force, foot shear, mid-height axial force
			// and foot edge strain tables each say so; a wall the storey does not have ends the section.
			Assert.Equal(4, r.Detail.Controls.Cast<DevExpress.XtraReports.UI.XRControl>().Count(c => c.Text.Contains("not set to an instance of an object")));
			r.FillEvidenceWind(b, b.floors[0], 4, new Options(), norm);
			Assert.Equal(expected, r.Detail.Controls[r.Detail.Controls.Count - 1].Text);
		}
	}
}
