/*
 * Fills a DIN A4 report with one section per floor of a building. Each section has a numbered
 * caption, a table of buckling-length values for the supporting walls made of common masonry that
 * is not licensed masonry, and closing comment texts. FillEffLength picks the walls and wraps each
 * one with its DINCompSpecifics_Wall results in an EffLengthData row. It hands the rows to a
 * TableReport that is added as a subreport, then adds failure notes when a listed wall has its
 * bearing-depth or buckling-length flag set. The walls' CalcVals must already hold these results
 * before it is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using reportGeneration;

namespace ZALRINIX
{
    public class CustomReport_EffectiveLength : ReportDinA4
    {
        private System.ComponentModel.IContainer components;

        public CustomReport_EffectiveLength()
        {
            //
            // Required for Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Passes the resource texts for the buckling comment and for the failed minimum bearing
        /// depth as the two comment strings.
        /// </summary>
        public virtual void FillEffLength(Building building, int wallId, Options opt)
        {
            FillEffLength(building, wallId, opt,
                Properties.Text_DIN_comp_basics.CR_EffLength_Comment_Auflagertiefe,
                Properties.Text_DIN_comp_basics.CR_EffLength_Comment_min_Auflagertiefe_verletzt);
        }

        /// <summary>
        /// A wallId of -1 or less lists every wall of each floor, while 0 or more lists only the
        /// wall at that index on each floor. knickComment is added below every floor's table;
        /// bearingDepthFailed is added only under floors where a listed wall failed that check.
        /// </summary>
        public virtual void FillEffLength(Building building, int wallId, Options opts, string knickComment,
            string bearingDepthFailed)
        {
            // Any exception ends the filling, and its message is added as text after what was
            // added up to that point.
            try
            {
                foreach (Floor floor in building.floors)
                {
                    // Floor captions count from 1, so the floor at index 0 is shown as floor 1.
                    AddTableCaption(string.Format(Properties.CommonText.Stockwerk,
                        (building.floors.IndexOf(floor) + 1)));
                    SetLastBookmark();

                    List<Wall> walls = new List<Wall>(floor.walls.Count);
                    if (wallId > -1)
                    {
                        // The same index is used on every floor. An index out of range throws, and
                        // the catch below ends the report there with the error's message.
                        walls.Add(floor.walls[wallId]);
                    }
                    else
                    {
                        foreach (Wall wall in floor.walls)
                        {
                            walls.Add(wall);
                        }
                    }

                    // Both flags start false for each floor, so a failure note follows only the
                    // table of the floor whose wall failed.
                    bool bearingDepthFails = false, blengthFails = false;
                    List<TableData> rows = new List<TableData>();
                    foreach (Wall wall in walls)
                    {
                        if (wall.IsSupporting)
                        {
                            if (wall.Material is MaterialCommonMasonry && !(wall.Material is MaterialLicencedMasonry))
                            {
                                // If CalcVals is of another type, this cast throws and the catch
                                // below ends the report.
                                DINCompSpecifics_Wall wVals = (DINCompSpecifics_Wall)wall.CalcVals;
                                rows.Add(new EffLengthData(wall, opts.wallColors, wVals));
                                bearingDepthFails |= wVals.bearingDepthFailed;
                                blengthFails |= wVals.bLengthFailed;
                            }
                        }
                    }

                    // The table is created and added even when no wall qualified, which gives an
                    // empty table for that floor.
                    TableReport stiffnessTable = new TableReport();
                    stiffnessTable.SetData(rows, "tableStyleGrayWhiteBorderUnitRow",
                        TableDefinition.effectiveLength4149Definition);
                    stiffnessTable.CreateTable();
                    AddSubreport(stiffnessTable);

                    AddText(knickComment);
                    if (blengthFails)
                    {
                        AddText(Properties.Text_DIN_comp_basics.CR_EffLength_Comment_haltende_Wand_nicht_nah);
                    }

                    if (bearingDepthFails)
                    {
                        AddText(bearingDepthFailed);
                    }
                }
            }
            catch (Exception ex)
            {
                AddText(ex.Message);
            }
        }

        #region Component Designer generated code

       protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_EffectiveLength));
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
