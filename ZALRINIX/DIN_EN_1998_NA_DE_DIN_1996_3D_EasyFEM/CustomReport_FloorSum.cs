/*
 * Builds the storey table of masses and centre points for the building held by the passed
 * CustomReport. The constructor taking cr casts cr.building to the DIN EN 3D building type.
 * FillFloorMassTable wraps each floor's CalcVals, cast to DIN_EN_CompSpecifics_Floor, into one
 * row, adds a grouped header and a footnote, and attaches the table as a subreport. An exception
 * stops the method with no message added.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraReports.UI;
using reportGeneration;
using ZALRINIX.Properties;

namespace ZALRINIX
{
	/// <summary>Generiert einen Bericht der Stockwerksmassen und Mittelpunkte</summary>
	public class CustomReport_FloorSum_DIN_EN_3D : reportGeneration.ReportDinA4
	{
		private CustomReport cr;
		private Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building;
		private TopMarginBand topMarginBand1;
		private BottomMarginBand bottomMarginBand1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


		/// <remarks/>
		public CustomReport_FloorSum_DIN_EN_3D()
		{
			InitializeComponent();
		}


		/// <remarks/>
		public CustomReport_FloorSum_DIN_EN_3D(CustomReport cr)
		{
			InitializeComponent();
			this.cr = cr;
			this.building = (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM)cr.building;
		}


		/// <summary>
		/// Erstellt die Stockwerkstabelle</summary>
		public void FillFloorMassTable()
		{
			try
			{
				AddPageHeader(Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_Caption_StockwerksmassenMittelpunkte);
				SetLastBookmark();

				List<TableData> massData = new List<TableData>();
				// cr.building and building are the same object, so counting one and indexing the
				// other stays consistent. The parameterless constructor leaves both unset, and
				// this line then throws into the empty catch.
				for (int i = 0; i < cr.building.floors.Count; i++)
				{
					var floorResults = (DIN_EN_CompSpecifics_Floor)building.floors[i].CalcVals;

					massData.Add(new StoreyMass3DData_DIN_EN_3D(building, floorResults, i));
				}

				// Header groups above the data columns: three unlabelled columns, then two columns
				// for the stiffness centre and two for the mass centre.
				List<ColDesc> specialColDesc = new List<ColDesc>();
				specialColDesc.Add(new ColDesc("", 3));
				specialColDesc.Add(new ColDesc(Text_Common.CR_MassPoint_TableRowCaption_Steifigkeitsmittlepunkt, 2));
				specialColDesc.Add(new ColDesc(Text_Common.CR_MassPoint_TableRowCaption_Massenschwerpunkt, 2));

				TableReport tab = new TableReport();
				tab.SetData(massData, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.storeyMasses3DDefinition, specialColDesc);
				tab.CreateTable();
				this.AddSubreport(tab);
				this.AddFootnote(ReportContent.ActivatedMass_LC_EQ_LiveLoad_Note);
			}
			catch (Exception ex)
			{
			}
		}

		/// <remarks/>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Designercode
		/// <remarks/>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_FloorSum_DIN_EN_3D));
			this.topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
			this.bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// Detail
			// 
			resources.ApplyResources(this.Detail, "Detail");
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
			// CustomReport_FloorSum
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
