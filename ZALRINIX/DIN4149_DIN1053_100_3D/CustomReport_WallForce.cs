/*
 * Builds a report section that lists the internal forces for one load case on a single floor,
 * either for one wall or for every wall followed by every support. FillForceTable puts one
 * WallForceData row per wall into a TableReport and appends that table as a subreport. When all
 * walls are requested and the floor has supports, it refills the same row list with
 * SupportForceData rows and appends a second table. resType decides which result set the rows read
 * (0, 1 or 2) and which table definition is used. The constructors only run the designer setup, so
 * FillForceTable must be called afterwards to give the report any content.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using reportGeneration;



namespace ZALRINIX
{
	public class CustomReport_WallForce : ReportDinA4
	{
		#region member variables
		private CustomReport cr;
		private System.ComponentModel.IContainer components;
		#endregion

		#region construction and initialisation
		public CustomReport_WallForce()
		{
			InitializeComponent();
		}
        public CustomReport_WallForce(CustomReport cr)
        {
            InitializeComponent();
			this.cr = cr;
		}

		#region creating Bookmarks
		/// <summary>
		/// wall is a zero-based wall index, or -1 for all walls of the floor plus its supports.
		/// floor and lc are zero-based indexes that are passed straight into the row objects, and
		/// those objects read the force values only when their properties are accessed.
		/// </summary>
		public void FillForceTable(BuildingDINfe building, int floor, int wall, int lc, int resType, Options opts)
		{
			// Any exception leaves the report with whatever subreports were added up to that
			// point, followed by the exception's message.
			try
			{
				string lcName = "";
				// resType 0 and 1 both take the long load case name and differ only in the flag
				// they pass. resType 2 uses the description stored with the building force result,
				// and any other value leaves the name empty.
				if (resType == 0)
				{
					lcName = DIN4149_fe.GetLongLoadcaseName(lc, true, building);
				}
				else if (resType == 1)
				{
					lcName = DIN4149_fe.GetLongLoadcaseName(lc, false, building);
				}
				else if (resType == 2)
				{
					lcName = building.me.buildingForces[lc].desc;
				}

				//wall forces
				List<TableData> data = new List<TableData>();
				// Any value above -1 selects a single wall. A value such as -2 also falls into the
				// all-walls branch, but it gets no support table, because the support check below
				// asks for exactly -1.
				if (wall > -1)
				{
					Wall w = building.floors[floor].walls[wall];
					data.Add(new WallForceData(building, opts.wallColors, w, lc, wall, floor, resType));
				}
				else
				{
					// The wall count comes from nrwalls of the prepared building's floor and not
					// from the length of building.floors[floor].walls, so only the first nrwalls
					// walls get rows.
					for (int j = 0; j < building.gm.pm.preparedBuilding.floors[floor].nrwalls; j++)
					{
						Wall w = building.floors[floor].walls[j];
						data.Add(new WallForceData(building, opts.wallColors, w, lc, j, floor, resType));
					}
				}

				// The header shows the floor label with the 1-based floor number (floor 0 prints
				// 1), followed by the Wandfuss and Wandkopf captions.
				List<ColDesc> columns = new List<ColDesc>();
				columns.Add(new ColDesc(String.Format(Properties.Text_DIN4149_comp_common.CR_Label_Stockwerk_n, floor + 1), 2));
				columns.Add(new ColDesc(Properties.Text_DIN4149_comp_common.CR_TableRowsCaption_Wandfuss, 3));
				columns.Add(new ColDesc(Properties.Text_DIN4149_comp_common.CR_TableRowsCaption_Wandkopf, 3));
				TableReport report = new TableReport();
				// resType 0 and 1 use the _char table definitions, while resType 2 and any other
				// value use the plain ones. The support table below repeats the same split.
				if (resType == 0 || resType == 1)
				{
					report.SetData(data, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.wallForceDefinition_char, columns);
				}
				else
				{
					report.SetData(data, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.wallForceDefinition, columns);
				}
				report.CreateTable();
				this.AddSubreport(report);

                // The support table is added only when wall is exactly -1 and the prepared floor
                // has at least one support. Here the count is read through building.pm, whereas
                // the wall loop above reads it through building.gm.pm.
                if (wall == -1 && building.pm.preparedBuilding.floors[floor].nrsupports > 0)
                {
					// The same list object is cleared and refilled with support rows after the
					// wall table has been created.
					data.Clear();
                    for (int j = 0; j < building.pm.preparedBuilding.floors[floor].nrsupports; j++)
                    {
                        Support s = building.floors[floor].supports[j];
                        data.Add(new SupportForceData(building, opts.wallColors, s, lc, j, floor, resType));
                    }

                    columns = new List<ColDesc>();
                    columns.Add(new ColDesc(String.Format(Properties.Text_DIN4149_comp_common.CR_Label_Stockwerk_n, floor + 1), 2));
                    // The support header has the floor label and an empty second caption.
                    columns.Add(new ColDesc("", 1));
					report = new TableReport();
					if (resType == 0 || resType == 1)
					{
						report.SetData(data, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.supportForceDefinition_char, columns);
					}
					else
					{
						report.SetData(data, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.supportForceDefinition, columns);
					}
					report.CreateTable();
					this.AddSubreport(report);
                }
            }
			catch (Exception ex)
			{
				AddText(ex.Message);
			}
        }
		#endregion
		#endregion
		#region clean up
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// Base disposal runs whether or not components is set.
			base.Dispose(disposing);
		}
		#endregion

        #region Vom Komponenten-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_WallForce));
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// Detail
			// 
			resources.ApplyResources(this.Detail, "Detail");
			this.Detail.StylePriority.UseFont = false;
			// 
			// CustomReport_WallForce
			// 
			this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
			this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
			this.Version = "17.2";
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
		#endregion
    }
}
