/*
 * Writes the permanent and rare load-case combination chapters of a report. Each fill method adds
 * a chapter header. It then builds one table for the top floor and, if the building has more than
 * one floor, one for the first floor in the list. Each table shows the load cases of the first
 * wall on that floor whose calculation values carry a load case set, numbered from 1.
 * ComposeDescription turns each load case into a text row. Any exception is swallowed, so a
 * failure leaves the report with whatever was already added.
 */
namespace ZALRINIX {
	using System;
	using DevExpress.XtraPrinting;
	using reportGeneration;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Text;
	using System.Linq;
	using ZALRINIX.Properties;

	/// <summary>
	/// This report implements all needed functionality to display a table of load cases
	/// </summary>
	public class CustomReport_LoadCases : ReportDinA4 {
		/// <summary>
		/// Designer container; Dispose releases it only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Default constructor
		/// </summary>
		public CustomReport_LoadCases() {
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Fills the tables of the permanent load cases into the report. 
		/// Creates one table for each floor
		/// </summary>
		/// <param name="building">The building containing the results to report</param>
		public void FillLoadCaseTables(Building building) {
			// A failed cast of CalcVals, or an empty floors list (index -1), lands in the empty
			// catch and silently ends the chapter.
			try {
				AddChapterHeader(ReportCaption.Lastfallkombinationen_staendig);
				SetLastBookmark();
				List<TableData> data = new List<TableData>();

				// Upper floor
				int loadCaseIndex = 1;
				// The top floor is the last entry in building.floors. Only one wall's load case
				// set is shown per floor, taken from the first wall whose LoadCases is non-null.
				Wall auxWall = null;
				foreach (Wall w in building.floors[building.floors.Count - 1].walls) {
					if (((DIN_EN_CompSpecifics_Wall)w.CalcVals).LoadCases != null) {
						auxWall = w;
						break;
					}
				}
				if (auxWall == null) {
					AddCaption(Text_DIN_EN_1998_DIN_EN_1996_2D.CR_LoadCases_InfoTxt_keine_Kombinationen);
				}
				else {
					AddTableCaption(ReportCaption.CombinationsTopStorey);

					if (((DIN_EN_CompSpecifics_Wall)auxWall.CalcVals).LoadCases != null) {
						foreach (LoadCase lc in (((DIN_EN_CompSpecifics_Wall)auxWall.CalcVals).LoadCases.LoadCases)) {
							// Rows are numbered by the running counter: three load cases give "1",
							// "2" and "3". The true flag selects the top-floor wording in
							// ComposeDescription.
							data.Add(new LoadCaseData(string.Format("{0}", loadCaseIndex++), ComposeDescription(building, lc, ((DIN_EN_CompSpecifics_Wall)auxWall.CalcVals).LoadCases, true)));
						}

						TableReport ltRep = new TableReport();
						ltRep.SetData(data, "tableStyleGrayWhiteBorder", TableDefinition.loadCaseDefinition);
						ltRep.CreateTable();
						AddSubreport(ltRep);
					}
					data.Clear();
				}

				// Lower floor(s)
				if (building.floors.Count > 1) {
					data.Clear();
					auxWall = null;
					foreach (Wall w in building.floors[0].walls) {
						if (((DIN_EN_CompSpecifics_Wall)w.CalcVals).LoadCases != null) {
							auxWall = w;
							break;
						}
					}
					if (auxWall == null) {
						AddCaption(Text_DIN_EN_1998_DIN_EN_1996_2D.CR_LoadCases_InfoTxt_keine_Kombinationen);
					}
					else {
						AddTableCaption(ReportCaption.CombinationsLowerStoreys);

						// Numbering restarts, so the lower table also begins at "1".
						loadCaseIndex = 1;
						if (((DIN_EN_CompSpecifics_Wall)auxWall.CalcVals).LoadCases != null) {
							foreach (LoadCase lc in (((DIN_EN_CompSpecifics_Wall)auxWall.CalcVals).LoadCases.LoadCases)) {
								data.Add(new LoadCaseData(string.Format("{0}", loadCaseIndex++), ComposeDescription(building, lc, ((DIN_EN_CompSpecifics_Wall)auxWall.CalcVals).LoadCases, false)));
							}

							TableReport ltRep2 = new TableReport();
							ltRep2.SetData(data, "tableStyleGrayWhiteBorder", TableDefinition.loadCaseDefinition);
							ltRep2.CreateTable();
							AddSubreport(ltRep2);
						}
					}
				}
				// The legend footnote is added even when both floors showed only the
				// no-combinations caption.
				AddFootnote(ReportContent.LegendFavUnfavLeading);
			}
			catch (Exception) {
			}
		}

		/// <summary>
		/// Fills the tables of the rare load cases into the report. 
		/// Creates one table for each floor
		/// </summary>
		/// <param name="building">The building containing the results to report</param>
		public void FillLoadCaseRareTables(Building building) {
			try {
				AddChapterHeader(ReportCaption.Lastfallkombinationen_selten);
				SetLastBookmark();
				List<TableData> data = new List<TableData>();

				// Upper floor
				int loadCaseIndex = 1;
				Wall auxWall = null;
				foreach (Wall w in building.floors[building.floors.Count - 1].walls) {
					if (((DIN_EN_CompSpecifics_Wall)w.CalcVals).LoadCases != null) {
						auxWall = w;
						break;
					}
				}
				// Like the permanent chapter, the wall is chosen by a non-null LoadCases.
				// LoadCasesRare is then checked on that same wall, so a table appears only if both
				// are set.
				if (auxWall == null) {
					AddCaption(Text_DIN_EN_1998_DIN_EN_1996_2D.CR_LoadCases_InfoTxt_keine_Kombinationen);
				}
				else {
					AddTableCaption(ReportCaption.CombinationsTopStorey);
					data.Clear();
					if (((DIN_EN_CompSpecifics_Wall)auxWall.CalcVals).LoadCasesRare != null) {
						foreach (LoadCase lc in (((DIN_EN_CompSpecifics_Wall)auxWall.CalcVals).LoadCasesRare.LoadCases)) {
							data.Add(new LoadCaseData(string.Format("{0}", loadCaseIndex++), ComposeDescription(building, lc, ((DIN_EN_CompSpecifics_Wall)auxWall.CalcVals).LoadCases, true)));
						}

						TableReport ltRep = new TableReport();
						ltRep.SetData(data, "tableStyleGrayWhiteBorder", TableDefinition.loadCaseDefinition);
						ltRep.CreateTable();
						AddSubreport(ltRep);
					}
				}

				// Lower floor(s)
				if (building.floors.Count > 1) {
					data.Clear();
					auxWall = null;
					foreach (Wall w in building.floors[0].walls) {
						if (((DIN_EN_CompSpecifics_Wall)w.CalcVals).LoadCases != null) {
							auxWall = w;
							break;
						}
					}
					if (auxWall == null) {
						AddCaption(Text_DIN_EN_1998_DIN_EN_1996_2D.CR_LoadCases_InfoTxt_keine_Kombinationen);
					}
					else {
						AddTableCaption(ReportCaption.CombinationsLowerStoreys);
						loadCaseIndex = 1;
						data.Clear();
						loadCaseIndex = 1;
						if (((DIN_EN_CompSpecifics_Wall)auxWall.CalcVals).LoadCasesRare != null) {
							foreach (LoadCase lc in (((DIN_EN_CompSpecifics_Wall)auxWall.CalcVals).LoadCasesRare.LoadCases)) {
								data.Add(new LoadCaseData(string.Format("{0}", loadCaseIndex++), ComposeDescription(building, lc, ((DIN_EN_CompSpecifics_Wall)auxWall.CalcVals).LoadCases, false)));
							}

							TableReport ltRep2 = new TableReport();
							ltRep2.SetData(data, "tableStyleGrayWhiteBorder", TableDefinition.loadCaseDefinition);
							ltRep2.CreateTable();
							AddSubreport(ltRep2);
						}
					}
				}
				AddFootnote(ReportContent.LegendFavUnfavLeading);
			}
			catch (Exception) {
			}
		}

		/// <summary>
		/// Returns a description string for the load case
		/// </summary>
		/// <param name="building">The building containing the relevant information</param>
		/// <param name="lc">The load case to create the description for</param>
		/// <param name="lcs">The load case set containing the load case</param>
		/// <param name="topFloor">Indicates if the load case is located at the upper floor of a two floor building</param>
		/// <returns>The load case's description</returns>
		private string ComposeDescription(Building building, LoadCase lc, LoadCaseSet lcs, bool topFloor) {
			// Builds the row text. It starts with a favourable or unfavourable marker for the dead
			// load and the permanent-load label. Then, for each entry of lcs.ActualLiveLoads, it
			// appends "+ ", a marker, an optional leading-action tag and a label. Returns an empty
			// string if any live load cannot be matched or if an exception occurs.
			try {
				StringBuilder description = new StringBuilder();

				// add dead load
				if (lc.DeadLoad.IsConvenient) {
					description.Append(Text_DIN_EN_1998_DIN_EN_1996_2D.WindComb_Id_guenstig);
				}
				else {
					description.Append(Text_DIN_EN_1998_DIN_EN_1996_2D.WindComb_Id_unguenstig);
				}
				description.Append(Text_DIN_EN_1998_DIN_EN_1996_2D.WindCombDescrPart_staendige_Last);

				// add live loads
				foreach (Load liveLoad in lcs.ActualLiveLoads) {
					Load activeLiveLoad = null;
					foreach (Load lcLoad in lc.LiveLoads) {
						// Matches by 1-based position. The second entry of ActualLiveLoads pairs
						// with the load whose OrigIndex is 2. The loop does not break, so if
						// several loads share an OrigIndex the last one wins.
						if (lcLoad.OrigIndex == (lcs.ActualLiveLoads.IndexOf(liveLoad) + 1)) {
							activeLiveLoad = lcLoad;
						}
					}
					if (activeLiveLoad == null) {
						// One unmatched live load discards the whole description, including the
						// parts already appended.
						return String.Empty;
					}

					if (activeLiveLoad.IsConvenient) {
						description.Append("+ " + Text_DIN_EN_1998_DIN_EN_1996_2D.WindComb_Id_guenstig);
					}
					else {
						description.Append("+ " + Text_DIN_EN_1998_DIN_EN_1996_2D.WindComb_Id_unguenstig);
					}
					// Only the load at position 0 of lc.LiveLoads gets the leading-action tag.
					if (lc.LiveLoads.IndexOf(activeLiveLoad) == 0) {
						description.Append(Text_DIN_EN_1998_DIN_EN_1996_2D.WindComb_Id_Leiteinwirkung);
					}
					description.Append(" ");

					// OrigIndex picks the label. Value 1 is always the roof live load, and 4 is
					// always wind. Value 2 is snow when the second live load is used, otherwise
					// the intermediate-slab load on lower tables, otherwise wind. Value 3 is the
					// intermediate-slab load only when the second live load is used on lower
					// tables, otherwise wind. Example: with UseSecondLiveLoad true and topFloor
					// false, indices 1 to 4 read roof, snow, intermediate slab, wind. Any other
					// value adds only spacing.
					switch (activeLiveLoad.OrigIndex) {
						case 1:
							description.Append(Text_DIN_EN_1998_DIN_EN_1996_2D.WindCombDescrPart_Verkehrslast_Dach);
							break;
						case 2:
							// The flag is always read from the top floor's slab material, even
							// while the lower-floor table is being built.
							if (building.floors[building.floors.Count - 1].slab.Material.UseSecondLiveLoad) {
								description.Append(Text_DIN_EN_1998_DIN_EN_1996_2D.WindCombDescrPart_Schnee);
							}
							else if (!topFloor) {
								description.Append(Text_DIN_EN_1998_DIN_EN_1996_2D.WindCombDescrPart_Verkehrslast_Zwischendecke);
							}
							else {
								description.Append(Text_DIN_EN_1998_DIN_EN_1996_2D.WindCombDescrPart_Wind);
							}
							break;
						case 3:
							if (building.floors[building.floors.Count - 1].slab.Material.UseSecondLiveLoad && !topFloor) {
								description.Append(Text_DIN_EN_1998_DIN_EN_1996_2D.WindCombDescrPart_Verkehrslast_Zwischendecke);
							}
							else {
								description.Append(Text_DIN_EN_1998_DIN_EN_1996_2D.WindCombDescrPart_Wind);
							}
							break;
						case 4:
							description.Append(Text_DIN_EN_1998_DIN_EN_1996_2D.WindCombDescrPart_Wind);
							break;
					}
					description.Append(" ");
				}

				return description.ToString();
			}
			catch (Exception) {
				// Same result as an unmatched live load, so callers cannot tell a failure from a
				// missing load.
				return "";
			}
		}


		/// <summary>
		/// This method clears all resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			// The base dispose runs whether or not components was set.
			base.Dispose(disposing);
		}


		#region Component Designer generated code
		/// <summary>
		/// This method is only for purposes of the component designer - do not use
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_LoadCases));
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
			this.Version = "16.2";
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
		#endregion
	}
}
