/*
 * Writes the internal forces of the joists on one floor into the report, with one captioned table
 * per joist. FillSrssTables either walks a fixed range of combination results (0 to 1 when srss is
 * true, 2 to 9 otherwise) or reads only the single combination lc. Each joist's element results
 * become the rows of its table, coloured by the joist's material. Joist counts come from
 * building.pm.preparedBuilding, while the joist objects come from the building cast to Building,
 * so both must list a floor's joists in the same order.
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
    /// A4 report section for joist forces. The caller creates it, optionally passing the parent
    /// CustomReport, and then calls FillSrssTables to add the tables.
    /// </summary>
    public class CustomReport_Joist_SRSS : ReportDinA4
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
        public CustomReport_Joist_SRSS()
        {
            // Sets up the Detail and margin bands before any table can be added.
            InitializeComponent();
        }

        public CustomReport_Joist_SRSS(CustomReport cr) 
        {
            InitializeComponent();
            this.cr = cr;
        }
        #endregion

        #region Functions to add Tables to a Report
        /// <summary>
        /// floor is a zero-based floor index. With lc == -1 a whole range of combinations is
        /// printed. With any other lc, joist must be -1 for combination lc to be printed; any other
        /// joist value adds only the closing space.
        /// </summary>
        public void FillSrssTables(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building, int floor, int joist, int lc, bool srss, Options opts)
        {
            try
            {
                List<TableData> data = null;
                // Chooses which result set the branches below read. With the value 2, forces come
                // from building.me.buildingForces, indexed by combination.
                int anaType = 2;

                // Check if a load case is selected 
                if (lc == -1)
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
                        // Elastic range: combinations 2 through 9, which gives eight tables per
                        // joist.
                        start = 2;
                        end = 10;
                    }


                    for (int co = start; co < end; co++)
                    {
                        // A floor without joists adds nothing for this combination.
                        if (building.pm.preparedBuilding.floors[floor].nrjoists > 0)
                        {
                            for (int k = 0; k < building.pm.preparedBuilding.floors[floor].nrjoists; k++)
                            {
                                // A new list for each joist, so each table holds the elements of
                                // one joist only.
                                data = new List<TableData>();
                                Joist w = ((Building)building).floors[floor].joists[k];
                                // The row colour follows the joist's material, looked up in the
                                // wall colour options.
                                Color col = Basics.GetJoistMaterialColor(opts.wallColors, w.MaterialType);

                                // Get the output result from the result class


                                JoistForcesBase tempFE = null;

                                // Load case-wise analysis
                                if (anaType == 0)
                                {
                                    tempFE = building.me.linearForces[co].floorForces[floor].joistForces[k];
                                }
                                // Mode-wise analysis
                                else if (anaType == 1)
                                {
                                    tempFE = building.me.dynamicForces[co].floorForces[floor].joistForces[k];
                                }
                                // Combination-wise analysis
                                else if (anaType == 2)
                                {
                                    // Result for joist k of this floor in combination co. When the
                                    // entry is null, the joist gets neither a caption nor a table.
                                    tempFE = building.me.buildingForces[co].floorForces[floor].joistForces[k];
                                }
                                // Forces midrange-wise analysis
                                else if (anaType == 3)
                                {
                                    tempFE = building.me.statComb.floorForces[floor].joistForces[k];
                                }


                                // Create a tabeldata object
                                if (tempFE != null)
                                {
                                    // One row per element result of the joist, all in the joist's
                                    // colour.
                                    foreach (JoistEleForces ele in tempFE.eleResults)
                                    {
                                        data.Add(new JoistForceData(ele, col));
                                    }

                                    // tempFE.joist is zero-based, so for joist 0 the caption shows
                                    // 1.
                                    AddCaption(String.Format(Text_Common.FormatString_Joist_with_number, (tempFE.joist + 1).ToString()));

                                    List<ColDesc> cols = new List<ColDesc>();
                                    // Header groups: the floor label spans 3 columns, then element
                                    // start and element end span 5 columns each. Floor 0 is
                                    // labelled 1.
                                    cols.Add(new ColDesc(String.Format(Text_DIN_EN_comp_common.CR_Label_Stockwerk_n, floor + 1), 3));
                                    cols.Add(new ColDesc(ReportCaption.Elementanfang, 5));
                                    cols.Add(new ColDesc(ReportCaption.Elementende, 5));

                                    AddTableReport(50, 50, 50, 40, data, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.joistForceDefinition, cols);
                                }

                            }
                        }
                    }
                }
                // Print the joist forces of Load case.
                else if (joist == -1)
                {

                    // Reached only when lc names one combination and joist is -1. Every joist of
                    // the floor is then printed for that combination alone, one table each.
                    if (building.pm.preparedBuilding.floors[floor].nrjoists > 0)
                    {
                        


                        for (int k = 0; k < building.pm.preparedBuilding.floors[floor].nrjoists; k++)
                        {
                            data = new List<TableData>();
                            Joist w = ((Building)building).floors[floor].joists[k];
                            Color col = Basics.GetJoistMaterialColor(opts.wallColors, w.MaterialType);

                            // Get the output result from the result class


                            JoistForcesBase tempFE = null;

                            // Load case-wise analysis
                            if (anaType == 0)
                            {
                                tempFE = building.me.linearForces[lc].floorForces[floor].joistForces[k];
                            }
                            // Mode-wise analysis
                            else if (anaType == 1)
                            {
                                tempFE = building.me.dynamicForces[lc].floorForces[floor].joistForces[k];
                            }
                            // Combination-wise analysis
                            else if (anaType == 2)
                            {
                                // lc indexes buildingForces directly, so it must be a valid index
                                // into that array.
                                tempFE = building.me.buildingForces[lc].floorForces[floor].joistForces[k];
                            }
                            // Forces midrange-wise analysis
                            else if (anaType == 3)
                            {
                                tempFE = building.me.statComb.floorForces[floor].joistForces[k];
                            }


                            // Create a tabeldata object
                            if (tempFE != null)
                            {
                                foreach (JoistEleForces ele in tempFE.eleResults)
                                {
                                    data.Add(new JoistForceData(ele, col));
                                }

                                // The same one-based caption as in the range branch.
                                AddCaption(String.Format(Text_Common.FormatString_Joist_with_number, (tempFE.joist + 1).ToString()));

                                {
                                    List<ColDesc> cols = new List<ColDesc>();
                                    cols.Add(new ColDesc(String.Format(Text_DIN_EN_comp_common.CR_Label_Stockwerk_n, floor + 1), 3));
                                    cols.Add(new ColDesc(ReportCaption.Elementanfang, 5));
                                    cols.Add(new ColDesc(ReportCaption.Elementende, 5));

                                    AddTableReport(50, 50, 50, 40, data, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.joistForceDefinition, cols);
                                }
                            }
                            
                        }
                    }
                }
                // Runs after either branch, and also when neither branch matched, so the section
                // always ends with this space.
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
            // Designer components are released only on the explicit Dispose path (disposing true),
            // not from a finalizer.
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
