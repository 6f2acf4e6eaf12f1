/*
 * Builds a report of internal forces for the walls and supports of one storey by adding one table
 * subreport per table to this report. The caller picks the mode with the lc and wall indices. It
 * can show every combination in a range, or every wall for one combination, or a single wall for
 * one combination. In each mode a single list of row objects is cleared, filled and handed to a
 * new TableReport, which then builds its table before it is added as a subreport.
 */
namespace ZALRINIX
{
    /// <summary>
    /// Ein Custom-Report für die SRSS-Kombinationen setzt sich aus mehreren Subreports zusammen.
    /// </summary>
    public class CustomReport_SRSS_DIN_EN_3D : reportGeneration.ReportDinA4
    {
        private CustomReport cr;
        /// <summary>
        /// Container that Dispose releases when disposing and the container is set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Ein Standard-Report erzeugt.
        /// </summary>
        public CustomReport_SRSS_DIN_EN_3D()
        : base()
        {
            // Sets up the Detail band and the margin bands from the resources before
            // FillSrssTables adds any subreport.
            InitializeComponent();
        }

        /// <summary>
        /// Ein Report mit Referenz auf den Custom-Report
        /// </summary>
        /// <param name="cr"></param>
        public CustomReport_SRSS_DIN_EN_3D(CustomReport cr)
        : base()
        {
            InitializeComponent();
            this.cr = cr;
        }

