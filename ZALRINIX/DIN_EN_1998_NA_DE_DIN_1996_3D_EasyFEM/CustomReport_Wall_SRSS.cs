/*
 * Builds a DevExpress report section that lists the wall end forces of one floor of a building.
 * FillSrssTables picks one of three layouts from lc and wall. With lc of -1 it writes one table
 * per result index in a fixed range. With wall of -1 it writes one table for all walls of a single
 * load case. Otherwise it writes a captioned table for a single wall. Rows go to the inherited
 * AddTableReport under one shared header list. Forces come from building.me, and wall names and
 * colours come from the floors of the building cast to Building.
 */
using DIN_EN_1998_NA_DE_basics.P3D.Calculations.Truss2D;
using DevExpress.XtraReports.UI;
using ZALRINIX.Properties;
using reportGeneration;
using System;
using System.ComponentModel;
using System.Collections.Generic;


namespace ZALRINIX
{
    public class CustomReport_Wall_SRSS : ReportDinA4
    {
        /***********************************************************/
        /*                      Daten                              */
        /***********************************************************/
        CustomReport cr;
        /***********************************************************/
        /*                      Code                               */
        /***********************************************************/
        #region CustomReport_Wall_SRSS
        public CustomReport_Wall_SRSS()
        {
            InitializeComponent();
        }
        public CustomReport_Wall_SRSS(CustomReport cr)
        {
            InitializeComponent();
            this.cr = cr;
        }
        #endregion
        #region FillSrssTables
        /// <summary>
        /// Any exception, such as an out-of-range floor, wall or lc index, is swallowed. The report
        /// then keeps whatever tables were already added, without the closing space.
        /// </summary>
        public void FillSrssTables(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building, int floor, int wall, int lc, bool srss, Options opts)
        {
            try
            {
                List<TableData> tdata = null;
                // Selects the result collection that feeds the rows: 0 linear, 1 dynamic, 2
                // building forces, 3 the static combination. With 2 fixed here, each lookup below
                // reads buildingForces.
                int restype = 2;
                List<ColDesc> cd = new List<ColDesc>();
                // The floor label counts from one, so floor 0 prints as 1. The next two groups
                // match the _bottom and _top force triples in each row.
                cd.Add(new ColDesc(string.Format(Text_DIN_EN_comp_common.CR_Label_Stockwerk_n, (floor + 1)), 2));
                cd.Add(new ColDesc(Text_DIN_EN_1998_NA_DE_common.CR_TableRowsCaption_Wandfuss, 3));
                cd.Add(new ColDesc(Text_DIN_EN_1998_NA_DE_common.CR_TableRowsCaption_Wandkopf, 3));
                
                if (lc == -1)//all LCs
                {
                    int start = 0; int end = 0;
                    // srss true gives indices 0 and 1, so two tables. False gives indices 2 to 9,
                    // so eight tables.
                    if (srss) { start = 0; end = 2; } else { start = 2; end = 10; }

                    for (int x = start; x < end; x++)
                    {
                        tdata = new List<TableData>();
                        // The wall count comes from preparedBuilding, but walls are indexed on the
                        // cast Building, so both must hold at least that many walls for this
                        // floor.
                        for (int i = 0; i < building.gm.pm.preparedBuilding.floors[floor].nrwalls; i++)
                        {
                            Wall w = ((Building)building).floors[floor].walls[i];
                            // The row colour follows the wall's material type through the
                            // configured wall colour table.
                            System.Drawing.Color c = Basics.GetMaterialColor(opts.wallColors, w.MaterialType);
                            WallForcesBase wallf = null;
                            if (restype == 0) wallf = building.me.linearForces[x].floorForces[floor].wallForces[i];
                            if (restype == 1) wallf = building.me.dynamicForces[x].floorForces[floor].wallForces[i];
                            if (restype == 2) wallf = building.me.buildingForces[x].floorForces[floor].wallForces[i];
                            if (restype == 3) wallf = building.me.statComb.floorForces[floor].wallForces[i];
                            // A null result is skipped, so a table can have fewer rows than the
                            // floor has walls.
                            if (wallf != null)
                                tdata.Add(new WallForceData_lt(floor, w.NameText, c,
                                    wallf.F_bottom, wallf.Q_bottom, wallf.M_bottom,
                                    wallf.F_top, wallf.Q_top, wallf.M_top));
                        }
                        // A fresh list is built for each x, so each result index gets its own
                        // table with the same header.
                        AddTableReport(50f, 50f, 50f, 40f, tdata, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.wallForceDefinition, cd);
                    }

                }
                else if (wall == -1) //all walls
                {
                    tdata = new List<TableData>();
                    for (int i = 0; i < building.gm.pm.preparedBuilding.floors[floor].nrwalls; i++)
                    {
                        Wall w = ((Building)building).floors[floor].walls[i];
                        System.Drawing.Color c = Basics.GetMaterialColor(opts.wallColors, w.MaterialType);
                        WallForcesBase wallf = null;
                        if (restype == 0) wallf = building.me.linearForces[lc].floorForces[floor].wallForces[i];
                        if (restype == 1) wallf = building.me.dynamicForces[lc].floorForces[floor].wallForces[i];
                        if (restype == 2) wallf = building.me.buildingForces[lc].floorForces[floor].wallForces[i];
                        if (restype == 3) wallf = building.me.statComb.floorForces[floor].wallForces[i];
                        if (wallf != null)
                            tdata.Add(new WallForceData_lt(floor, w.NameText, c,
                                wallf.F_bottom, wallf.Q_bottom, wallf.M_bottom,
                                wallf.F_top, wallf.Q_top, wallf.M_top));
                    }
                    AddTableReport(50f, 50f, 50f, 40f, tdata, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.wallForceDefinition, cd);
                }
                else
                {
                    // The caption always takes its description from buildingForces[lc], whatever
                    // restype is.
                    AddCaption(string.Format(Text_DIN_EN_1998_NA_DE_DIN_1996_3D.FormatString_Kombination_x, building.me.buildingForces[lc].desc));

                    tdata = new List<TableData>();
                    Wall w = ((Building)building).floors[floor].walls[wall];
                    // Unlike the loops above, this row type reads the forces itself from building,
                    // lc, wall, floor and restype.
                    tdata.Add(new WallForceData_DIN_EN_3D(building, opts.wallColors, w, lc, wall, floor, restype));
                    AddTableReport(tdata, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.wallForceDefinition, cd);
                }
                // Runs after whichever layout was chosen, leaving a gap before the next section.
                AddSpace(10);
            }
            catch (Exception)
            {
            }
        }       
        #endregion
        #region Designer
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both constructors call this. It applies the stored resources to the detail band and
        /// registers the detail and margin bands. It also keeps Arial and Courier New from being
        /// embedded in PDF export.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_Wall_SRSS));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { this.Detail, this.TopMargin, this.BottomMargin });
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            this.Version = "16.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
