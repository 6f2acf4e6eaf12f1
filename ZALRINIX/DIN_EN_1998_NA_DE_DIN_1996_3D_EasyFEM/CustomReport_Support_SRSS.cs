/*
 * Writes the internal forces of all supports on one floor into the report, as one table per
 * combination with one row per support. FillSrssTables either steps through a fixed combination
 * range (0 and 1 when srss is true, 2 to 9 otherwise) or prints only the combination lc. Each row
 * is built from the support's bottom and top forces and coloured by its material. The number of
 * supports comes from building.pm.preparedBuilding, while the support objects come from the
 * building cast to Building, so both must list a floor's supports in the same order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using reportGeneration;
using Basics;
using ZALRINIX.Properties;

namespace ZALRINIX
{
    /// <summary>
    /// A4 report section for support forces. The caller creates it, optionally passing the parent
    /// CustomReport, and then calls FillSrssTables.
    /// </summary>
    public class CustomReport_Support_SRSS : ReportDinA4
    {
        /// <summary>
        /// Parent report passed to the second constructor; the parameterless constructor leaves it
        /// null.
        /// </summary>
        CustomReport cr;
        /// <summary>
        /// Designer component container; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Konstruktoren
        public CustomReport_Support_SRSS()
        {
            InitializeComponent();
        }

        public CustomReport_Support_SRSS(CustomReport cr) 
        {
            InitializeComponent();
            this.cr = cr;
        }
        #endregion

        #region Functions to add Tables to a Report
        /// <summary>
        /// Print all supports of a floor.
        /// </summary>
        public void FillSrssTables(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building, int floor, int support, int lc, bool srss, Options opts)
        {
            // floor is zero-based. With lc == -1 a range of combinations is printed. With any
            // other lc, support must be -1 for combination lc to be printed; any other support
            // value adds only the closing space.
            try
            {
                List<TableData> data = null;
                // Chooses which result set is read. With the value 2, forces come from
                // building.me.buildingForces, indexed by combination.
                int anaType = 2;

                // Check if a load case is selcted 
                if(lc == -1)
                {
                    // load case for elastic or srss
                    int start = 0;
                    int end = 0;

                    // srss
                    if (srss)
                    {
                        // SRSS range: combinations 0 and 1, because end is exclusive.
                        start = 0;
                        end = 2;
                    }
                    // elastic
                    else
                    {
                        // Elastic range: combinations 2 through 9, which gives eight tables for
                        // the floor.
                        start = 2;
                        end = 10;
                    }


                    for (int co = start; co < end; co++)
                    {
                        // A floor without supports adds no table for this combination.
                        if (building.pm.preparedBuilding.floors[floor].nrsupports > 0)
                        {
                            // One list per combination, so all supports of the floor end up as
                            // rows of a single table.
                            data = new List<TableData>();

                            for (int k = 0; k < building.pm.preparedBuilding.floors[floor].nrsupports; k++)
                            {
                                Support s = ((Building)building).floors[floor].supports[k];
                                // The row colour follows the support's material, looked up in the
                                // wall colour options.
                                Color col = Basics.GetSupportMaterialColor(opts.wallColors, s.MaterialType);

                                // Get the output result from the result class


                                SupportForcesBase tempFE = null;

                                // Load case-wise analysis
                                if (anaType == 0)
                                {
                                    tempFE = building.me.linearForces[co].floorForces[floor].supportForces[k];
                                }
                                // Mode-wise analysis
                                else if (anaType == 1)
                                {
                                    tempFE = building.me.dynamicForces[co].floorForces[floor].supportForces[k];
                                }
                                // Combination-wise analysis
                                else if (anaType == 2)
                                {
                                    // Result for support k of this floor in combination co.
                                    tempFE = building.me.buildingForces[co].floorForces[floor].supportForces[k];
                                }
                                // Forces midrange-wise analysis
                                else if (anaType == 3)
                                {
                                    tempFE = building.me.statComb.floorForces[floor].supportForces[k];
                                }


                                // Create a tabeldata object
                                if (tempFE != null)
                                {
                                    // A support with a null result gets no row, so the table can
                                    // have fewer rows than nrsupports. The row keeps the
                                    // zero-based floor and support indices alongside the axial
                                    // forces, shear forces and moments at bottom and top.
                                    data.Add(new SupportForceData_lt(floor, k, col,
                                      tempFE.Nx_bottom, tempFE.Nx_bottom, tempFE.Nx_top,
                                      tempFE.Qy_bottom, tempFE.Qy_top, tempFE.Qz_bottom, tempFE.Qz_top,
                                      tempFE.Mx_bottom, tempFE.Mx_top, tempFE.My_bottom, tempFE.My_top, tempFE.Mz_bottom, tempFE.Mz_top));
                                }

                            }

                            List<ColDesc> cols = new List<ColDesc>();
                            // Header groups: the floor label spans 2 columns, then support foot
                            // and support head span 5 columns each. Floor 0 is labelled 1.
                            cols.Add(new ColDesc(String.Format(Text_DIN_EN_comp_common.CR_Label_Stockwerk_n, floor + 1), 2));
                            cols.Add(new ColDesc(Text_DIN_EN_1998_NA_DE_common.CR_TableRowsCaption_Stuetzenfuss, 5));
                            cols.Add(new ColDesc(Text_DIN_EN_1998_NA_DE_common.CR_TableRowsCaption_Stuetzenkopf, 5));

                            // The space goes before each table, so the tables of consecutive
                            // combinations stay apart.
                            AddSpace(10);
                            AddTableReport(50, 50, 50, 40, data, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.supportForceExtDefinition, cols);

                        }
                    }
                }                                
                // Print the support forces of Load case.
                else if (support == -1)
                {

                    // Reached only when lc names one combination and support is -1. All supports
                    // of the floor then go into one table for that combination.
                    if (building.pm.preparedBuilding.floors[floor].nrsupports > 0)
                    {

                        data = new List<TableData>();

                        for (int k = 0; k < building.pm.preparedBuilding.floors[floor].nrsupports; k++)
                        {
                            Support s = ((Building)building).floors[floor].supports[k];
                            Color col = Basics.GetSupportMaterialColor(opts.wallColors, s.MaterialType);

                            // Get the output result from the result class


                            SupportForcesBase tempFE = null;

                            // Load case-wise analysis
                            if (anaType == 0)
                            {
                                tempFE = building.me.linearForces[lc].floorForces[floor].supportForces[k];
                            }
                            // Mode-wise analysis
                            else if (anaType == 1)
                            {
                                tempFE = building.me.dynamicForces[lc].floorForces[floor].supportForces[k];
                            }
                            // Combination-wise analysis
                            else if (anaType == 2)
                            {
                                // lc indexes buildingForces directly, so it must be a valid index
                                // into that array.
                                tempFE = building.me.buildingForces[lc].floorForces[floor].supportForces[k];
                            }
                            // Forces midrange-wise analysis
                            else if (anaType == 3)
                            {
                                tempFE = building.me.statComb.floorForces[floor].supportForces[k];
                            }


                            // Create a tabeldata object
                            if (tempFE != null)
                            {
                                // Supports with a null result are skipped here as well.
                                data.Add(new SupportForceData_lt(floor, k, col,
                                  tempFE.Nx_bottom, tempFE.Nx_bottom, tempFE.Nx_top,
                                  tempFE.Qy_bottom, tempFE.Qy_top, tempFE.Qz_bottom, tempFE.Qz_top,
                                  tempFE.Mx_bottom, tempFE.Mx_top, tempFE.My_bottom, tempFE.My_top, tempFE.Mz_bottom, tempFE.Mz_top));
                            }

                        }

                        List<ColDesc> cols = new List<ColDesc>();
                        cols.Add(new ColDesc(String.Format(Text_DIN_EN_comp_common.CR_Label_Stockwerk_n, floor + 1), 2));
                        cols.Add(new ColDesc(Text_DIN_EN_1998_NA_DE_common.CR_TableRowsCaption_Stuetzenfuss, 5));
                        cols.Add(new ColDesc(Text_DIN_EN_1998_NA_DE_common.CR_TableRowsCaption_Stuetzenkopf, 5));

                        // The same spacing and table layout as in the range branch.
                        AddSpace(10);
                        AddTableReport(50, 50, 50, 40, data, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.supportForceExtDefinition, cols);

                    }
                }
                // Runs after either branch, including the case where lc is set and support is not
                // -1, when it is the only output.
                AddSpace(10);
            }
            catch (Exception e)
            {

            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on the explicit Dispose path, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_Wall_SRSS));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            //
            // Detail
            //
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin});
            this.ExportOptions.Pdf.NeverEmbeddedFonts = "Arial;Courier New";
            // 
            // GLReport
            // 
            this.Version = "16.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
