using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace ZALRINIX.Tests
{
	/// <summary>
	/// The 2020 simplified-evidence module DIN EN 1998-1/NA-DE konstruktiv (DIN_EN_1998_NA_DE_2020_konstruktiv) and the
	/// pushover module DIN EN 1998-1 - DIN EN 1996-1-1 (DIN_EN_1998_DIN_EN_1996_CSM with its engine CSM): the norms and their
	/// buildings, their calculation, result control and report, and the rules the evidences rest
	/// on. The demo licence activates no module; doCalc does not ask the licence (the main form
	/// does). The konstruktiv module's doCalc ends in its modal evidence dialog, which a timer leaves as the user does.
	/// </summary>
	public class DinEnKonstrCsmTests
	{
		/// <summary>A two-storey building with four walls a storey (a 5 m x 4 m box).</summary>
		static T TwoStoreys<T>(T b) where T : Building
		{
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
		public void NormsGiveTheirInitialisedBuildings()
		{
			DIN_EN_1998_NA_DE_konstruktiv konstr = new DIN_EN_1998_NA_DE_konstruktiv();
			Assert.Equal(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_2020_konstruktiv.DINEN1998_konstruktiv_Description, konstr.Description);
			BuildingDINEN1998_konstr kb = Assert.IsType<BuildingDINEN1998_konstr>(konstr.GiveInitBuilding());
			// DIN_EN_1998_NA_DE_basics.InitBuilding: category II, factor 1.0, first floor 250 cm.
			Assert.Equal(2, kb.SignificanceCategory);
			Assert.Equal(1.0, kb.SignificanceFactor);
			Assert.Equal(250.0, kb.floors[0].Height);

			DIN1998_DIN1996_CSM csm = new DIN1998_DIN1996_CSM();
			Assert.Equal("DIN EN 1998-1 - DIN EN 1996-1-1 - Pushover (2D)", csm.Description);
			BuildingDIN1998_DIN1996_CSM cb = Assert.IsType<BuildingDIN1998_DIN1996_CSM>(csm.GiveInitBuilding());
			Assert.Equal(2, cb.UseType);
			Assert.Equal(2, cb.SignificanceCategory);
		}

		[Fact]
		public void PushoverBatchCalculationRefusesWallsWithoutPushoverMaterial()
		{
			// The walls keep plain DIN EN masonry, which the pushover material check
			// (MasonryDBTest) does not accept: a batch run stops there without a result.
			DIN1998_DIN1996_CSM norm = new DIN1998_DIN1996_CSM();
			Global.norm = norm;
			BuildingDIN1998_DIN1996_CSM b = Calculable((BuildingDIN1998_DIN1996_CSM)norm.GiveInitBuilding(), Masonry(new MaterialCommonMasonryDIN_EN(1, "KS 12 DM")));
			if (Global.form == null || Global.form.IsDisposed) Global.form = new Form();
			Assert.False(norm.doBatchCalc(b, new Options()));
			Assert.False(norm.resultsAvailable);
		}

		[Fact]
		public void BothModulesRefuseTheMultiFloorPlanMode()
		{
			string s = "";
			Assert.Equal(Building.PlausibilityState.SevereFlaw, TwoStoreys(new BuildingDINEN1998_konstr()).MultiFPMode_isPlausible(ref s));
			Assert.NotEqual("", s);
			Assert.Equal(Building.PlausibilityState.CheckPassed, new BuildingDINEN1998_konstr().CheckEqZone(ref s));
			Assert.Equal(Building.PlausibilityState.SevereFlaw, TwoStoreys(new BuildingDIN1998_DIN1996_CSM()).MultiFPMode_isPlausible(ref s));
			Assert.Equal(Building.PlausibilityState.CheckPassed, new BuildingDIN1998_DIN1996_CSM().CheckEqZone(ref s));
		}

		[Fact]
		public void SingleFloorPlanCheckRefusesABentWallWhoseLastPieceLeavesTheSlab()
		{
			DIN_EN_1998_NA_DE_konstruktiv norm = new DIN_EN_1998_NA_DE_konstruktiv();
			Global.norm = norm;
			BuildingDINEN1998_konstr b = Calculable((BuildingDINEN1998_konstr)norm.GiveInitBuilding(), Masonry(new MaterialCommonMasonryDIN_EN(1, "KS 12 DM")));
			Wall w = new Wall(100, 100, 100, 450, 240, 1, 0, 1);
			w.Material = b.floors[0].walls[0].Material;
			w.extraPoints.Add(new PointD(100, 300));
			b.floors[0].walls.Clear();
			b.floors[0].walls.Add(w);
			string s = "";
			Assert.Equal(Building.PlausibilityState.SevereFlaw, b.SingleFPMode_isPlausible(ref s, false));
			Assert.Contains(string.Format(ZALRINIX.Properties.Text_MINEA_Basics.PlausibilityMsg_SFP_Wallpart_not_in_Edgepoly, w.NameText), s);
		}

		[Fact]
		public void CalculatedAndTickedItemsDecideTheSimplifiedEvidence()
		{
			BuildingDINEN1998_konstr b = TwoStoreys(new BuildingDINEN1998_konstr());
			b.SignificanceFactor = 1.2;
			SimpleEvidence_v2 se = new SimpleEvidence_v2();
			se.b = b;
			SeItem setting = new SeItem("Reihenhaus", SeMainCategory.UserInput, SeSubCategory.Dropdown, (int)SeDataType.Basics);
			SeItem ticked = new SeItem("2 (6)", SeMainCategory.Question, SeSubCategory.Simple, (int)SeDataType.Section);
			SeItem always = new SeItem("1 (3)", SeMainCategory.Question, SeSubCategory.Calculation, (int)SeDataType.Design);
			always.ItemCalcMethod = DIN_EN_1998_NA_DE_konstruktiv.alwaysTrue;
			SeItem category = new SeItem("1 (1)", SeMainCategory.Question, SeSubCategory.Calculation, (int)SeDataType.Section);
			category.ItemCalcMethod = DIN_EN_1998_NA_DE_konstruktiv.significanceCategory;
			se.itemList.AddRange(new[] { setting, ticked, always, category });

			se.DoCalc();
			Assert.True(always.conditionResult);
			// The significance factor must not exceed 1.0.
			Assert.False(category.conditionResult);
			Assert.Equal(new[] { setting }, se.UserInputList);
			Assert.Equal(new[] { ticked }, se.SimpleList);
			Assert.Equal(new[] { always, category }, se.CalcList);
			Assert.False(se.EvidenceStatus);

			b.SignificanceFactor = 1.0;
			ticked.conditionResult = true;
			se.DoCalc();
			Assert.True(category.conditionResult);
			Assert.True(se.EvidenceStatus);
		}

		[Fact]
		public void ApproximatedConcreteWallGetsItsBilinearCurve()
		{
			BuildingDIN1998_DIN1996_CSM b = TwoStoreys(new BuildingDIN1998_DIN1996_CSM());
			MaterialCSM_ConcreteApprox mat = new MaterialCSM_ConcreteApprox(1, "StB");
			mat[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Fu] = 120.0;
			mat[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_d1] = 2.0;
			mat[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_d2] = 8.0;
			mat[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Red_Faktor_Kraft] = 1.0;
			mat[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Red_Faktor_Verformung] = 1.0;
			foreach (Wall w in b.floors[0].walls)
			{
				w.Material = mat;
				w.IsSupporting = true;
				w.Surcharge = 50;
				w.CalcVals = new CSM_SpecificWall();
			}

			CSM csm = new CSM();
			Assert.True(csm.GetCurves(b, DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.EinspanngradCalcType.Manual, 1.0, true, 5.5, true));
			CSM_SpecificWall v = (CSM_SpecificWall)b.floors[0].walls[0].CalcVals;
			Assert.Equal(120.0, v.Vf, 10);
			Assert.Equal(2.0, v.d1, 10);
			Assert.Equal(8.0, v.d2, 10);
		}

		/// <summary>
		/// The norm's own building of two 2.75 m storeys on one floor plan: a 5 m x 4 m slab on
		/// four 240 mm walls of the given material along its edges, the roof on top.
		/// </summary>
		static T Calculable<T>(T b, MaterialWall mat) where T : Building
		{
			ProgramStart.CheckApplicationData();
			Basics.matLists.materials.Clear();
			Basics.matLists.materials.Add(mat);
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
			return b;
		}

		/// <summary>Masonry values of DIN EN 1996-1-1/NA, 240 mm (MPa, kg/m³).</summary>
		static T Masonry<T>(T mat) where T : MaterialWall
		{
			mat.Width = 240;
			mat[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Elastizitätsmodul] = 5000.0;
			mat[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rohdichte] = 1800.0;
			mat[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Druckfestigkeit] = 5.0;
			mat[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Haftscherfestigkeit] = 0.22;
			mat[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Rechn_Steinzugfestigkeit] = 0.35;
			return mat;
		}

		/// <summary>Shows the norm's result control on a page as ResultReportForm does.</summary>
		static XtraUserControl ShowResults(Norm norm, Building b)
		{
			using (Form page = new Form())
			{
				XtraUserControl rc = norm.giveResultControl(b, new Options(), -1, new List<int>(), new List<int>(), false);
				page.Controls.Add(rc);
				rc.Dock = DockStyle.Fill;
				page.Show();
				Application.DoEvents();
				return rc;
			}
		}

		static string PdfText(Norm norm, Building b, string name)
		{
			string pdf = Path.Combine(Path.GetTempPath(), name);
			File.Delete(pdf);
			Basics.extendedBuildingData.reportSettings.Clear();    // the standard chapters
			norm.generateCustomReportBatch(b, new Options(), pdf);
			string text = Encoding.GetEncoding("ISO-8859-1").GetString(File.ReadAllBytes(pdf));
			File.Delete(pdf);
			return text;
		}

		[Fact]
		public void SimplifiedEvidenceCalculatesThroughItsDialogAndReports()
		{
			DIN_EN_1998_NA_DE_konstruktiv norm = new DIN_EN_1998_NA_DE_konstruktiv();
			Global.norm = norm;
			Assert.False(Global.moduleActivated(norm.Description));
			MaterialSimpleMasonry_DIN_EN mat = Masonry(new MaterialSimpleMasonry_DIN_EN(1, "KS 12 DM"));
			mat.Stonestrength = 12;
			BuildingDINEN1998_konstr b = Calculable((BuildingDINEN1998_konstr)norm.GiveInitBuilding(), mat);
			Global.building = b;
			b.UseType = 1;
			b.UgIndex = 0;
			b.BedrockClass = 'R';
			b.SubSoilClass = 'A';
			b.Sapr = 1.2;

			// doCalc ends in the modal evidence dialog; the user goes through its pages (Weiter,
			// Weiter) and leaves it by "Ergebnisse und Bericht", which gives No.
			Timer t = new Timer { Interval = 200 };
			t.Tick += (s, e) =>
			{
				foreach (SimpleEvidenceDialog_v2 d in Application.OpenForms.OfType<SimpleEvidenceDialog_v2>().ToList())
				{
					t.Stop();
					foreach (string button in new[] { "simpleButtonUserInputNext", "simpleButtonSimpleNext", "simpleButtonPrint" })
						((Button)d.Controls.Find(button, true)[0]).PerformClick();
				}
			};
			t.Start();
			bool ok = norm.doCalc(b, new Options());
			t.Dispose();
			Assert.True(ok);
			Assert.True(norm.resultsAvailable);

			Assert.IsType<DIN_EN_SE_2020_ResultControl>(ShowResults(norm, b));
			// The result control evaluates the checklist: the box meets every calculated item, the
			// wall areas of strength class 12 among them (their table values found).
			Assert.All(b.se.CalcList, i => Assert.True(i.conditionResult, i.id));
			Assert.Equal(DIN_EN_1998_NA_DE_konstruktiv.WallAreaFailType.KeinVersagen, b.se.GetById("wallArea").advancedStatusObject);

			string text = PdfText(norm, b, "DinEnKonstr.pdf");
			Assert.Contains("(" + ZALRINIX.Properties.SE_DIN_EN_2020.Reportheader_Vorgaben + ") Tj", text);
			Assert.Contains("(" + ZALRINIX.Properties.SE_DIN_EN_2020.Reportheader_Calc + ") Tj", text);
		}

		[Fact]
		public void PushoverCalculatesAndReportsItsPerformancePoint()
		{
			DIN1998_DIN1996_CSM norm = new DIN1998_DIN1996_CSM();
			Global.norm = norm;
			if (Global.form == null || Global.form.IsDisposed) Global.form = new Form();
			Assert.False(Global.moduleActivated(norm.Description));
			// The module's standard wall material (getStandardMaterialType) with its pushover values.
			MaterialCommonMasonryDIN_EN_CSM_ext mat = Masonry(new MaterialCommonMasonryDIN_EN_CSM_ext(1, "KS 12 DM"));
			mat[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_DruckfestigkeitStein] = 12.0;
			BuildingDIN1998_DIN1996_CSM b = Calculable((BuildingDIN1998_DIN1996_CSM)norm.GiveInitBuilding(), mat);
			Global.building = b;
			b.UgIndex = 0;
			b.BedrockClass = 'R';
			b.SubSoilClass = 'A';
			b.Sapr = 1.2;

			// The calculation runs on its worker thread behind the output window.
			Assert.True(norm.doCalc(b, new Options()));
			Assert.True(norm.resultsAvailable);
			// Both directions reach a performance point on the capacity curve; the governing one
			// is the larger spectral displacement.
			Assert.Equal(2, norm.csm.perfPoint.Count);
			Assert.All(norm.csm.perfPoint, p => Assert.True(p.pp_x > 0));
			Assert.Equal(norm.csm.perfPoint.Max(p => p.pp_x), norm.csm.relevantResult.perfPoint.X);
			// Here the N2 performance point is the CSM one, so both give the same period T = 1/f.
			Assert.Equal(norm.csm.relevantResult.perfPoint.X, norm.csm.relevantResult.perfPoint_n2.X, 9);
			Assert.Equal(norm.csm.relevantResult.period, norm.csm.relevantResult.period_n2, 9);

			Assert.IsType<CSM_ResultControl>(ShowResults(norm, b));

			string text = PdfText(norm, b, "DinEnCsm.pdf");
			Assert.Contains("(" + ZALRINIX.Properties.ReportContent.PerformancePoint + ") Tj", text);
			Assert.Contains("(S_d,PP,CSM) Tj", text);
			Assert.Contains("(" + ZALRINIX.Properties.Text_CSM_basics.CR_PerfPoint_Text_evidence_success + ") Tj", text);
		}

		[Fact]
		public void PushoverGlobalsDialogShowsAndKeepsTheStoredEinspanngradType()
		{
			ProgramStart.CheckApplicationData();
			DIN1998_DIN1996_CSM norm = new DIN1998_DIN1996_CSM();
			string file = Basics.UserPath + "\\DIN1998_DIN1996_CSM.ini.xml";
			byte[] stored = File.Exists(file) ? File.ReadAllBytes(file) : null;
			try
			{
				// The combo's items are SingleIteration and OptIteration; Manual (the default) has none.
				var types = new[] { DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.EinspanngradCalcType.Manual,
					DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.EinspanngradCalcType.SingleIteration,
					DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.EinspanngradCalcType.OptIteration };
				// The direction combination stored as ticked stays ticked through every opening.
				var csmGlobals = (DIN1998_DIN1996_CSM.DIN_1998_DIN_1996_CSM_globals)norm.Globals;
				csmGlobals.EqDirCombi = true;
				for (int i = 0; i < types.Length; i++)
				{
					norm.Globals.einspanngradCalcType = types[i];
					using (Form dlg = norm.giveGlobalSettingsDlg())
					{
						dlg.Show();
						Assert.Equal(i - 1, ((ComboBoxEdit)dlg.Controls.Find("comboBoxEditEinspanngradCalcType", true)[0]).SelectedIndex);
						((Button)dlg.Controls.Find("ok", true)[0]).PerformClick();
						Assert.Equal(DialogResult.OK, dlg.DialogResult);
					}
					Assert.Equal(types[i], norm.Globals.einspanngradCalcType);
					Assert.True(csmGlobals.EqDirCombi);
				}
			}
			finally
			{
				if (stored != null) File.WriteAllBytes(file, stored); else File.Delete(file);
			}
		}
	}
}
