/*
 * Adds to a DIN A4 report one table of support forces for a chosen floor, for one load case and
 * one result kind. FillForceTable picks caption text from the result kind. When asked for all
 * supports, it reads each support's forces from the matching result set and turns them into one
 * colored row of bottom and top values. All rows share a single table under a header grouping
 * support foot and head columns, followed by a floor bookmark and spacing. Errors are caught, and
 * their message is written into the report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using reportGeneration;
using System.Drawing;

namespace ZALRINIX
{
    /// <summary>
    /// Report section listing the support forces of a floor.
    /// </summary>
    public class CustomReport_SupportForce : ReportDinA4
    {
        /// <summary>
        /// Parent report passed to the second constructor; it stays null when the parameterless
        /// constructor is used.
        /// </summary>
        CustomReport cr;
        private System.ComponentModel.IContainer components;
        
        public CustomReport_SupportForce()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public CustomReport_SupportForce(CustomReport cr)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.cr = cr;
        }

        /// <summary>
        /// resType picks the result set: 0 is linear and 1 is non linear, both for load case lc. 2
        /// is the envelope of both for lc, and 3 is the envelope of the statistical combinations,
        /// which does not index by lc.
        /// </summary>
        public void FillForceTable(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building, int floor, int support, int lc, int resType, Options opts)
        {
            // Any exception ends filling without reaching the caller; its message is added to the
            // report, and the bookmark and trailing space are then not added.
            try
            {
                string caption = "";
                

                // Only result kinds 0 to 2 set a caption; kind 3 leaves it empty.
                switch (resType)
                {
                    case 0: // 0 = linear
                        caption = DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.GetLongLoadcaseName(lc, true, building);
                        break;
                    case 1: // 1 = non linear
                        caption = DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.GetLongLoadcaseName(lc, false, building);
                        break;
                    case 2: // 2 = envelope
                        caption = building.me.buildingForces[lc].desc;
                        break;
                }

                List<TableData> table = new List<TableData>();
                // Only -1, meaning all supports, builds a table; any other value adds just the
                // bookmark and spacing below.
                if (support == -1)
                {
                    if (building.pm.preparedBuilding.floors[floor].nrsupports > 0)
                    {
                        table = new List<TableData>();
                        // The loop bound comes from the prepared building, so building.floors and
                        // every force set must hold at least nrsupports entries for this floor.
                        for (int i = 0; i < building.pm.preparedBuilding.floors[floor].nrsupports; i++)
                        {
                            Support supportstr = building.floors[floor].supports[i];
                            // The row color follows the support's material and the wall color
                            // options.
                            Color sectionColor = Basics.GetSupportMaterialColor(opts.wallColors, supportstr.MaterialType);
                            SupportForcesBase forces = null;
                            switch (resType)
                            {
                                case 0: // 0 = linear
                                    forces = building.me.linearForces[lc].floorForces[floor].supportForces[i];
                                    break;
                                case 1: // 1 = non linear
                                    forces = building.me.dynamicForces[lc].floorForces[floor].supportForces[i];
                                    break;
                                case 2: // buildingforce: envelope of linear and non linear:
                                    forces = building.me.buildingForces[lc].floorForces[floor].supportForces[i];
                                    break;
                                case 3: // buildingforce: envelope stat. combinations:
                                    forces = building.me.statComb.floorForces[floor].supportForces[i];
                                    break;
                            }

                            // A support with no result for this kind is left out of the table, so
                            // row count can be below nrsupports.
                            if (forces != null)
                                table.Add(new SupportForceData_lt(floor, i, sectionColor, forces.Nx_bottom, forces.Nx_bottom, forces.Nx_top, forces.Qy_bottom, forces.Qy_top, forces.Qz_bottom, forces.Qz_top, forces.Mx_bottom, forces.Mx_top, forces.My_bottom, forces.My_top, forces.Mz_bottom, forces.Mz_top));
                        }
                        // The header groups 12 columns: 2 under the floor label, then 5 for the
                        // support foot and 5 for the support head; floor + 1 turns index 0 into
                        // number 1.
                        List<ColDesc> header = new List<ColDesc>();
                        header.Add(new ColDesc(String.Format(ZALRINIX.Properties.Text_DIN_EN_comp_common.CR_Label_Stockwerk_n, floor + 1), 2));
                        header.Add(new ColDesc(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_common.CR_TableRowsCaption_Stuetzenfuss, 5));
                        header.Add(new ColDesc(ZALRINIX.Properties.Text_DIN_EN_1998_NA_DE_common.CR_TableRowsCaption_Stuetzenkopf, 5));
                        // Unlike the joist report, the spacing here comes before the one table
                        // rather than after each table.
                        this.AddSpace(10);
                        // Linear and non linear results use the _char layout, while both envelope
                        // kinds use the plain extended layout.
                        if (resType == 0 || resType == 1)
                            this.AddTableReport(50, 50, 50, 40, table, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.supportForceExtDefinition_char, header);
                        else
                            this.AddTableReport(50, 50, 50, 40, table, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.supportForceExtDefinition, header);
                    }
                }
                // The bookmark carries the same floor label as the table header.
                this.SetLastBookmark(String.Format(ZALRINIX.Properties.Text_DIN_EN_comp_common.CR_Label_Stockwerk_n, floor + 1));
                this.AddSpace(10);
            }
            catch (Exception ex)
            {
                // Writing the message into the report keeps filling from throwing to the caller,
                // but the section then ends without its bookmark and spacing.
                AddText(ex.Message);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on explicit disposal and only if it exists,
            // before the base report cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_WallForce_DIN_EN_3D));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_SupportForce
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
