/*
 * Fills an A4 report with the simplified verification under DIN EN 1998-1 section 9.7 for a list
 * of conditions. FillSE_Report adds a header, combines every condition's pass flag into one
 * overall result, and builds one text row per reportable condition. It then splits the rows into
 * three tables by fixed position, so the order of seConditions decides which table a row lands in.
 * Any exception stops the build, and its message is added as text after whatever was already
 * written.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using ZALRINIX.Properties;
using reportGeneration;

namespace ZALRINIX
{
	public class CustomReport_DIN_SE_DIN_EN_basics : ReportDinA4
	{
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private IContainer components;

		public CustomReport_DIN_SE_DIN_EN_basics()
		{
			InitializeComponent();
		}

		public void FillSE_Report(List<Condition> seConditions)
		{
			try
			{
				AddPageHeader("Vereinfachter Nachweis nach DIN EN 1998-1:2010-12 und DIN EN 1998-1/NA:2011-01 Abschnitt 9.7");
				SetLastBookmark();

				AddText(Text_DIN_EN_1998_NA_DE_basics.CR_SE_Table_Caption);

				bool succeeded = true;
				foreach (Condition condition in seConditions)
				{
					// All conditions count here, including inactive ones and those filtered out of
					// the table below, so the overall result can fail without a failed row being
					// shown.
					succeeded &= condition.Status.Passed;
				}

				//Fill table with data
				List<TableData> tableData = new List<TableData>();
					foreach (Condition condition in seConditions)
					{
						// Only these conditions become rows, so the positions used by GetRange
						// below count filtered rows, not entries of seConditions.
						if (condition.IsActive && !condition.NoFailQuestion)
						{
							StringBuilder stringBuilder = new StringBuilder();
							// Parts are joined with no separator. The dialog output is included
							// only for conditions that did not pass.
							if (condition.ReportDescription != "")
								stringBuilder.Append(condition.ReportDescription);
							if (condition.ReportOutput != "")
								stringBuilder.Append(condition.ReportOutput);
							if (condition.Status.ReportOutputExtension != "")
								stringBuilder.Append(condition.Status.ReportOutputExtension);
							if (condition.Status.DialogOutput != "" && !condition.Status.Passed)
								stringBuilder.Append(condition.Status.DialogOutput);
							if (condition.UserComment != "")
								stringBuilder.Append(Text_DIN_EN_1998_NA_DE_basics.CR_SE_CellTextPartPrefix_Kommentar + condition.UserComment);

							// The last argument marks the row as failed.
							tableData.Add(new SimpleEvidenceData(condition.Numerator, stringBuilder.ToString(), !condition.Status.Passed));
						}
					}

				AddTableCaption("Baustoffe und Ausführung nach DIN EN 1998-1:2010-12/NA:2011-01 Abschnitt 9.2");
				TableReport tableReport = new TableReport();
				// Rows 0 and 1 form the first table, and rows 2 through 8 form the second.
				tableReport.SetData(tableData.GetRange(0, 2), "tableStyleGrayWhiteBorderNoHeader", TableDefinition.simpleEvidenceDefinition);
				tableReport.CreateTable();
				AddSubreport(tableReport);

				AddTableCaption("Auslegungskriterien und Konstruktionsregeln nach DIN EN 1998-1:2010-12/NA:2011-01 Abschnitt 9.5");
				tableReport = new TableReport();
				tableReport.SetData(tableData.GetRange(2, 7), "tableStyleGrayWhiteBorderNoHeader", TableDefinition.simpleEvidenceDefinition);
				tableReport.CreateTable();
				AddSubreport(tableReport);

				AddTableCaption("Regeln für „einfache Mauerwerksbauten“ nach DIN EN 1998-1:2010-12/NA:2011-01 Abschnitt 9.7.2");
				tableReport = new TableReport();
				// Fewer than 9 + 13 = 22 rows makes GetRange throw. The catch below adds the
				// exception's message to the report.
				tableReport.SetData(tableData.GetRange(9, 13), "tableStyleGrayWhiteBorderNoHeader", TableDefinition.simpleEvidenceDefinition);
				tableReport.CreateTable();
				AddSubreport(tableReport);

				// This takes the result from the loop above, not from the rows shown.
				if (succeeded)
					AddCaption(Text_DIN_EN_1998_NA_DE_basics.CR_SEResult_erfolgreich);
				else
					AddCaption(Text_DIN_EN_1998_NA_DE_basics.CR_SEResult_fehlgeschlagen);
			}
			catch (System.Exception ex)
			{
				AddText(ex.Message);
			}
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen, andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Loads the Detail band's settings from resources and registers the Detail and margin
		/// bands.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_DIN_SE_DIN_EN_basics));
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			resources.ApplyResources(this.Detail, "Detail");
			this.Detail.StylePriority.UseFont = false;
			// 
			// CustomReport_DIN_SE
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
