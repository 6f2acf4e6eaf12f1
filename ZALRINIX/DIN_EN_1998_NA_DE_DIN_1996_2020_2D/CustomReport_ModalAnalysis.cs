namespace ZALRINIX {
	using System;
	using DevExpress.XtraPrinting;
	using DIN_EN_1998_NA_DE_basics;
	using reportGeneration;
	using System.Collections.Generic;
	using System.ComponentModel;

	/// <summary>
	/// This report implements all needed functionality to display a table of the modal analysis results
	/// </summary>
	public class CustomReport_ModalAnalysis : ReportDinA4 {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components;


		/// <summary>
		/// Default constructor
		/// </summary>
		public CustomReport_ModalAnalysis() {
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Fills the modal analysis result table
		/// </summary>
		/// <param name="building">The building containing the results to report</param>
		public void FillModalAnalysis(ZALRINIX.BuildingDIN_EN_1998_NA_DE_DIN_1996_2020_2D building, DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals Globals) {
			try {
				AddTableCaption(Properties.ReportCaption.ResultsModalAnalysis);
				SetLastBookmark();
				List<ColDesc> colDesc = new List<ColDesc>();
				// The torsion condition is read from the first floor only and applies to the whole
				// table.
				bool torsionOk = ((DIN_EN_CompSpecifics_Floor)building.floors[0].CalcVals).TorsionCondFulfilled;
				// Column descriptions are copied so the header change below does not alter the
				// shared definition list.
				for (int i = 0; i < TableDefinition.modalAnalysisDefinition.Count; i++) {
					colDesc.Add(new ColDesc(TableDefinition.modalAnalysisDefinition[i]));
				}
				if (!torsionOk) {
					// Column 5 is taken to be the base shear; the star ties it to the torsion
					// footnote added below.
					colDesc[5].headerText = "F{_b_}*";
				}

				List<TableData> data = new List<TableData>();
				data.Add(new ModalAnalysisData(building, "x"));
				data.Add(new ModalAnalysisData(building, "y"));

				TableReport ltRep = new TableReport();
				ltRep.SetData(data, "tableStyleGrayWhiteBorderUnitRow", colDesc);
				ltRep.CreateTable();
				AddSubreport(ltRep);

				// The footnote tells whether the 1.25 torsion factor was applied, following
				// Globals.UseTorsionFactor.
				if (!torsionOk) {
					if (!Globals.UseTorsionFactor) {
						AddFootnote(Properties.ReportContent.BuildingNotFullfillingDIN_EN_1998_1_4_3_3_1_8);
					}
					else {
						AddFootnote(Properties.ReportContent.BuildingNotFullfillingDIN_EN_1998_1_4_3_3_1_8_Multiply_1_25);
					}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_ModalAnalysis));
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// Detail
			// 
			resources.ApplyResources(this.Detail, "Detail");
			this.Detail.StylePriority.UseFont = false;
			// 
			// CustomReport_ModalAnalysis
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
