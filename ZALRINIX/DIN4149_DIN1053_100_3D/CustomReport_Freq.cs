/*
 * Builds the eigenfrequency page. It has one table row per computed mode with frequency, period
 * and activated mass percentages in x and y, followed by the total mass and the summed
 * percentages. Each row pairs an entry of freqPeriList with the entry of ersMassFaktList at the
 * same position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using reportGeneration;

namespace ZALRINIX
{
	public class CustomReport_Freq : ReportDinA4
	{

		private CustomReport cr;
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraReports.UI.TopMarginBand topMarginBand1;
		private DevExpress.XtraReports.UI.BottomMarginBand bottomMarginBand1;

		//----------------------------------------------------------------------
		#region【Konstruktoren】
		//----------------------------------------------------------------------

		public CustomReport_Freq()
		{
			InitializeComponent();
		}

		public CustomReport_Freq(CustomReport cr)
		{
			InitializeComponent();
			this.cr = cr;
		}

		#endregion

		//----------------------------------------------------------------------
		#region【Datenfuellmethoden】
		//----------------------------------------------------------------------
		public void FillFrqTable()
		{
			try
			{
				BuildingDINfe building = (BuildingDINfe)cr.building;

				AddPageHeader("Eigenfrequenzen");
				SetLastBookmark();

				List<reportGeneration.TableData> data = new List<reportGeneration.TableData>();

				double sgemx = 0.0, sgemy = 0.0;

				foreach (MeshResults.ResFreq res in building.mr.eigenFreqResults.freqPeriList)
				{
					// index equals the number of rows already added, so ersMassFaktList needs at
					// least as many entries as freqPeriList.
					var index = data.Count;
					data.Add(new EigenfreqData(res.mode, res.freq, res.peri, building.mr.eigenFreqResults.ersMassFaktList[index].emfx * 100.0, building.mr.eigenFreqResults.ersMassFaktList[index].emfy * 100.0));

					// Factors are multiplied by 100 for display. For example, x factors of 0.62
					// and 0.21 give rows of 62 and 21 and a sum of 83.00.
					sgemx += building.mr.eigenFreqResults.ersMassFaktList[index].emfx * 100.0;
					sgemy += building.mr.eigenFreqResults.ersMassFaktList[index].emfy * 100.0;
				}

				reportGeneration.TableReport tr = new reportGeneration.TableReport();
				tr.SetData(data, "tableStyleGrayWhiteBorderUnitRow", ZALRINIX.TableDefinition.eigenfreqDefinition);
				tr.CreateTable();
				AddSubreport(tr);

				// Values are printed with two decimals; gmx is labelled as total mass in tonnes.
				AddText(string.Format("Gesamtmasse [t]: {0:f2}", building.mr.eigenFreqResults.massFakt.gmx));
				AddText(string.Format("Summe aktivierte Masse x [%]: {0:f2}", sgemx));
				AddText(string.Format("Summe aktivierte Masse y [%]: {0:f2}", sgemy));
			}
			catch (Exception ex)
			{
			}
		}

		#endregion


		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_Freq));
			this.topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
			this.bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// Detail
			// 
			resources.ApplyResources(this.Detail, "Detail");
			this.Detail.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
			this.Detail.StylePriority.UseFont = false;
			// 
			// topMarginBand1
			// 
			resources.ApplyResources(this.topMarginBand1, "topMarginBand1");
			this.topMarginBand1.Name = "topMarginBand1";
			// 
			// bottomMarginBand1
			// 
			resources.ApplyResources(this.bottomMarginBand1, "bottomMarginBand1");
			this.bottomMarginBand1.Name = "bottomMarginBand1";
			// 
			// CustomReport_Freq
			// 
			this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
			this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
			this.Version = "17.2";
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
	}
}
