using System;
using System.Collections.Generic;
using System.ComponentModel;

using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;

using reportGeneration;

namespace ZALRINIX
{
    /// <summary>
    /// Report block with the centre of mass and centre of stiffness of one floor, optionally
    /// followed by its eccentricities.
    /// </summary>
    public class CustomReport_MassPoint : ReportDinA4
    {
        public CustomReport_MassPoint()
        {
            InitializeComponent();
        }


        #region Methods

        /// <summary>
        /// Fill the table of the centre of mass and the centre of stiffness
        /// </summary>
        /// <param name="f">The floor to report</param>
        /// <param name="ausmitte">Whether the eccentricities are reported as well</param>
        public void FillMassPointBlock(Floor f, bool ausmitte)
        {
            try
            {
                // CalcVals must be a DIN_EN_CompSpecifics_Floor. Otherwise the exception is
                // swallowed and nothing is added.
                DIN_EN_CompSpecifics_Floor calcvals = (DIN_EN_CompSpecifics_Floor)f.CalcVals;
                // The Headers
                this.AddTableCaption("Massenschwerpunkt / Steifigkeitsmittelpunkt");
                // The bookmark goes to the caption added just above.
                this.SetLastBookmark();
                
                // the table itself
                List<TableData> data = new List<TableData>();
                // One row per axis, x first, then y.
                data.Add(new MassPointData_DIN_EN_2D(calcvals, "x"));
                data.Add(new MassPointData_DIN_EN_2D(calcvals, "y"));

                TableReport table = new TableReport();
                table.SetData(data, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.massPointDefinition);
                table.CreateTable();
                this.AddSubreport(table);

                // The eccentricity block is appended after the table and is built from the same
                // floor values.
                if (ausmitte)
                {
                    CustomReport_Ausmitten ausmitten = new CustomReport_Ausmitten();
                    ausmitten.FillData(calcvals);
                    this.AddSubreport(ausmitten);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_MassPoint));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_MassPoint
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
