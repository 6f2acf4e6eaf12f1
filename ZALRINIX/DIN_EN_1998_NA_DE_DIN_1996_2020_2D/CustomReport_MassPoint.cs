namespace ZALRINIX {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using DevExpress.XtraReports.UI;
	using reportGeneration;
	using ZALRINIX.Properties;

	/// <summary>
	/// This report implements all needed functionality to display a table with the mass point and the optional mass eccentricity
	/// and the torsion etc.
	/// </summary>
	public class CustomReport_MassPoint : ReportDinA4 {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;


		/// <summary>
		/// Default constructor
		/// </summary>
		public CustomReport_MassPoint() {
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Fills the report block containing the block center mass point and the optional additional information
		/// </summary>
		/// <param name="f">The floor containing the output information</param>
		/// <param name="ausmitte">Indicates if an additional eccentricity table should be added</param>
		/// <param name="parent">The parent control containing the report</param>
		public void FillMassPointBlock(Floor f, bool ausmitte, DevExpress.XtraReports.UI.XRControl parent) {
			// Errors are swallowed, so a failing floor leaves its caption and possibly no table.
			try {
				// The floor must carry DIN_EN_CompSpecifics_Floor results; otherwise the cast
				// throws and nothing after the caption is added.
				DIN_EN_CompSpecifics_Floor fCalcVals = (DIN_EN_CompSpecifics_Floor)f.CalcVals;

				AddTableCaption(ReportCaption.CenterMassPoint_CenterStiffnessPoint);
				SetLastBookmark();

				List<TableData> data2 = new List<TableData>();
				// One row per axis, x then y, gives the mass and stiffness centres in that order.
				data2.Add(new MassPointData(fCalcVals, "x"));
				data2.Add(new MassPointData(fCalcVals, "y"));

				TableReport ltRep2 = new TableReport();
				ltRep2.SetData(data2, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.massPointDefinition);
				ltRep2.CreateTable();
				AddSubreport(ltRep2);

				// The eccentricity table follows the centres table and is built from the same
				// floor results and the given parent.
				if (ausmitte) {
					CustomReport_Ausmitten ausmittenReport = new CustomReport_Ausmitten();
					ausmittenReport.FillData(fCalcVals, parent);
					AddSubreport(ausmittenReport);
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_MassPoint));
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// Detail
			// 
			resources.ApplyResources(this.Detail, "Detail");
			this.Detail.StylePriority.UseFont = false;
			// 
			// CustomReport_MassPoint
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
