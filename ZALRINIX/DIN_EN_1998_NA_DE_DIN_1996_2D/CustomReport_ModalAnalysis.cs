/*
 * Writes the modal analysis results table, with one row for the x direction and one for the y
 * direction. It adds a footnote when the torsion condition of the first floor is not met. The
 * column definitions are rebuilt on every call so that the header of column 5 can carry an
 * asterisk in this table only. The footnote text depends on whether the global settings apply the
 * torsion factor. Any exception ends the method quietly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;

using reportGeneration;
using DevExpress.XtraCharts;

namespace ZALRINIX
{
    public class CustomReport_ModalAnalysis : reportGeneration.ReportDinA4
    {
        public CustomReport_ModalAnalysis()
        {
            InitializeComponent();
        }

        #region Methods

        /// <summary>
        /// Fill the table with the results of the modal analysis
        /// </summary>
        /// <param name="building">The building to report</param>
        /// <param name="Globals">The global values, deciding on the torsion factor note</param>
        public void FillModalAnalysis(BuildingDIN_EN_1998_NA_DE_base building, DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals Globals)
        {
            try
            {
                this.AddTableCaption("Ergebnisse der Modalanalyse");
                // The bookmark is set right after the caption, before any table content.
                this.SetLastBookmark();                

                // Only floors[0] decides the torsion condition for the whole table, and the cast
                // requires its CalcVals to be a DIN_EN_CompSpecifics_Floor.
                DIN_EN_CompSpecifics_Floor cvf = (DIN_EN_CompSpecifics_Floor)building.floors[0].CalcVals;
                bool cond = cvf.TorsionCondFulfilled;

                List<ColDesc> coldef = new List<ColDesc>();
                // Each column gets a new ColDesc object. Changing coldef[5] below therefore
                // affects this table's list and not the objects held in
                // TableDefinition.modalAnalysisDefinition.
                foreach (ColDesc c in TableDefinition.modalAnalysisDefinition)
                {
                    coldef.Add(new ColDesc(c));
                }

                if (!cond)
                {
                    // This assumes the definition has at least six columns. The asterisk points to
                    // the footnote added after the table.
                    coldef[5].headerText = "F{_b_}*";
                }

                List<TableData> data = new List<TableData>();

                // The direction strings "x" and "y" choose which values each row reads from the
                // building.
                data.Add(new ModalAnalysisData(building, "x"));
                data.Add(new ModalAnalysisData(building, "y"));

                TableReport table = new TableReport();
                table.SetData(data, "tableStyleGrayWhiteBorderUnitRow", coldef);
                table.CreateTable();
                this.AddSubreport(table);

                // The footnote is written only when the header above was given its asterisk.
                if (!cond)
                {
                    // UseTorsionFactor chooses which of the two footnote texts is written.
                    if (!Globals.UseTorsionFactor)
                        this.AddFootnote("* Das Gebäude erfüllt nicht Bedingung d) aus DIN EN 1998-1 4.3.3.1(8). Trotzdem wurden für den Nachweis nach DIN EN 1998-1 4.3.3.1(9) alle Beanspruchungsgrößen infolge Erdbebeneinwirkung nicht mit 1,25 multipliziert.");
                    else
                        this.AddFootnote("* Das Gebäude erfüllt nicht Bedingung d) aus DIN EN 1998-1 4.3.3.1(8). Für den Nachweis wurden daher nach DIN EN 1998-1 4.3.3.1(9) alle Beanspruchungsgrößen infolge Erdbebeneinwirkung mit 1,25 multipliziert.");
                }

            }
            catch (Exception /*ex*/) { }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up all used resources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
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

        #endregion
    }
}
