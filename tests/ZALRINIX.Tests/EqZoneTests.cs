using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using Xunit;
using ZenmeRia;

namespace ZALRINIX.Tests
{
	public class EqZoneTests
	{
		[Fact]
		public void SampleTownGivesItsZoneGroundClassAndSpectrum()
		{
			// The cascade of the earthquake-zone dialogs: state, district and town narrow the zone list
			// (sample data files/EQZones.csv).
			eqZoneDataSet zones = new eqZoneDataSet();
			int count = new eqZoneDataSetTableAdapters.EQZoneTableAdapter().FillByTownship(zones.EQZone, "Baden-Württemberg", "Zollernalbkreis", "Albstadt");
			Assert.Equal(1, count);
			int zone = Convert.ToInt32(zones.EQZone.Rows[0]["EZON"]);
			Assert.Equal(3, zone);

			bedrockDataSet bedrock = new bedrockDataSet();
			new bedrockDataSetTableAdapters.EQZoneTableAdapter().FillByTownship(bedrock.EQZone, "Baden-Württemberg", "Zollernalbkreis", "Albstadt");
			Assert.Equal(1, bedrock.EQZone.Count);
			char bedrockClass = ((EQZoneDataSetBase.EQZoneRow)bedrock.EQZone.Rows[0]).GUK[0];
			Assert.Equal('R', bedrockClass);

			// DIN 4149 spectrum of zone 3 on A-R, importance category II, 5 % damping: ag 0.8, S 1.0,
			// TB 0.05, TC 0.2, so the plateau is 0.8 * 1.0 * 1.0 * 2.5.
			List<SeriesPoint> spectrum = NormSpectDIN_4149.getElasticSpect(zone, 'A', bedrockClass, 5.0, 2, 1.0, false);
			double plateau = 0, descending = 0;
			NormSpectDIN_EN_2020.InterpolateSdVal(spectrum, 0.1, ref plateau);
			NormSpectDIN_EN_2020.InterpolateSdVal(spectrum, 0.4, ref descending);
			Assert.Equal(2.0, plateau, 6);
			Assert.Equal(1.0, descending, 3);    // 2.0 * 0.2 / 0.4, between two sample points
		}

		[Fact]
		public void DistrictListOfAStateHoldsEachDistrictOnce()
		{
			districtDataSet districts = new districtDataSet();
			new districtDataSetTableAdapters.EQZoneTableAdapter().FillDistinct(districts.EQZone, "Baden-Württemberg");
			Assert.Equal(2, districts.EQZone.Count);
		}

		/// <summary>
		/// Shows dlg modally as MainForm.editNormData does; once it is shown, user enters the values
		/// and the dialog's own OK button is pressed. A message box the OK handler raises instead
		/// (missing input) is closed after five seconds, and so is the dialog.
		/// </summary>
		static DialogResult ShowAndConfirm(Form dlg, Action user)
		{
			Timer t = new Timer { Interval = 5000 };
			t.Tick += (s, e) => { t.Stop(); foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList()) f.Close(); };
			dlg.Shown += (s, e) => { t.Start(); user(); ((Button)dlg.Controls.Find("ok", true)[0]).PerformClick(); };
			DialogResult r = dlg.ShowDialog();
			t.Dispose();
			return r;
		}

		static T Find<T>(Control c, string name) where T : Control { return (T)c.Controls.Find(name, true)[0]; }

