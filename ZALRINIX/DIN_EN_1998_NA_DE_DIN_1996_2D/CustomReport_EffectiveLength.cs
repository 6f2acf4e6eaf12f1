/*
 * Builds the report chapter on effective buckling lengths for earthquake design from the walls of
 * the first floor. Only supporting walls with DIN EN masonry material get a row. Footnotes after
 * the table explain fallback cases and state which code clause the chosen length method follows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using reportGeneration;

namespace ZALRINIX
{
    public class CustomReport_EffectiveLength_DIN_EN_2D : ReportDinA4
    {
        private IContainer components;

        public CustomReport_EffectiveLength_DIN_EN_2D()
        {
            InitializeComponent();
        }

        /// <summary>
        /// If an exception occurs, its message is added to the report as text, so a partly built
        /// chapter still shows why it stopped.
        /// </summary>
        public void FillEffectiveLengthTable(Building b, Options opts,
            DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals Globals)
        {
            try
            {
                AddChapterHeader("Schlankheit (Erdbeben)");
                SetLastBookmark();

                bool isPerpendicularFastening = false;
                List<TableData> lData = new List<TableData>();
                // Only floors[0] is examined, so walls on the other floors never appear in this
                // table.
                foreach (Wall w in b.floors[0].walls)
                {
                    if (w.Material is MaterialCommonMasonryDIN_EN && w.IsSupporting)
                    {
                        lData.Add(new EffectiveLengthData(w, b, opts.wallColors));

                        // Assumes that CalcVals of these walls is already filled as
                        // DIN_EN_CompSpecifics_Wall. A single wall whose length check failed is
                        // enough for the two-sided support footnote to appear once.
                        if (((DIN_EN_CompSpecifics_Wall)w.CalcVals).bLengthFailed)
                            isPerpendicularFastening = true;
                    }
                }

                TableReport rEffectiveLength = new TableReport();
                rEffectiveLength.SetData(lData, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.effectiveLengthDefinition);
                rEffectiveLength.CreateTable();

                this.AddSubreport(rEffectiveLength);

                if (isPerpendicularFastening)
                    AddFootnote("*Mindestens eine der als haltend angegebenen Wände liegt parallel zu oder zu weit entfernt von der haltenden Wand. Die Knicklängen der betroffenen Wände werden auf der sicheren Seite über eine 2-seitige Halterung ermittelt.");

                // Only two method values produce a footnote; any other value leaves the table
                // without a clause reference.
                if (Globals.EffectiveLengthMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_effectiveLength_Method.normal)
                    AddFootnote("Ermittlung der Knicklänge nach DIN EN 1996-1-1 Abschnitt 5.5.1.2");
                else if (Globals.EffectiveLengthMethod == DIN_EN_1998_NA_DE_basics.DIN_EN_1998_NA_DE_globals.DIN_EN_effectiveLength_Method.simplified)
                    AddFootnote("Ermittlung der Knicklänge nach DIN EN 1996-1-1/NA NCI zu 5.5.1.2");
            }
            catch (Exception ex) { AddText(ex.Message); }
        }

        /// <summary>
        /// Same disposal pattern as the other custom reports: the designer components are disposed
        /// first, then the base report.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.HeightF = 113.8958F;
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport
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
