using System;
using System.Collections.Generic;
using System.ComponentModel;
using reportGeneration;

namespace ZALRINIX
{
    /// <summary>
    /// Dieser Report nimmt die Tabelle der Ergebnisse der Modalanalyse in den Report-Pool der ReportGeneration.
    /// </summary>
    public class CustomReport_ModalAnalysis_DIN1053_1_2D : reportGeneration.ReportDinA4
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CustomReport_ModalAnalysis_DIN1053_1_2D()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Diese Methode erstellt die Tabelle der Ergebnisse der Modalanalyse.
        /// </summary>
        public void FillModalAnalysis(BuildingDINcomp_base building, DIN4149_comp_base.DIN4149_comp_globals Globals)
        {
            try
            {
                AddTableCaption("Ergebnisse der Modalanalyse");
                SetLastBookmark();

                // The torsion condition counts only when the global switch is on and the building
                // meets it. If either is false, the table gets the starred header and a footnote.
                bool torsionCondFulfilled = Globals.UseTorsionFactor && building.TorsionCondFulfilled;
                List<ColDesc> colDescriptions = new List<ColDesc>();

                // New ColDesc objects are built from the shared definition, and only these new
                // objects are edited below.
                foreach (ColDesc col in TableDefinition.modalAnalysis4149Definition)
                {
                    colDescriptions.Add(new ColDesc(col));
                }

                // das gleiche gilt für die Tabellenüberschrift einer EC-Norm: Wenn kein Torsionsfaktor angewendet wird, dann ist Fb für das Erdbeben ohne Torsionsfaktor gemeint, deshalb muss das auch entsprechend dargestellt werden
                if (!torsionCondFulfilled)
                {
                    // Index 4 is taken as the Fb column, so the definition needs at least five
                    // columns. The asterisk refers to the footnote added after the table.
                    colDescriptions[4].headerText = "F{_b_}*";
                }

                List<TableData> modalList = new List<TableData>();
                // One row per axis, x before y.
                modalList.Add(new ModalAnalysisData_DIN1053_1_2D(building, "x"));
                modalList.Add(new ModalAnalysisData_DIN1053_1_2D(building, "y"));

                TableReport tb = new TableReport();
                tb.SetData(modalList, "tableStyleGrayWhiteBorderUnitRow", colDescriptions);
                tb.CreateTable();
                AddSubreport(tb);

                // vgl. Anlage 2 EC 8 Nationaler Anhang, 2.4.5 Regeln für einachsiges Gebäude
                if (!torsionCondFulfilled)
                {
                    // With the switch off, the resource text is added. With the switch on but the
                    // condition not met, the fixed note about multiplying by 1,25 is added
                    // instead.
                    if (!Globals.UseTorsionFactor)
                    {
                        AddText(Properties.Text_DIN1053_1_2D.CR_ModalAnalysis_InfoTxt_Torsionsfaktor);
                    }
                    else
                    {
                        AddText("* Das Gebäude erfüllt nicht Bedingung c) aus DIN 4149:2005-04 6.2.2.4.2(3). Für den Nachweis wurden daher nach DIN 4149:2005-04 6.2.2.4.2(8) alle Beanspruchungsgrößen infolge Erdbebeneinwirkung mit 1,25 multipliziert.");
                    }
                }
            }
            catch (Exception) { }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Codedesigner generierter Code

        /// <summary>
        /// Wird zum Erstellen des Designers und seiner (benutzerdefinierten) Komponenten benötigt.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_ModalAnalysis_DIN1053_1_2D));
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
        #endregion
    }
}
