/*
 * Writes the table of minimum and maximum wall-foot section forces for one floor, either for a
 * single wall or for all of its walls. For each wall it prepares two rows. One comes from the
 * wall's own foot forces. The other is a wind row holding the extremes over the wall's load cases,
 * or, when there are no load cases, the larger of the positive and negative wind values. Only one
 * of the two row lists becomes the table, chosen by isWindReport. Any exception ends the method
 * quietly after the headers already added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;

using reportGeneration;
using DevExpress.XtraCharts;

namespace ZALRINIX
{
    public class CustomReport_MinMax : ReportDinA4
    {
        public CustomReport_MinMax()
        {
            InitializeComponent();
        }

        #region Methods

        /// <summary>
        /// wall is an index into f.walls; -1 selects the whole floor. opts supplies the wall
        /// colours for the rows.
        /// </summary>
        public void FillMinMaxTable(Building building, Floor f,  int wall, Options opts, bool isWindReport)
        {
            try
            {
                // Add a header for the whole floor
                this.AddSectionHeader(string.Format("Stockwerk {0}", building.floors.IndexOf(f) + 1));
                // The bookmark is set only when this report has a parent; a report without one
                // skips it.
                if (this.parent != null)
                {
                    // Report set the bookmark to the header
                    this.SetLastBookmark();
                }

                // prealloc
                List<TableData> data = new List<TableData>();
                // Both row lists are filled for every wall, even though only one of them is turned
                // into a table.
                List<TableData> datawind = new List<TableData>();

                // The walls to fill -> single wall or whole floor
                List<Wall> wallsToFill = new List<Wall>(f.walls.Count);

                // Any index of 0 or more picks a single wall, and any negative value selects all
                // walls. An index at or beyond f.walls.Count throws, leaving only the section
                // header.
                if (wall > -1)
                {
                    wallsToFill.Add(f.walls[wall]);
                }
                else
                {
                    foreach (Wall w in f.walls)
                    {
                        wallsToFill.Add(w);
                    }
                }

                foreach (Wall w in wallsToFill)
                {
                    // The cast requires the wall's CalcVals to be a DIN_EN_CompSpecifics_Wall; any
                    // other type ends the method in the catch.
                    DIN_EN_CompSpecifics_Wall calcvals = (DIN_EN_CompSpecifics_Wall)w.CalcVals;
                    // The non-wind row passes calcvals.NormalForceFoot as both the minimum and the
                    // maximum normal force.
                    data.Add(new MinMaxData(w, opts.wallColors, calcvals.NormalForceFoot, calcvals.NormalForceFoot,
                        calcvals.ShearForceFoot, calcvals.MomentumFoot));

                    //wind
                    double normalForceFootMin = double.PositiveInfinity;
                    double normalForceFootMax = double.NegativeInfinity;
                    double ShearForceFootMax = double.NegativeInfinity;
                    double MomentumFootMax = double.NegativeInfinity;
                    // The four extremes start at infinities so that the first load case sets them.
                    // With LoadCases null the normal-force bounds stay at +∞ and −∞, and with an
                    // empty load case list all four stay infinite.
                    if (calcvals.LoadCases != null)
                    {
                        foreach (LoadCase lc in calcvals.LoadCases.LoadCases)
                        {
                            // These are the rated values of each load case. For example,
                            // NormalForceFoot values of -120 and -80 give a minimum of -120 and a
                            // maximum of -80.
                            normalForceFootMin = Math.Min(normalForceFootMin, lc.RatedVals.NormalForceFoot);
                            normalForceFootMax = Math.Max(normalForceFootMax, lc.RatedVals.NormalForceFoot);
                            ShearForceFootMax = Math.Max(ShearForceFootMax, lc.RatedVals.ShearForceFoot);
                            MomentumFootMax = Math.Max(MomentumFootMax, lc.RatedVals.MomentumFoot);
                        }
                    }
                    else
                    {
                        // Math.Max compares signed values, so 12 and -15 give 12.
                        ShearForceFootMax = Math.Max(calcvals.ShearForceWindFoot, calcvals.ShearForceWindFootNeg);
                        MomentumFootMax = Math.Max(calcvals.MomentumWindFoot, calcvals.MomentumWindFootNeg);
                    }
                    datawind.Add(new MinMaxData(w, opts.wallColors, normalForceFootMin, normalForceFootMax,
                        ShearForceFootMax, MomentumFootMax));
                }

                // The caption is added once, after all walls are processed, and sits above
                // whichever table follows.
                this.AddTableCaption("Minimale/Maximale Schnittgrößen am Wandfuß");

                // A wind report shows the load-case extremes; any other report shows the wall's
                // own foot forces.
                if (!isWindReport)
                {
                    TableReport table = new TableReport();
                    table.SetData(data, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.minMaxDefinition);
                    table.CreateTable();
                    this.AddSubreport(table);
                }
                else
                {
                    TableReport table = new TableReport();
                    table.SetData(datawind, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.minMaxDefinition);
                    table.CreateTable();
                    this.AddSubreport(table);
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
            // InitializeComponent never assigns components, so only base.Dispose does the work.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_MinMax));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_MinMax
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
