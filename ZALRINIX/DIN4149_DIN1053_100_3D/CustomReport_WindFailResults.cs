/*
 * Builds the wind summary section: a page header, one table per floor that lists the 1-based
 * numbers of the wind results in which each wall fails, and a closing sentence saying whether any
 * wall failed. Each wall is checked against two ranges of results. The leading results are tested
 * by comparing rated foot and middle forces with resistances, and the results from index 192
 * onward are tested by their eps values. Walls with MaterialWallConcreteArbitrary never count as
 * failed and get a fixed text instead of numbers. Any exception stops the section and appends the
 * exception message as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;

using reportGeneration;



namespace ZALRINIX
{
	public class CustomReport_WindFailResults : ReportDinA4
	{
		#region member variables
		private CustomReport cr;
		private System.ComponentModel.IContainer components;
		#endregion

		#region construction and initialisation
		public CustomReport_WindFailResults()
		{
			InitializeComponent();
		}
        public CustomReport_WindFailResults(CustomReport cr)
        {
            InitializeComponent();
			this.cr = cr;
		}

		#region result tables
		public void FillResultTables(BuildingDINfe building, Options opts)
		{
			try
			{
				this.AddPageHeader(Properties.ReportCaption.Zusammenfassung_Wind);
				this.SetLastBookmark();

				// One list is reused for every floor and is cleared at the start of each floor's
				// pass.
				List<TableData> wallData = new List<TableData>();
				// This becomes true as soon as any non-concrete wall on any floor has a failing
				// result, and it is never reset.
				bool windFailed = false;
				foreach (Floor f in building.floors)
				{
					// IndexOf supplies the zero-based floor position that every result lookup
					// below uses.
					int floor = building.floors.IndexOf(f);
					wallData.Clear();

					// The wall count is taken from the first wind result's force list for this
					// floor, so every wind result must hold at least that many wall entries.
					for (int j = 0; j < building.me.windBuildingForces[0].floorForces[floor].wallForces.Count; j++)
					{
						//failed loadcases
						List<int> failedLCs = new List<int>();

						// Checks every wind result except the last 12; with 204 results this
						// covers indexes 0 to 191. Numbers are stored 1-based, so index 0 is
						// listed as 1.
						for (int lc = 0; lc < building.me.windBuildingForces.Count - 12; lc++)
						{
							MeshEvidence.WallForces wf = (MeshEvidence.WallForces)building.me.windBuildingForces[lc].floorForces[floor].wallForces[j];
							LoadCase loadcase = (LoadCase)wf.loadCase;

							// A result fails if the foot normal or foot shear resistance is NaN or
							// below its rated value. It also fails if the middle normal resistance
							// is NaN or below its rated value, but only for walls whose material
							// is not MaterialLicencedMasonry.
							if (Double.IsNaN(loadcase.Resistances.MaxNormalForceFoot) || loadcase.Resistances.MaxNormalForceFoot < loadcase.RatedVals.NormalForceFoot || Double.IsNaN(loadcase.Resistances.MaxShearForceFoot) || loadcase.Resistances.MaxShearForceFoot < loadcase.RatedVals.ShearForceFoot || (((Double.IsNaN(loadcase.Resistances.MaxNormalForceMiddle) || loadcase.Resistances.MaxNormalForceMiddle < loadcase.RatedVals.NormalForceMiddle)) && (building.floors[floor].walls[j].Material as MaterialLicencedMasonry == null)))
							{
								failedLCs.Add(lc + 1);
							}
						}

						// This range runs from index 192 to the end. A result is checked only when
						// eps_D is a number, and it fails when eps_R is NaN or above 0.0001. The
						// Contains check stops a number from being listed twice when this range
						// overlaps the first one.
						for (int lc = 192; lc < building.me.windBuildingForces.Count; lc++)
						{
							MeshEvidence.WallForces wf = (MeshEvidence.WallForces)building.me.windBuildingForces[lc].floorForces[floor].wallForces[j];
							LoadCase loadcase = (LoadCase)wf.loadCase;

							if (!Double.IsNaN(loadcase.Resistances.eps_D))
							{
								if (loadcase.Resistances.eps_R > 0.0001 || Double.IsNaN(loadcase.Resistances.eps_R))
								{
									if (!failedLCs.Contains(lc + 1))
									{
										failedLCs.Add(lc + 1);
									}
								}
							}
						}

						// For MaterialWallConcreteArbitrary walls the collected failures are
						// dropped, so these walls never set windFailed.
						if (building.floors[floor].walls[j].Material as MaterialWallConcreteArbitrary != null)
						{
							failedLCs.Clear();
						}

						if (failedLCs.Count > 0)
						{
							windFailed = true;
						}

						//create string
						string lcs = "";
						// Joins the numbers with commas in the order they were found; for example,
						// failures at indexes 2, 5 and 193 give "3,6,194".
						for (int i = 0; i < failedLCs.Count; i++)
						{
							lcs += failedLCs[i].ToString();
							if (i != failedLCs.Count - 1)
							{
								lcs += ",";
							}
						}
						// A wall with no failures gets the no-failing-combination text. The
						// concrete check that follows overrides both this text and any list of
						// numbers.
						if (lcs == "")
						{
							lcs = Properties.Text_DIN4149_fe.CR_Keine_Versagende_Kombination;
						}
						if (building.floors[floor].walls[j].Material as MaterialWallConcreteArbitrary != null)
						{
							lcs = Properties.Text_DIN4149_fe.CR_VersagendeKombis_Stahlbetonbemessung_erforderlich;
						}
						wallData.Add(new WallEvidenceData(building.floors[floor].walls[j], opts.wallColors, lcs));
					}
					// Each floor gets a caption with its 1-based number and then its own table,
					// even when it has no walls.
					this.AddTableCaption(String.Format(Properties.Text_Common.FormatString_Floor_with_number, floor + 1));
					TableReport report = new TableReport();
					report.SetData(wallData, "tableStyleGrayWhiteBorder", TableDefinition.failResultDefinition);
					report.CreateTable();
					this.AddSubreport(report);
				}

				if (windFailed)
				{
					AddText(Properties.ReportContent.DIN4149_100_Wind_fehlgeschlagen);
				}
				else
				{
					AddText(Properties.ReportContent.DIN4149_100_Wind_erfolgreich);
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_WindFailResults));
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// Detail
			// 
			resources.ApplyResources(this.Detail, "Detail");
			this.Detail.StylePriority.UseFont = false;
			// 
			// CustomReport_WindFailResults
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
