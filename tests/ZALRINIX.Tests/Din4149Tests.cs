using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ZALRINIX.Tests
{
	/// <summary>
	/// The DIN 4149 modules DIN4149_konstruktiv, DIN4149_computational and DIN4149_DIN1053_1_2D.
	/// The demo licence activates none of them; their doCalc
	/// does not ask the licence itself (the main form does), so the calculations run through the batch
	/// path (doBatchCalc: no dialogs) with the stand-ins JACOBI.exe and Massenverteilung.exe.
	/// </summary>
	public class Din4149Tests
	{
		// What the program's start installs: DINParams.xml beside the program, the two outside
		// programs in UserPath\din_na with its input and massdata folders.
		static void Install()
		{
			string bin = AppDomain.CurrentDomain.BaseDirectory;
			ProgramStart.CheckApplicationData();
			// The spectrum (DIN_EN_1998_NA_DE_basics' ElasticSpectrum) reads the DIN EN parameters, which the program loads
			// at its start when initNormTypes creates every registered norm, the DIN EN ones among them.
			if (DIN_EN_1998_NA_DE_basics.ec8nadeParams == null)
				using (FileStream fs = File.OpenRead(Path.Combine(bin, "files", "EC8NADEParams.xml")))
					DIN_EN_1998_NA_DE_basics.ec8nadeParams = (DIN_EN_1998_NA_DE_basics.EC8NADEParameters)new System.Xml.Serialization.XmlSerializer(typeof(DIN_EN_1998_NA_DE_basics.EC8NADEParameters)).Deserialize(fs);
		}

		// Two storeys of 2.75 m on one floor plan: a 6 m x 4 m slab on four 240 mm walls along its edges.
		static T TwoStoreys<T>(Norm norm, MaterialWall wallMat) where T : BuildingDINcomp_base
		{
			norm.SingleFloorPlan = true;
			T b = (T)norm.GiveInitBuilding();
			wallMat.Width = 240;
			// The values the material dialog derives from the masonry class (MPa, kg/m³).
			wallMat[Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = 3000.0;
			wallMat[Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = 1800.0;
			wallMat[Properties.Text_NoTranslation.MaterialProperty_Zul_Druckspannung] = 1.2;
			wallMat[Properties.Text_NoTranslation.MaterialProperty_Abgem_Haftscherfestigkeit] = 0.09;
			Basics.matLists.materials.Clear();
			Basics.matLists.materials.Add(wallMat);
			Floor f = b.floors[0];
			f.Height = 275;
			f.walls.Add(new Wall(0, 0, 600, 0, 240, wallMat.Id, 12, 1));
			f.walls.Add(new Wall(600, 0, 600, 400, 240, wallMat.Id, 12, 2));
			f.walls.Add(new Wall(600, 400, 0, 400, 240, wallMat.Id, 12, 3));
			f.walls.Add(new Wall(0, 400, 0, 0, 240, wallMat.Id, 12, 4));
			foreach (PointF p in new[] { new PointF(0, 0), new PointF(600, 0), new PointF(600, 400), new PointF(0, 400) })
				f.slab.edgePolygon.Add(p);
			Floor top = new Floor();
			top.Height = 275;
			b.floors.Add(top);
			f.slab.Material = new MaterialSlab_intermediate(3, "Decke", 200, 5.0, 0, false, 2.0, 0.5, 0, 0, 0.7, 0.7);
			// The top slab is the roof: 1.5 kN/m² roof weight, 1.0 kN/m² live load with ψ = 0.5.
			top.slab.Material = new MaterialSlab_roof(2, "Dach", 200, 5.0, 0, false, 2.0, 0.5, 1.0, 0.5, 0.7, 0.7, 1.5);
			foreach (Floor fl in b.floors)
			{
				fl.slab.SelfWeight = 5.5;
				fl.slab.LiveLoad = 2.0;
				fl.slab.CombinationCoefficient = 0.5;
			}
			b.EQZone = 3;
			b.SubSoilClass = 'A';
			b.BedrockClass = 'R';
			return b;
		}

		static void CalculatesWithResultsAndReport(Norm norm, BuildingDINcomp_base b)
		{
			Assert.False(Global.moduleActivated(norm.Description));
			Options opts = new Options();
			Assert.True(norm.doBatchCalc(b, opts));
			Assert.True(b.PeriodX > 0 && b.PeriodY > 0);
			foreach (Wall w in b.floors[0].walls)
				Assert.NotEmpty(((DINCompSpecifics_Wall)w.CalcVals).wallEvidences);
			Assert.IsType<EvidenceResultControl>(norm.giveResultControl(b, opts, 0, new List<int>(), new List<int>(), true));
			string pdf = Path.Combine(Path.GetTempPath(), norm.GetType().Name + ".pdf");
			File.Delete(pdf);
			Basics.extendedBuildingData.reportSettings.Clear();    // the standard chapters
			norm.generateCustomReportBatch(b, opts, pdf);
			Assert.True(new FileInfo(pdf).Length > 0);
		}

		[Fact]
		public void Din1053_1_TwoStoreysCalculateThroughTheOutsidePrograms()
		{
			Install();
			var norm = new DIN4149_DIN1053_1_2D();
			var mat = new MaterialDIN1053_1(1, "KS 12/II", Masonry_Definitions.BuildingBrickType.Kalksandsteine, 12, Masonry_Definitions.MortarGroup.II, true, "1.8");
			CalculatesWithResultsAndReport(norm, TwoStoreys<BuildingDIN1053_1>(norm, mat));
		}

		[Fact]
		public void Din1053_100_TwoStoreysCalculateThroughTheOutsidePrograms()
		{
			Install();
			var norm = new DIN4149_computational();
			CalculatesWithResultsAndReport(norm, TwoStoreys<BuildingDINcomp>(norm, new MaterialDIN1053_100(1, "KS 12")));
		}

		[Fact]
		public void Din1053_100_ShearCapacityIsZeroFromAFootEccentricityOfHalfTheWall()
		{
			Install();
			var norm = new DIN4149_computational();
			var mat = new MaterialDIN1053_100(1, "KS 12");
			BuildingDINcomp b = TwoStoreys<BuildingDINcomp>(norm, mat);
			mat[Properties.Text_NoTranslation.MaterialProperty_Steinzugfestigkeit] = 0.33;
			Wall w = b.floors[0].walls[0];
			// Wall 1 (6 m) under N = 100 kN with a foot moment of 360 kNm either way: |e| / l = 0.6.
			foreach (double m in new[] { 360.0, -360.0 })
			{
				LoadCase lc = new LoadCase();
				lc.RatedVals = new StressResultants_Wall { NormalForceFoot = 100, MomentumFoot = m, ShearForceFoot = 10 };
				lc.Resistances = new Resistances_Wall();
				Assert.True(new ShearForceEvidence().CalcEvidence(b, b.floors[0], w, lc, norm));
				Assert.Equal(0, lc.Resistances.phi1Foot);
				Assert.Equal(0, lc.Resistances.MaxShearForceFoot);
			}
		}

		[Fact]
		public void Din1053_100_WindMidHeightCheckComparesWithTheLoadCaseForce()
		{
			Install();
			var norm = new DIN4149_computational();
			BuildingDINcomp b = TwoStoreys<BuildingDINcomp>(norm, new MaterialDIN1053_100(1, "KS 12"));
			Wall w = b.floors[0].walls[0];
			// As the calculation sets the wall up before its checks.
			DINCompSpecifics_Wall dcsW = new DINCompSpecifics_Wall();
			w.CalcVals = dcsW;
			w.NormVals = new BuildingDINcomp_base.DINcomp_base_WallData();
			// The earthquake left no mid-height force on the wall; the wind load case carries 100 MN.
			dcsW.NormalForceMiddle = 0;
			LoadCase lc = new LoadCase();
			lc.RatedVals = new StressResultants_Wall { NormalForceFoot = 1e5, NormalForceMiddle = 1e5, MomentumMiddle = 1 };
			lc.Resistances = new Resistances_Wall();
			Assert.True(new NormalForceEvidence().CalcEvidence(b, b.floors[0], w, lc, norm, true));
			Assert.True(lc.Resistances.MaxNormalForceMiddle < 1e5);
			Assert.False(dcsW.NormalForceMiddleOK);
			Assert.False(dcsW.wallEvidences[dcsW.wallEvidences.Count - 1].provided);
		}

		[Fact]
		public void EffectiveLengthsOfAnUncalculatedBuildingShowTheErrorInTheReport()
		{
			Install();
			var norm = new DIN4149_computational();
			BuildingDINcomp b = TwoStoreys<BuildingDINcomp>(norm, new MaterialDIN1053_100(1, "KS 12"));
			CustomReport_EffectiveLength ce = new CustomReport_EffectiveLength();
			ce.FillEffLength(b, -1, new Options());
			DevExpress.XtraReports.UI.XRControl last = ce.Detail.Controls[ce.Detail.Controls.Count - 1];
			Assert.Contains("not set to an instance of an object", last.Text);
		}

		[Fact]
		public void SimpleEvidenceNormAllowsOnlyTheSingleFloorPlan()
		{
			Install();
			var norm = new DIN4149_konstruktive_Regeln();
			Assert.Equal("DIN 4149 - Vereinfachter Nachweis", norm.Description);
			Assert.False(Global.moduleActivated(norm.Description));
			Building b = norm.GiveInitBuilding();
			string s = "";
			Assert.Equal(Building.PlausibilityState.SevereFlaw, b.MultiFPMode_isPlausible(ref s));
			Assert.NotEqual("", s);
			Assert.False(norm.canSettings);
			// Its report (earthquake data, legend) exports without a calculation.
			string pdf = Path.Combine(Path.GetTempPath(), "DIN4149_konstruktive_Regeln.pdf");
			File.Delete(pdf);
			Basics.extendedBuildingData.reportSettings.Clear();
			norm.generateCustomReportBatch(b, new Options(), pdf);
			Assert.True(new FileInfo(pdf).Length > 0);
		}

		/// <summary>Opens the DIN 1053-1 stress rule of the normal force evidence (DIN4149_DIN1053_1_base's calcStressVals_NF).</summary>
		class StressRule : DIN4149_DIN1053_1_2D
		{
			public double Stress(double lengthCm, int widthMm, double n, double m)
			{
				var e = new DIN1053_1_Specifics_Wall.EvidVals { NormalForce = n, Momentum_WallDir = m };
				calcStressVals_NF(new Wall(0, 0, lengthCm, 0, widthMm, -1, 12, 1), e);
				return e.Stress_Total_NF_Evid;
			}
		}

		[Fact]
		public void Din1053_1_NormalForceStressFollowsTheEccentricityRanges()
		{
			Install();
			var rule = new StressRule();
			// 3 m x 0.24 m, N = 360 kN: centric 360 / 0.72 = 500 kN/m²; e = 0.25 m (between l/18 and l/6)
			// 500·(1 + 6·0.25/3) = 750; e = 1 m (beyond l/6, DIN 1053-1 (5)) 2·360 / (3·0.5·0.24) = 2000.
			Assert.Equal(500, rule.Stress(300, 240, 360, 0), 6);
			Assert.Equal(750, rule.Stress(300, 240, 360, 90), 6);
			Assert.Equal(2000, rule.Stress(300, 240, 360, 360), 6);
		}

		[Fact]
		public void Din1053_1_WallFootCarriesTheStoreyLoadsAboveIt()
		{
			Install();
			var norm = new DIN4149_DIN1053_1_2D();
			var mat = new MaterialDIN1053_1(1, "KS 12/II", Masonry_Definitions.BuildingBrickType.Kalksandsteine, 12, Masonry_Definitions.MortarGroup.II, true, "1.8");
			BuildingDIN1053_1 b = TwoStoreys<BuildingDIN1053_1>(norm, mat);
			Assert.False(Global.moduleActivated(norm.Description));
			Assert.True(norm.doBatchCalc(b, new Options()));
			// Ground-floor wall 1 (6 m): its 8 m² load area (the trapezoid up to the slab's mid-line)
			// under 14 kN/m² (the slab materials 5 + 5, live loads 0.5·2 + 0.5·2, roof 1.5 + 0.5·1), and
			// two storeys of wall, 0.24 m · 2.75 m · 1800 kg/m³ · 9.81 m/s² a metre.
			var cv = (DIN1053_1_Specifics_Wall)b.floors[0].walls[0].CalcVals;
			double n = 8 * 14 + 2 * 0.24 * 2.75 * 1800 * 9.81 / 1000 * 6;
			Assert.Equal(n, cv.NormalForceFoot, 6);
			// The foot evidence takes this force with the wall's moment: e = M / N, σ at least N / A.
			Assert.Equal(n, cv.EvidNormalForceFoot.NormalForce, 6);
			Assert.True(cv.MomentumFoot > 0);
			Assert.Equal(cv.MomentumFoot / n, cv.EvidNormalForceFoot.Excentricity_WallDir, 6);
			Assert.True(cv.EvidNormalForceFoot.Stress_Total_NF_Evid >= n / (6 * 0.24));
		}

		[Fact]
		public void Din1053_1_WallEvidenceValuesFollowTheAccurateMethod()
		{
			Install();
			var norm = new DIN4149_DIN1053_1_2D();
			var mat = new MaterialDIN1053_1(1, "KS 12/II", Masonry_Definitions.BuildingBrickType.Kalksandsteine, 12, Masonry_Definitions.MortarGroup.II, true, "1.8");
			BuildingDIN1053_1 b = TwoStoreys<BuildingDIN1053_1>(norm, mat);
			mat[Properties.Text_NoTranslation.MaterialProperty_Steinzugfestigkeit] = 0.33;
			Wall w = b.floors[0].walls[1];
			w.NormVals = new Building_DIN1053_1_base.DIN4149_DIN1053_1_WallData { RegularExcMiddle = 20 };
			Assert.False(Global.moduleActivated(norm.Description));
			Assert.True(norm.doBatchCalc(b, new Options()));
			var cv = (DIN1053_1_Specifics_Wall)w.CalcVals;
			// β_R = 2.67·1.2, β_RHS = 2·0.09, β_RZ = 0.33 N/mm², in kN/m².
			Assert.Equal(3204, cv.beta_R, 6);
			Assert.Equal(180, cv.beta_RHS, 6);
			Assert.Equal(330, cv.beta_RZ, 6);
			// h_s = 2.75 - 0.20 m; no bracing walls and d = 0.24 m > 0.175 m: h_k = h_s. λ = h_k / d,
			// m = 6·0.02 / 0.24 = 0.5, f = λ·(1 + m) / 1800·h_k; out of plane at mid-height e + f.
			double hk = 2.55, lambda = hk / 0.24, f = lambda * 1.5 / 1800 * hk;
			Assert.Equal(hk, cv.clearHeight, 6);
			Assert.Equal(hk, cv.h_k, 6);
			Assert.Equal(lambda, cv.slenderness, 6);
			Assert.Equal(f, cv.extra_Exc, 6);
			Assert.Equal(0.02 + f, cv.EvidNormalForceMiddle.Excentricity_OutDir, 6);
			// Shear on the foot area A: h/l = 5.5 / 4 gives c = 1 + 0.5·0.375; σ = N / A.
			double a = cv.EvidNormalForceFoot.pLength * cv.EvidNormalForceFoot.pWidth, sigma = cv.NormalForceFoot / a;
			Assert.True(cv.ShearForceFoot > 0);
			Assert.Equal(1.1875 * cv.ShearForceFoot / a, cv.EvidShearForceFoot.Stress_ShearForce, 6);
			Assert.Equal(Math.Min(180 + 0.6 * sigma, 0.45 * 330 * Math.Sqrt(1 + sigma / 330)), cv.EvidShearForceFoot.MaxStress_ShearForce, 6);
		}
	}
}
