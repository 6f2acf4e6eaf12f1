/*
 * Builds the report section for a simplified evidence check from a SimpleEvidence_v2.
 * FillSE_Report appends content in a fixed order: a page header, a table of the user's inputs,
 * optional wall area tables from the item with id "wallArea", the simple, assist and calculation
 * result tables, optional moment tables from the item "moment", and a closing pass or fail
 * caption. Every table follows the same steps: build rows or fetch a style, call SetData, call
 * CreateTable, then call AddSubreport, so each piece lands after the one added before it. An
 * exception in the wall area part skips only the rest of that part; an exception anywhere else
 * ends filling and keeps what was already added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;
using ZALRINIX.Properties;
using reportGeneration;

namespace ZALRINIX
{
    /// <summary>
    /// Report built empty by the constructor; its content comes only from a later FillSE_Report
    /// call.
    /// </summary>
    public class CustomReport_DIN_SE : ReportDinA4
    {
        /// <summary>
        /// Not assigned by InitializeComponent; Dispose releases it only when something has made it
        /// non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public CustomReport_DIN_SE()
        {
            // Sets up the Detail and margin bands, which must exist before any Add call places
            // content.
            InitializeComponent();
        }


        /// <summary>
        /// Fills the simple evidence results into the report
        /// </summary>
        /// <param name="se">Simple evidence whose items are reported</param>
        public void FillSE_Report(SimpleEvidence_v2 se)
        {
            // The outer try turns any exception, including one from a null se, into an early
            // return; sections added before the failure stay in the report.
            try
            {
                //Tabellenueberschrift
                AddPageHeader(SE_DIN_EN_2020.Evidence_Name);

                // Called right after the header and before any table, the same order the floor
                // forces and legend reports use.
                SetLastBookmark();

                List<TableData> data = new List<TableData>();

                // One variable is reused for each of the four tables built from data lists below.
                TableReport table;

                // Each user input gives one row of report text and formatted value, in
                // UserInputList order.
                foreach (SeItem item in se.UserInputList)
                {
                    // Stays empty for a subcategory other than Dropdown, Double or Int, so such an
                    // item still gets a row with a blank value.
                    string itemValue = "";

                    if (item.subCategory == SeSubCategory.Dropdown)
                    {
                        // Enum.ToObject turns the stored index into the enumType value with that
                        // number, which Global.EnumText turns into display text; an index with no
                        // named member still gives a value of that enum type.
                        itemValue = Global.EnumText((Enum)Enum.ToObject(item.enumType, item.dropDownIndex));
                    }
                    else if (item.subCategory == SeSubCategory.Double)
                    {
                        // Two fixed decimals in the current culture, so 3.14159 becomes "3.14", or
                        // "3,14" under a German culture.
                        itemValue = String.Format("{0:f2}", item.doubleValue);
                    }
                    if (item.subCategory == SeSubCategory.Int)
                    {
                        itemValue = item.intValue.ToString();
                    }

                    data.Add(new SpectInfoData(item.ReportText, itemValue));
                }

                AddTableCaption(SE_DIN_EN_2020.Reportheader_Vorgaben);

                table = new TableReport();
                // Rows are laid out by spectInfoDefinition in a style with no header row.
                table.SetData(data, "tableStyleGrayWhiteBorderNoHeader", TableDefinition.spectInfoDefinition);
                table.CreateTable();
                AddSubreport(table);

                //Zusatztabelle für Mindestanforderung Geschossgrundrissfläche
                try
                {
                // GetById can give null when the evidence has no such item, so each check below
                // tests for null first.
                var wallAreaItem = se.GetById("wallArea");
                if (wallAreaItem != null && wallAreaItem.advancedStatusObject != null)
                {
                    var advancedStatus = (DIN_EN_1998_NA_DE_konstruktiv.WallAreaFailType)wallAreaItem.advancedStatusObject;
                }
                // The first table needs both its rows in data[0] and its column parameters in
                // para[0]; an empty list on either side skips it.
                if (wallAreaItem != null && wallAreaItem.data.Count > 0 && wallAreaItem.para.Count > 0)
                {
                    AddTableCaption(SE_DIN_EN_2020.CR_Mindestanforderung_Geschossgrundrissflaeche_TableCaption);

                    TableStyle tableStyle = reportStyle.getStyle("tableStyleGrayWhiteBorderUnitRow");
                    // The unit row under the header is off for this table; the wall tables below
                    // turn it on for the style they fetch.
                    tableStyle.headerUnitRow = false;

                    List<ColDesc> colDesc = new List<ColDesc>();
                    // A grouped header row with an X-direction and a Y-direction entry is passed
                    // to SetData together with the column parameters.
                    colDesc.Add(new ColDesc(ReportContent.X_direction, 2));
                    colDesc.Add(new ColDesc(ReportContent.Y_direction, 2));
                    TableReport areaTable = new TableReport();
                    // Boolean cells are written with the CommonText words instead of raw True and
                    // False.
                    areaTable.boolFalseVal = CommonText.False;
                    areaTable.boolTrueVal = CommonText.True;
                    areaTable.SetData(wallAreaItem.data[0], tableStyle, wallAreaItem.para[0], colDesc);
                    areaTable.CreateTable();
                    AddSubreport(areaTable);

                    bool addFooterNotice = false;

                    // A leading "*" in the first cell of the third row marks a value needing the
                    // 20 percent footnote. This throws if the table has fewer than three rows or
                    // the cell is null, which ends the wall area part early.
                    if (wallAreaItem.data[0][2][0].ToString().StartsWith("*"))
                    {
                        addFooterNotice = true;
                    }

                    if (addFooterNotice)
                    {
                        AddFootnote(ReportContent.Sapr_footnote_20_percent);
                    }
                }

                //Information zu Wandabschnitten
                if (wallAreaItem != null && wallAreaItem.data.Count > 2 && wallAreaItem.para.Count > 2)
                {
                    AddSectionHeader(SE_DIN_EN_2020.CR_wallArea_TableCaption);

                    TableStyle tableStyle = reportStyle.getStyle("tableStyleGrayWhiteBorderUnitRow");
                    // Column widths follow the content and a unit row sits under the header for
                    // all wall tables.
                    tableStyle.calcAutoWidth = true;
                    tableStyle.headerUnitRow = true;

                    AddTableCaption(ReportContent.Walls_x_direction);
                    TableReport wallTable = new TableReport();
                    wallTable.boolFalseVal = CommonText.False;
                    wallTable.boolTrueVal = CommonText.True;
                    wallTable.SetData(wallAreaItem.data[1], tableStyle, wallAreaItem.para[1]);
                    wallTable.CreateTable();
                    AddSubreport(wallTable);

                    AddTableCaption(ReportContent.Walls_y_direction);
                    wallTable = new TableReport();
                    wallTable.boolFalseVal = CommonText.False;
                    wallTable.boolTrueVal = CommonText.True;
                    wallTable.SetData(wallAreaItem.data[2], tableStyle, wallAreaItem.para[2]);
                    wallTable.CreateTable();
                    AddSubreport(wallTable);

                    // Added after both wall tables whatever they contain.
                    AddFootnote(ReportContent.Not_shown_walls_footnote);

                    tableStyle.headerUnitRow = true;
                    //append influence factor tables
                    if (wallAreaItem.data.Count > 4 && wallAreaItem.para.Count > 4)
                    {
                        AddTableCaption(ReportContent.Walls_x_direction);
                        wallTable = new TableReport();
                        wallTable.boolFalseVal = CommonText.False;
                        wallTable.boolTrueVal = CommonText.True;
                        wallTable.SetData(wallAreaItem.data[3], tableStyle, wallAreaItem.para[3]);
                        wallTable.CreateTable();
                        AddSubreport(wallTable);

                        AddTableCaption(ReportContent.Walls_y_direction);
                        wallTable = new TableReport();
                        wallTable.boolFalseVal = CommonText.False;
                        wallTable.boolTrueVal = CommonText.True;
                        wallTable.SetData(wallAreaItem.data[4], tableStyle, wallAreaItem.para[4]);
                        wallTable.CreateTable();
                        AddSubreport(wallTable);
                    }

                    // Ends the wall area part, which this inner try keeps apart from the result
                    // tables that follow.
                    AddSpacer();
                }
                }
                catch (Exception)
                {
                }

                // Text placed before the result tables, after the optional wall area part.
                AddText(SE_DIN_EN_2020.CR_SE_Table_Caption);

                //Ergebnis der Verfahrensanalyse abfragen
                bool seResult = se.EvidenceStatus;

                data = new List<TableData>();

                // Each row gets the norm category, the formatted text and, as its third argument,
                // the negation of conditionResult.
                foreach (SeItem item in se.SimpleList)
                {
                    data.Add(new SimpleEvidenceData(item.normCategory, item.FormattedReportText, !item.conditionResult));
                }

                // The result tables start on a fresh page after the inputs and wall area part.
                AddPageBreak();
                AddTableCaption(SE_DIN_EN_2020.Reportheader_Simple);

                table = new TableReport();
                table.SetData(data, "tableStyleGrayWhiteBorderNoHeader", TableDefinition.simpleEvidenceDefinition);
                table.CreateTable();
                AddSubreport(table);


                data = new List<TableData>();

                foreach (SeItem item in se.AssistList)
                {
                    data.Add(new SimpleEvidenceData(item.normCategory, item.FormattedReportText, !item.conditionResult));
                }

                AddTableCaption(SE_DIN_EN_2020.Reportheader_Assist);

                table = new TableReport();
                table.SetData(data, "tableStyleGrayWhiteBorderNoHeader", TableDefinition.simpleEvidenceDefinition);
                table.CreateTable();
                AddSubreport(table);


                data = new List<TableData>();

                // Only calculation items with reportVisible set are listed, while the simple and
                // assist lists above are reported in full.
                foreach (SeItem item in se.CalcList.FindAll(i => i.reportVisible))
                {
                    data.Add(new SimpleEvidenceData(item.normCategory, item.FormattedReportText, !item.conditionResult));
                }

                AddTableCaption(SE_DIN_EN_2020.Reportheader_Calc);

                table = new TableReport();
                table.SetData(data, "tableStyleGrayWhiteBorderNoHeader", TableDefinition.simpleEvidenceDefinition);
                table.CreateTable();
                AddSubreport(table);

                var momentItem = se.GetById("moment");
                // Needs exactly three tables and a passed evidence; with two or four entries, or a
                // failed check, the whole moment section is left out.
                if (momentItem != null && momentItem.data.Count == 3 && momentItem.para.Count == 3 && seResult)
                {
                    AddPageBreak();
                    AddSectionHeader(SE_DIN_EN_2020.CR_moment_TableCaption);
                    TableStyle tableStyle = reportStyle.getStyle("tableStyleGrayWhiteBorderUnitRow");
                    tableStyle.calcAutoWidth = true;

                    List<ColDesc> colDesc = new List<ColDesc>();
                    colDesc.Add(new ColDesc(ReportContent.X_direction, 4));
                    colDesc.Add(new ColDesc(ReportContent.Y_direction, 4));
                    // The unit row is off only for the summary from data[2], which is shown first;
                    // it is turned back on before the X and Y wall tables from data[0] and
                    // data[1].
                    tableStyle.headerUnitRow = false;
                    table = new TableReport();
                    table.SetData(momentItem.data[2], tableStyle, momentItem.para[2], colDesc);
                    table.CreateTable();
                    AddSubreport(table);
                    tableStyle.headerUnitRow = true;

                    AddTableCaption(ReportContent.Walls_x_direction);
                    table = new TableReport();
                    table.SetData(momentItem.data[0], tableStyle, momentItem.para[0]);
                    table.CreateTable();
                    AddSubreport(table);

                    AddTableCaption(ReportContent.Walls_y_direction);
                    table = new TableReport();
                    table.SetData(momentItem.data[1], tableStyle, momentItem.para[1]);
                    table.CreateTable();
                    AddSubreport(table);

                    // A "*" anywhere in the third column header of the X-direction table adds the
                    // note; a para[0] with fewer than three entries throws here, and the outer
                    // catch then leaves out the closing caption.
                    if (momentItem.para[0][2].headerText.Contains("*"))
                        AddFootnote(SE_DIN_EN_2020.CR_BevelWalls_Note);
                }

                // The caption depends only on EvidenceStatus, read before the tables were built.
                if (seResult) //Ergebnistext
                {
                    AddCaption(SE_DIN_EN_2020.CR_SEResult_success);
                }
                else
                {
                    AddCaption(SE_DIN_EN_2020.CR_SEResult_failed);
                }


            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Releases the components container when disposing managed resources, then lets the base
        /// report free its own.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit and EndInit bracket the setup so the resource values, band list and PDF font
        /// options are applied as one step; Arial and Courier New are never embedded in exported
        /// PDFs.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_DIN_SE));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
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
