/*
 * Adds two tables for one floor: mass and stiffness centre values, then eccentricities. Each table
 * has an x row and a y row built from the floor's computed values. FillMassPointBlock casts
 * CalcVals to DINCompSpecifics_Floor. Any exception, including a failed cast, is swallowed and
 * stops further additions.
 */
using System.ComponentModel;


namespace ZALRINIX
{
    /// <summary>
    /// Dieser Report nimmt die Tabelle des Massenschwerpunkts und der Ausmittung in den Report-Pool der ReportGeneration.
    /// </summary>
    public class CustomReport_MassPoint_DIN1053_1_2D : reportGeneration.ReportDinA4
    {
        /// <summary>
        /// Designer container; released in Dispose only when disposing is true and it is non-null.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CustomReport_MassPoint_DIN1053_1_2D()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Erstellt die Tabelle für Massenschwerpunkt, Steifigkeitsmittelpunkt und Ausmittungen.
        /// </summary>
        public void FillMassPointBlock(Floor f)
        {
            try
            {
                // The cast throws if CalcVals holds another type, and the catch below then ends
                // the method before any caption is added.
                DINCompSpecifics_Floor data = (DINCompSpecifics_Floor)f.CalcVals;

                AddTableCaption("Massenschwerpunkt / Steifigkeitsmittelpunkt");
                SetLastBookmark();

                System.Collections.Generic.List<reportGeneration.TableData> massPointList = new System.Collections.Generic.List<reportGeneration.TableData>();
                // The same data object yields two rows, x first and then y, and that order is the
                // row order of the table.
                massPointList.Add(new MassPointData(data, "x"));
                massPointList.Add(new MassPointData(data, "y"));

                reportGeneration.TableReport tb = new reportGeneration.TableReport();
                // Uses the unit-row style rather than the legend style; the columns come from
                // massPointDefinition.
                tb.SetData(massPointList, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.massPointDefinition);
                tb.CreateTable();
                AddSubreport(tb);

                // eccentricities of floor X,Y
                AddTableCaption("Ausmitten");

                System.Collections.Generic.List<reportGeneration.TableData> excentricitiesList = new System.Collections.Generic.List<reportGeneration.TableData>();
                // The same data object is wrapped again, now as eccentricity rows that have their
                // own column definition.
                excentricitiesList.Add(new ExcentricitiesData(data, "x"));
                excentricitiesList.Add(new ExcentricitiesData(data, "y"));

                tb = new reportGeneration.TableReport();
                tb.SetData(excentricitiesList, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.excentricitiesDefinition);
                tb.CreateTable();
                AddSubreport(tb);
            }
            catch (System.Exception) { }
        }

        /// <summary>
        /// Releases the designer container only when disposing, then always disposes the base
        /// report.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_MassPoint_DIN1053_1_2D));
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
