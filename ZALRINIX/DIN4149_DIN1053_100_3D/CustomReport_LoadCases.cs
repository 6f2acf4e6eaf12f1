/*
 * Builds three report sections that list load case combinations from a building's computed forces:
 * the earthquake block chosen by srssComb, the wind combinations without the last twelve, and the
 * wind combinations from index 192 on. Each Fill method adds a chapter header and bookmark, then
 * makes one row per combination from its running number and description. The rows go through a
 * TableReport that is added as a subreport, and a legend footnote follows. Any exception is
 * swallowed, so a failure leaves a section partly filled and shows no message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using reportGeneration;

namespace ZALRINIX
{
	/// <summary>
	/// Report section listing load case combinations for earthquake, for permanent wind
	/// combinations, and for rare combinations.
	/// </summary>
	public class CustomReport_LoadCases_DIN4149_3D : ReportDinA4
	{

		private CustomReport cr;
		/// <summary>
		/// Released in Dispose, and only if it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;

		//----------------------------------------------------------------------
		#region【Konstruktoren】
		//----------------------------------------------------------------------

		public CustomReport_LoadCases_DIN4149_3D()
		{
			// Both constructors must run this, so that the Detail and margin bands exist before
			// any table is added.
			InitializeComponent();
		}

		public CustomReport_LoadCases_DIN4149_3D(CustomReport cr)
		{
			InitializeComponent();
			this.cr = cr;
		}

		#endregion

		//----------------------------------------------------------------------
		#region【Datenfuellmethoden】
		//----------------------------------------------------------------------
		public void FillLoadCaseTables(BuildingDINfe building)
		{
			try
			{
				AddChapterHeader(ZALRINIX.Properties.ReportCaption.Lastfallkombinationen_EQ);
				SetLastBookmark();

				List<reportGeneration.TableData> data = new List<reportGeneration.TableData>();

				// If srssComb is not 0, 1 or 2, both bounds stay 0, so the table lists only entry
				// 0, as row 1.
				int startload = 0;
				int endload = 0;

				// These are the same srssComb ranges as in FillEqResultImages. Both places must
				// change together.
				if (building.srssComb == 0)
				{
					startload = 18;
					endload = 25;
				}
				else if (building.srssComb == 1)
				{
					startload = 26;
					endload = 29;
				}
				else if (building.srssComb == 2)
				{
					startload = 30;
					endload = 33;
				}

				// Both bounds are inclusive, so srssComb 0 gives eight rows (18 to 25), while 1
				// and 2 give four rows each.
				for (int i = startload; i <= endload; i++)
				{
					// Rows are numbered from 1 within the range. For example, index 26 in the
					// range 26–29 becomes row 1.
					data.Add(new LoadCaseData_4149(i - startload + 1, building.me.buildingForces[i].desc));
				}

				reportGeneration.TableReport tr = new reportGeneration.TableReport();
				// All three methods use the same style and column definition, so their tables look
				// alike.
				tr.SetData(data, "tableStyleGrayWhiteBorder", ZALRINIX.TableDefinition_4149.loadCaseDefinition);
				tr.CreateTable();
				AddSubreport(tr);

				// Added after the subreport, so the legend follows the table.
				AddFootnote("Legende:\r\nSTAT.aus: 1.0 * (Eigengew. + zus.st.Lasten) + Ψ{_2_} Decke * Verk. 1 + Ψ{_2_} Dach * Verk. 2");
			}
			catch (Exception ex)
			{
			}
		}

		public void FillWindLoadCaseTables(BuildingDINfe building)
		{
			try
			{
				AddChapterHeader(ZALRINIX.Properties.ReportCaption.Lastfallkombinationen_staendig);
				SetLastBookmark();

				List<reportGeneration.TableData> data = new List<reportGeneration.TableData>();

				// Lists every wind combination except the last 12. Together with the list starting
				// at 192, the two meet without gap or overlap only when Count is 204 (204 − 12 =
				// 192).
				for (int i = 0; i < building.me.windBuildingForces.Count-12; i++)
				{
					data.Add(new LoadCaseData_4149(i + 1, building.me.windBuildingForces[i].desc));
				}

				reportGeneration.TableReport tr = new reportGeneration.TableReport();
				tr.SetData(data, "tableStyleGrayWhiteBorder", ZALRINIX.TableDefinition_4149.loadCaseDefinition);
				tr.CreateTable();
				AddSubreport(tr);

				AddFootnote("Legende:\r\n[g] = günstig\r\n[ug] = ungünstig\r\n[Le] = Leiteinwirkung\r\nStänd.Last = Eigengewicht + zus.st.Lasten");
			}
			catch (Exception ex)
			{
			}
		}

		public void FillCharLoadCaseTables(BuildingDINfe building)
		{
			try
			{
				AddChapterHeader(ZALRINIX.Properties.ReportCaption.Lastfallkombinationen_selten);
				SetLastBookmark();

				List<reportGeneration.TableData> data = new List<reportGeneration.TableData>();

				// If windBuildingForces holds 192 entries or fewer, no rows are added, but the
				// header, the empty table and the footnote still appear.
				for (int i = 192; i < building.me.windBuildingForces.Count; i++)
				{
					// Row numbers are the global index plus one, so this list starts at 193
					// instead of 1.
					data.Add(new LoadCaseData_4149(i + 1, building.me.windBuildingForces[i].desc));
				}

				reportGeneration.TableReport tr = new reportGeneration.TableReport();
				tr.SetData(data, "tableStyleGrayWhiteBorder", ZALRINIX.TableDefinition_4149.loadCaseDefinition);
				tr.CreateTable();
				AddSubreport(tr);

				AddFootnote("Legende:\r\n[g] = günstig\r\n[ug] = ungünstig\r\n[Le] = Leiteinwirkung\r\nStänd.Last = Eigengewicht + zus.st.Lasten");
			}
			catch (Exception ex)
			{
			}
		}

		#endregion


		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit Dispose, not from a finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Applies the stored resources to the Detail band, registers the Detail and margin bands,
		/// and keeps Arial and Courier New out of PDF exports.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_LoadCases_DIN4149_3D));
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// Detail
			// 
			resources.ApplyResources(this.Detail, "Detail");
			this.Detail.StylePriority.UseFont = false;
			// 
			// CustomReport_LoadCases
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
