/*
 * Adds to a DIN A4 report one force table per joist of a chosen floor, for one load case and one
 * result kind. FillForceTable first picks caption text from the result kind. When asked for all
 * joists, it walks the floor's joist count and reads each joist's forces from the matching result
 * set on the building. Each joist's element results become colored rows under a numbered caption
 * and a header in three groups. A floor bookmark and spacing close the section.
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
    /// Report section listing the joist forces of a floor.
    /// </summary>
    public class CustomReport_JoistForce : ReportDinA4
    {
        /// <summary>
        /// Parent report passed to the second constructor; it stays null when the parameterless
        /// constructor is used.
        /// </summary>
        CustomReport cr;
        private System.ComponentModel.IContainer components;

        public CustomReport_JoistForce()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public CustomReport_JoistForce(CustomReport cr)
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
        public void FillForceTable(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building, int floor, int joist, int lc, int resType, Options opts)
        {
            // An exception at any step ends filling with nothing shown in the report or passed to
            // the caller, and the bookmark and spacing below are then not added.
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
                // Only -1, meaning all joists, produces tables; any other joist value adds just
                // the bookmark and spacing below.
                if (joist == -1)
                {
                    if (building.pm.preparedBuilding.floors[floor].nrjoists > 0)
                    {
                        // The count comes from the prepared building while joist data comes from
                        // building.floors and the force sets, so each must hold at least nrjoists
                        // entries for this floor.
                        for (int j = 0; j < building.pm.preparedBuilding.floors[floor].nrjoists; j++)
                        {
                            // A new list for every joist keeps each joist's element rows in a
                            // table of its own.
                            table = new List<TableData>();

                            Joist joiststr = building.floors[floor].joists[j];
                            // The row color depends on the joist's material and the wall color
                            // options.
                            Color sectionColor = Basics.GetJoistMaterialColor(opts.wallColors, joiststr.MaterialType);
                            JoistForcesBase forces = null;
                            switch (resType)
                            {
                                case 0: // 0 = linear
                                    forces = building.me.linearForces[lc].floorForces[floor].joistForces[j];
                                    break;
                                case 1: // 1 = non linear
                                    forces = building.me.dynamicForces[lc].floorForces[floor].joistForces[j];
                                    break;
                                case 2: // buildingforce: envelope of linear and non linear:
                                    forces = building.me.buildingForces[lc].floorForces[floor].joistForces[j];
                                    break;
                                case 3: // buildingforce: envelope stat. combinations:
                                    forces = building.me.statComb.floorForces[floor].joistForces[j];
                                    break;
                            }

                            // A joist with no result for this kind gets no caption and no table.
                            if (forces != null)
                            {
                                foreach (JoistEleForces elef in forces.eleResults)
                                {
                                    table.Add(new JoistForceData(elef, sectionColor));
                                }
                                // The stored joist index is zero based, so index 0 is printed as
                                // joist 1.
                                this.AddCaption(String.Format(ZALRINIX.Properties.Text_Common.FormatString_Joist_with_number, (forces.joist + 1).ToString()));
                                List<ColDesc> header = new List<ColDesc>();
                                // The header groups 13 columns: 3 under the floor label, then 5
                                // for element start and 5 for element end; floor + 1 turns index 2
                                // into number 3.
                                header.Add(new ColDesc(String.Format(ZALRINIX.Properties.Text_DIN_EN_comp_common.CR_Label_Stockwerk_n, floor + 1), 3));
                                header.Add(new ColDesc(ZALRINIX.Properties.ReportCaption.Elementanfang, 5));
                                header.Add(new ColDesc(ZALRINIX.Properties.ReportCaption.Elementende, 5));
                                // Linear and non linear results use the _char table layout, while
                                // both envelope kinds use the plain layout.
                                if (resType == 0 || resType == 1)
                                    this.AddTableReport(50, 50, 50, 40, table, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.joistForceDefinition_char, header);
                                else
                                    this.AddTableReport(50, 50, 50, 40, table, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.joistForceDefinition, header);
                            }
                        }
                    }
                }
                // The bookmark carries the same floor label as the table header.
                this.SetLastBookmark(String.Format(ZALRINIX.Properties.Text_DIN_EN_comp_common.CR_Label_Stockwerk_n, floor + 1));
                this.AddSpace(10);
            }
            catch (Exception)
            {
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
            // CustomReport_JoistForce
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