        /// <summary>
        /// Es werden die Subreports mit den Schnittgrößen der Wände und Stützen eines Stockwerks hinzugefügt,
        /// je nach Auswahl für mehrere Kombinationen, für alle Wände einer Kombination oder für eine einzelne Wand.
        /// </summary>
        /// <param name="building">Tragwerk.</param>
        public void FillSrssTables(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building, int floor, int wall, int lc, bool srss, Options opts)
        {
            // Any exception inside this block is caught and dropped without rethrow. A failure
            // part way through keeps the subreports already added, and the caller gets no sign of
            // it.
            try
            {
                // The same list is cleared and refilled for every table built below, whether it
                // holds wall rows or support rows.
                System.Collections.Generic.List<reportGeneration.TableData> lstTable = new System.Collections.Generic.List<reportGeneration.TableData>();
                // Passed to every row object, both walls and supports.
                int indentBlock = 2;

                System.Collections.Generic.List<reportGeneration.ColDesc> leftCols;

                leftCols = new System.Collections.Generic.List<reportGeneration.ColDesc>();
                // The storey label is one-based: floor 0 is shown as storey 1. The same left
                // header is used for every wall table in all three modes.
                leftCols.Add(new reportGeneration.ColDesc(string.Format(Properties.Text_DIN_EN_comp_common.CR_Label_Stockwerk_n, floor + 1), 2));
                leftCols.Add(new reportGeneration.ColDesc(Properties.Text_DIN_EN_1998_NA_DE_common.CR_TableRowsCaption_Wandfuss, 3));
                leftCols.Add(new reportGeneration.ColDesc(Properties.Text_DIN_EN_1998_NA_DE_common.CR_TableRowsCaption_Wandkopf, 3));

                // lc == -1 is checked first, so in that mode wall is ignored. wall == -1 is only
                // looked at when a single combination is given.
                if (lc == -1)
                {
                    int start = 0;
                    int end = 0;
                    // d is used as the combination index. srss == true gives d = 0 and 1 (two
                    // tables per element type). false gives d = 2 to 9 (eight tables).
                    if (srss)
                    {
                        start = 0;
                        end = 2;
                    }
                    else
                    {
                        start = 2;
                        end = 10;
                    }
                    for (int d = start; d < end; d++)
                    {
                        // Clearing first keeps the rows of the previous combination out of this
                        // table.
                        lstTable.Clear();
                        // The wall count comes from building.gm.pm.preparedBuilding, while the
                        // Wall objects are taken by the same index from
                        // building.floors[floor].walls.
                        for (int i = 0; i < building.gm.pm.preparedBuilding.floors[floor].nrwalls; i++)
                        {
                            Wall w = building.floors[floor].walls[i];
                            lstTable.Add(new WallForceData_DIN_EN_3D(building, opts.wallColors, w, d, i, floor, indentBlock));
                        }

                        reportGeneration.TableReport report;
                        report = new reportGeneration.TableReport();
                        report.SetData(lstTable, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.wallForceDefinition, leftCols);
                        report.CreateTable();

                        AddSubreport(report);

                        // The support count is read from building.pm.preparedBuilding. With zero
                        // supports no support table is added, so a storey without supports gets
                        // only wall tables.
                        if (building.pm.preparedBuilding.floors[floor].nrsupports > 0)
                        {
                            lstTable.Clear();
                            for (int i = 0; i < building.pm.preparedBuilding.floors[floor].nrsupports; i++)
                            {
                                Support s = building.floors[floor].supports[i];
                                lstTable.Add(new SupportForceData_DIN_EN_3D(building, opts.wallColors, s, d, i, floor, indentBlock));
                            }

                            System.Collections.Generic.List<reportGeneration.ColDesc> leftColsSupport;

                            // The support header uses foot and head captions for supports and
                            // passes 5 with them, where the wall header passes 3. It goes with the
                            // different table definition used below.
                            leftColsSupport = new System.Collections.Generic.List<reportGeneration.ColDesc>();
                            leftColsSupport.Add(new reportGeneration.ColDesc(string.Format(Properties.Text_DIN_EN_comp_common.CR_Label_Stockwerk_n, floor + 1), 2));
                            leftColsSupport.Add(new reportGeneration.ColDesc(Properties.Text_DIN_EN_1998_NA_DE_common.CR_TableRowsCaption_Stuetzenfuss, 5));
                            leftColsSupport.Add(new reportGeneration.ColDesc(Properties.Text_DIN_EN_1998_NA_DE_common.CR_TableRowsCaption_Stuetzenkopf, 5));

                            reportGeneration.TableReport reportSupport;
                            reportSupport = new reportGeneration.TableReport();
                            reportSupport.SetData(lstTable, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.supportForceExtDefinition, leftColsSupport);
                            reportSupport.CreateTable();

                            AddSubreport(reportSupport);
                        }
                    }
                }
                else if (wall == -1)
                {
                    // Same wall and support tables as one pass of the loop above, but for the
                    // single combination lc.
                    lstTable.Clear();
                    for (int i = 0; i < building.gm.pm.preparedBuilding.floors[floor].nrwalls; i++)
                    {
                        Wall w = building.floors[floor].walls[i];
                        lstTable.Add(new WallForceData_DIN_EN_3D(building, opts.wallColors, w, lc, i, floor, indentBlock));
                    }

                    reportGeneration.TableReport report;
                    report = new reportGeneration.TableReport();
                    report.SetData(lstTable, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.wallForceDefinition, leftCols);
                    report.CreateTable();

                    AddSubreport(report);

                    // As in the combination loop, a support table is added only when the storey
                    // has supports.
                    if (building.pm.preparedBuilding.floors[floor].nrsupports > 0)
                    {
                        lstTable.Clear();
                        for (int i = 0; i < building.pm.preparedBuilding.floors[floor].nrsupports; i++)
                        {
                            Support s = building.floors[floor].supports[i];
                            lstTable.Add(new SupportForceData_DIN_EN_3D(building, opts.wallColors, s, lc, i, floor, indentBlock));
                        }

                        System.Collections.Generic.List<reportGeneration.ColDesc> leftColsSupport;

                        leftColsSupport = new System.Collections.Generic.List<reportGeneration.ColDesc>();
                        leftColsSupport.Add(new reportGeneration.ColDesc(string.Format(Properties.Text_DIN_EN_comp_common.CR_Label_Stockwerk_n, floor + 1), 2));
                        leftColsSupport.Add(new reportGeneration.ColDesc(Properties.Text_DIN_EN_1998_NA_DE_common.CR_TableRowsCaption_Stuetzenfuss, 5));
                        leftColsSupport.Add(new reportGeneration.ColDesc(Properties.Text_DIN_EN_1998_NA_DE_common.CR_TableRowsCaption_Stuetzenkopf, 5));

                        reportGeneration.TableReport reportSupport;
                        reportSupport = new reportGeneration.TableReport();
                        reportSupport.SetData(lstTable, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.supportForceExtDefinition, leftColsSupport);
                        reportSupport.CreateTable();

                        AddSubreport(reportSupport);
                    }
                }
                else
                {
                    // Caption hinzufügen
                    AddCaption(
                        string.Format(
                        Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.FormatString_Kombination_x,
                        building.me.buildingForces[lc].desc));

                    // Only this mode puts a caption above the table, naming
                    // building.me.buildingForces[lc].desc. An lc or wall index out of range throws
                    // and ends up in the catch.
                    lstTable.Clear();
                    Wall w = building.floors[floor].walls[wall];
                    // The wall's own index is passed as the row index, so the row matches its
                    // position in the all-walls table.
                    lstTable.Add(new WallForceData_DIN_EN_3D(building, opts.wallColors, w, lc, wall, floor, indentBlock));

                    reportGeneration.TableReport report;
                    report = new reportGeneration.TableReport();
                    report.SetData(lstTable, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.wallForceDefinition, leftCols);
                    report.CreateTable();

                    // This mode adds no support table, even when the storey has supports.
                    AddSubreport(report);
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit dispose (disposing == true) and only
            // when it is set.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base report is always disposed, even when components is null.
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_SRSS_DIN_EN_3D));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();

            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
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