		/// <summary>Types value into a cell of tree: the cell is focused, F2 opens its editor, Enter takes the value.</summary>
		static void Type(TreeList tree, int row, int column, double value)
		{
			tree.FocusedNode = tree.Nodes[row];
			tree.FocusedColumn = tree.Columns[column];
			typeof(TreeList).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { new KeyEventArgs(Keys.F2) });
			tree.ActiveEditor.EditValue = value;
			typeof(TreeList).GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { Keys.Enter });
		}

		[Fact]
		public void DinEn2DEarthquakeDialogReturnsSiteGroundAndFactorsIntoTheBuilding()
		{
			ProgramStart.CheckApplicationData();
			var norm = new DIN_EN_1998_NA_DE_DIN_1996_2D();
			Global.norm = norm;   // as MainForm.setNorm leaves it; the dialog asks it
			var b = (BuildingDIN_EN_1998_NA_DE_DIN_1996_2D)norm.GiveInitBuilding();
			// With the demo key file the module's GiveEQForm refuses (hasValidLicense), so the dialog
			// is made with the arguments GiveEQForm passes.
			Form dlg = new EQZoneDialog_2020(norm.CanCustomSpectrum && b.CustomSpectrum != null ? SpectType.Custom : SpectType.DinEn, b.SignificanceCategory, b.SignificanceFactor, (float)b.ViscousDamping, b.BedrockClass, b.SubSoilClass, b.LongVal,
				b.LatVal, b.Town, b.Street, b.Sapr, b.Factor_q_x, b.Factor_q_y, true, true, true, b.Spectrum_expandedPlateau, norm.CanCustomSpectrum, b.CustomSpectrum, b.EQZone,
				(float)b.ViscousDamping4149, b.BedrockClass4149, b.SubSoilClass4149, b.Factor_q_x4149, b.Factor_q_y4149, b.Spectrum_expandedPlateau4149, false);
			// The user types S_aP,R = 2.0 m/s², picks ground A-R and q_x = 1.8 on the norm spectrum page
			// (a_hb above 0.5, so OK asks nothing more).
			Assert.Equal(DialogResult.OK, ShowAndConfirm(dlg, () =>
			{
				Find<SpinEdit>(dlg, "spinEditSapR").EditValue = 2.0m;
				Find<ComboBoxEdit>(dlg, "comboBoxEditBedRock").SelectedIndex = 0;
				Find<ComboBoxEdit>(dlg, "comboBoxEditSubSoil").SelectedIndex = 0;
				Find<SpinEdit>(dlg, "spinFactor_q_x").EditValue = 1.8m;
			}));
			object[] tree = norm.GiveEQFormVals(dlg);
			norm.UpdateBuildingEQVals(dlg, b);
			Assert.Equal(2.0, b.Sapr, 6);
			Assert.Equal('R', b.BedrockClass);
			Assert.Equal('A', b.SubSoilClass);
			Assert.Equal("A-R", b.UgData);
			Assert.Equal(1.8, b.Factor_q_x, 6);
			// The norm spectrum was chosen, so no (empty) custom spectrum replaces it.
			Assert.Null(b.CustomSpectrum);
			Assert.Equal(new object[] { string.Format("{0:f3}", 2.0), "A-R", string.Format("{0}; {1}", 1.8, 1.5) }, tree);
			dlg.Dispose();
		}

		[Fact]
		public void DinEnEarthquakeDialogKeepsAViscousDampingOfZero()
		{
			ProgramStart.CheckApplicationData();
			var norm = new DIN_EN_1998_NA_DE_DIN_1996_2D();
			Global.norm = norm;
			var b = (BuildingDIN_EN_1998_NA_DE_DIN_1996_2D)norm.GiveInitBuilding();
			EQZoneDialog_2020 dlg = new EQZoneDialog_2020(SpectType.DinEn, b.SignificanceCategory, b.SignificanceFactor, 0f, b.BedrockClass, b.SubSoilClass, b.LongVal,
				b.LatVal, b.Town, b.Street, b.Sapr, b.Factor_q_x, b.Factor_q_y, true, true, true, b.Spectrum_expandedPlateau, norm.CanCustomSpectrum, b.CustomSpectrum, b.EQZone,
				(float)b.ViscousDamping4149, b.BedrockClass4149, b.SubSoilClass4149, b.Factor_q_x4149, b.Factor_q_y4149, b.Spectrum_expandedPlateau4149, false);
			// 0 % damping, not the 500 % of the field's former default.
			Assert.Equal(0f, dlg.ViscDamp);
			dlg.Dispose();
		}

		[Fact]
		public void WindZoneDialogListsThePlacesWhenItOpens()
		{
			var dlg = new WindZoneDialog_2020();
			TreeList places = Find<TreeList>(dlg, "treeListWindData");
			dlg.Show();
			Application.DoEvents();
			// No state is picked yet, so every place of the table is listed.
			Assert.NotEmpty((System.Collections.IList)places.DataSource);
			dlg.Dispose();
		}

		[Fact]
		public void DinEn2DWindDialogReturnsTheStoreyForcesIntoTheBuilding()
		{
			var norm = new DIN_EN_1998_NA_DE_DIN_1996_2D();
			Global.norm = norm;
			Building b = norm.GiveInitBuilding();
			b.floors.Add(new Floor());
			Form dlg = norm.GiveWindForm(b);
			TreeList forces = Find<TreeList>(dlg, "windLoadTree");
			// Columns: storey, F_x, F_y, point of application x, y.
			Assert.Equal(DialogResult.OK, ShowAndConfirm(dlg, () => { Type(forces, 0, 1, 12.5); Type(forces, 1, 2, 7.0); }));
			Assert.Equal(Properties.Text_DIN_EN_1998_common.BuildingTreeValue_Windlasten_aktiviert, norm.GiveWindFormVals(dlg)[0]);
			norm.UpdateBuildingWindVals(dlg, b);
			Assert.Equal(12.5, b.floors[0].WindForceX);
			Assert.Equal(0.0, b.floors[0].WindForceY);
			Assert.Equal(7.0, b.floors[1].WindForceY);
			dlg.Dispose();
		}
	}
}
