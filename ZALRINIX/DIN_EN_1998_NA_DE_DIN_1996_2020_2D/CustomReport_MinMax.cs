namespace ZALRINIX {
	using System;
	using DevExpress.XtraPrinting;
	using DevExpress.XtraReports.UI;
	using reportGeneration;
	using System.Collections.Generic;
	using System.ComponentModel;
	using DevExpress.XtraEditors;
	using ZALRINIX.Properties;

	/// <summary>
	/// This report implements all needed functionality to display a table of minimum and maximim
	/// load case values
	/// </summary>
	public class CustomReport_MinMax : ReportDinA4 {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components;


		/// <summary>
		/// Default constructor
		/// </summary>
		public CustomReport_MinMax() {
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Fills the table of minimum and maximum load case values into the report.
		/// </summary>
		/// <param name="building">The building containing the results to report</param>
		/// <param name="f">The floor to create the table for</param>
		/// <param name="wall">An index referencing one wall</param>
		public void FillMinMaxTable(Building building, Floor f, int wall, Options opts, bool isWindReport) {
			try {
				AddSectionHeader(String.Format(CommonText.Stockwerk, building.floors.IndexOf(f) + 1));
				// The bookmark is set only when a parent exists.
				if (parent != null) {
					SetLastBookmark();
				}

				List<TableData> mmDataAll = new List<TableData>();
				List<TableData> mmDataWind = new List<TableData>();
				List<Wall> walls = new List<Wall>(f.walls.Count);
				// A negative index means all walls of the floor; otherwise only that wall, which
				// must be a valid index into f.walls.
				if (wall > -1) {
					walls.Add(f.walls[wall]);
				}
				else {
					foreach (Wall w in f.walls) {
						walls.Add(w);
					}
				}
				foreach (Wall w in walls) {
					DIN_EN_CompSpecifics_Wall wCalcVals = (DIN_EN_CompSpecifics_Wall)w.CalcVals;
					// The full-results row passes the base normal force twice, as both minimum and
					// maximum.
					mmDataAll.Add(new MinMaxData(w, opts.wallColors, wCalcVals.NormalForceFoot, wCalcVals.NormalForceFoot, wCalcVals.ShearForceFoot, wCalcVals.MomentumFoot));
					// Starting at the infinities makes the first load case set both bounds; with
					// no load cases the normal force bounds stay infinite.
					double nMin = Double.PositiveInfinity;
					double nMax = Double.NegativeInfinity;
					double vMax = Double.NegativeInfinity;
					double mMax = Double.NegativeInfinity;

					if (wCalcVals.LoadCases != null) {
						foreach (LoadCase lc in wCalcVals.LoadCases.LoadCases) {
							nMin = Math.Min(nMin, lc.RatedVals.NormalForceFoot);
							nMax = Math.Max(nMax, lc.RatedVals.NormalForceFoot);
							vMax = Math.Max(vMax, lc.RatedVals.ShearForceFoot);
							mMax = Math.Max(mMax, lc.RatedVals.MomentumFoot);
						}
					}
					else {
						// Without load cases only wind results exist: the larger of the positive
						// and negative wind values is taken and normal force is left unset.
						vMax = Math.Max(wCalcVals.ShearForceWindFoot, wCalcVals.ShearForceWindFootNeg);
						mMax = Math.Max(wCalcVals.MomentumWindFoot, wCalcVals.MomentumWindFootNeg);
					}
					mmDataWind.Add(new MinMaxData(w, opts.wallColors, nMin, nMax, vMax, mMax));
				}
				AddTableCaption(ReportContent.MinimumMaximumInternalForceWallBase);
				// Both lists are always built, but only one is printed, chosen by isWindReport.
				if (!isWindReport) {
					TableReport ltRep = new TableReport();
					ltRep.SetData(mmDataAll, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.minMaxDefinition);
					ltRep.CreateTable();
					AddSubreport(ltRep);
				}
				else {
					TableReport ltRep = new TableReport();
					ltRep.SetData(mmDataWind, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.minMaxDefinition);
					ltRep.CreateTable();
					AddSubreport(ltRep);
				}
			}
			catch (Exception) {
			}
		}


		/// <summary>
		/// This method clears all resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Component Designer generated code
		/// <summary>
		/// This method is only for purposes of the component designer - do not use
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_MinMax));
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// Detail
			// 
			resources.ApplyResources(this.Detail, "Detail");
			this.Detail.StylePriority.UseFont = false;
			// 
			// CustomReport_MinMax
			// 
			this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
			this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
			this.Version = "16.2";
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
		#endregion
	}
}
