/*
 * Builds the wall-force tables of the report, one table per storey, with the forces at the wall
 * foot and the wall head. FillForceTable picks a single wall or every wall of the storey. It takes
 * the force set named by resType from the building's results and turns each wall into a table row.
 * It then adds a two-level header, a PDF bookmark and some spacing. Any error is written into the
 * report as text and does not stop the report.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

using reportGeneration;

namespace ZALRINIX
{
    /// <summary>
    /// DevExpress Report to generate wall force tables with the forces at wall foot and wall head
    /// </summary>
    public class CustomReport_WallForce_DIN_EN_3D : ReportDinA4
    {
        /// <summary>
        /// Held for the report context; FillForceTable takes the building and options as parameters
        /// instead.
        /// </summary>
        private CustomReport cr;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor of CustomReport
        /// </summary>
        public CustomReport_WallForce_DIN_EN_3D()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor of CustomReport
        /// </summary>
        /// <param name="cr">CustomReport</param>
        public CustomReport_WallForce_DIN_EN_3D(CustomReport cr)
        {
            InitializeComponent();
            this.cr = cr;
        }

        /// <summary>
        /// Fills force table for one storey in report
        /// </summary>
        /// <param name="building">BuildingData</param>   
        /// <param name="floor">floor level</param>
        /// <param name="wall">wall number</param>
        /// <param name="lc">load case</param>
        /// <param name="resType">result type</param>
        /// <param name="opts">Options</param>
        public void FillForceTable(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building, int floor, int wall, int lc, int resType, Options opts)
        {            
            //fill datasource

            try
            {
                string lcName = "";
                // resType selects the result family: 0 linear and 1 dynamic load cases use the
                // long load-case name, 2 uses the description of the building force; for 3 the
                // name stays empty.
                if (resType == 0) lcName = DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.GetLongLoadcaseName(lc, true, building);
                if (resType == 1) lcName = DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.GetLongLoadcaseName(lc, false, building);
                if (resType == 2) lcName = building.me.buildingForces[lc].desc;
                List<TableData> wfData = new List<TableData>();

                // A wall index of -1 or lower means all walls of the storey; otherwise only the
                // given wall becomes a row.
                if (wall > -1)
                {
                    var wa = building.floors[floor].walls[wall];
                    wfData.Add(new WallForceData_DIN_EN_3D(building, opts.wallColors, wa, lc, wall, floor, resType));
                }
                else
                {
                    // The loop runs to the prepared building's wall count and indexes walls and
                    // forces with the same i, so the lists must line up by position.
                    for (int i = 0; i < building.gm.pm.preparedBuilding.floors[floor].nrwalls; i++)
                    {
                        var wa = building.floors[floor].walls[i];
                        Color cRand = Basics.GetMaterialColor(opts.wallColors, wa.MaterialType);
                        WallForcesBase f = null;
                        // resType 0 to 3 choose linear, dynamic, building or static combination
                        // forces; any other value leaves f null and the wall is skipped.
                        if (resType == 0) f = building.me.linearForces[lc].floorForces[floor].wallForces[i];
                        if (resType == 1) f = building.me.dynamicForces[lc].floorForces[floor].wallForces[i];
                        if (resType == 2) f = building.me.buildingForces[lc].floorForces[floor].wallForces[i];
                        if (resType == 3) f = building.me.statComb.floorForces[floor].wallForces[i];
                        if (f != null)
                        {
                            wfData.Add(new WallForceData_lt(floor, wa.NameText, cRand, f.F_bottom, f.Q_bottom, f.M_bottom, f.F_top, f.Q_top, f.M_top));
                        }
                        
                    }
                }

                //definition of double header definition
                List<ColDesc> colHead = new List<ColDesc>();
                // Upper header row: a storey caption numbered from 1 (floor 0 shows as storey 1),
                // then captions for wall foot and wall head, each with its count.
                colHead.Add(new ColDesc(string.Format(Properties.Text_DIN_EN_comp_common.CR_Label_Stockwerk_n, floor + 1), 2));
                colHead.Add(new ColDesc(Properties.Text_DIN_EN_1998_NA_DE_common.CR_TableRowsCaption_Wandfuss, 3));
                colHead.Add(new ColDesc(Properties.Text_DIN_EN_1998_NA_DE_common.CR_TableRowsCaption_Wandkopf, 3));


                // Linear and dynamic results use the _char column definition; building and
                // combination forces use the plain one.
                if (resType == 0 || resType == 1)
                {
                    //creates tabular report                    
                    AddTableReport(50, 50, 50, 40, wfData, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.wallForceDefinition_char, colHead);
                }
                else
                {
                    //creates tabular report                    
                    AddTableReport(50, 50, 50, 40, wfData, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.wallForceDefinition, colHead);
                }

                //for bookmark in pdf
                SetLastBookmark(string.Format(Properties.Text_DIN_EN_comp_common.CR_Label_Stockwerk_n, floor + 1));
                // Spacing between this storey's table and the next content.
                AddSpace(10);
            }
            catch (Exception ex)
            {
                // The exception text takes the table's place in the report.
                AddText(ex.Message);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_WallForce_DIN_EN_3D));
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
    }
}
