/*
 * Appends section-force tables for one floor: one row per wall and, if the floor has supports, a
 * second table for its supports. FillSrssTables handles three cases: every combination in a fixed
 * range, one combination for all walls, or one combination for a single wall. Each table is a
 * TableReport built from one reused row list and appended as a subreport.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using ZALRINIX.Properties;
using DevExpress.Utils.Extensions;
using reportGeneration;

namespace ZALRINIX
{
    public class CustomReport_SRSS : ReportDinA4
    {
        /// <summary>
        /// Customisierter Report
        /// </summary>
        private CustomReport cr;
        /// <summary>
        /// Komponenten
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Default Konstruktor
        /// </summary>
        public CustomReport_SRSS()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Konstriktor mit Input
        /// </summary>
        /// <param name="cr">Bericht</param>
        public CustomReport_SRSS(CustomReport cr)
        {
            InitializeComponent();
            this.cr = cr;
        }

        /// <summary>
        /// Fügt in den DevExpress-Bericht die Ergebnis-Tabellen für den Nachweis an allen Wänden ein.
        /// Schnittgrößen Erdbeben
        /// </summary>
        /// <param name="building"></param>
        /// <param name="floor">Etage</param>
        /// <param name="wall">-1: alle oder WandNr</param>
        /// <param name="lc">-1: alle oder LastfallNr</param>
        /// <param name="srss"></param>
        /// <param name="opts"></param>
        public void FillSrssTables(BuildingDINfe building, int floor, int wall, int lc, bool srss, Options opts)
        {
            // Any exception is written into the report, so a bad lc, wall or floor index leaves
            // the tables already added followed by the error text.
            try
            {
                List<TableData> td = new List<TableData>();
                // This value goes unchanged into every WallForceData and SupportForceData row.
                int nr_floor = 2;
                // Header groups shared by all wall tables: the 1-based floor label over 2, then
                // wall foot and wall head over 3 each.
                List<ColDesc> subTableOptions = new List<ColDesc>();
                subTableOptions.Add(new ColDesc(string.Format(Text_DIN4149_comp_common.CR_Label_Stockwerk_n, floor + 1),2));
                subTableOptions.Add(new ColDesc(Text_DIN4149_comp_common.CR_TableRowsCaption_Wandfuss,3));
                subTableOptions.Add(new ColDesc(Text_DIN4149_comp_common.CR_TableRowsCaption_Wandkopf,3));

                // Alle Lastfälle
                if (lc == -1)
                {
                    // With lc at -1, srss true covers combinations 0 and 1 and false covers 2 to
                    // 9, with the upper bound exclusive. The wall argument is ignored in this
                    // branch and every wall is listed.
                    int lcmin = 0;
                    int lcmax = 0;
                    // erdbebenkombinationen
                    if (srss)
                    {
                        lcmin = 0;
                        lcmax = 2;
                    }
                    else
                    {
                        lcmin = 2;
                        lcmax = 10;
                    }
                    for (int i_temp = lcmin; i_temp < lcmax; i_temp++)
                    {
                        // Überschrift
                        AddCaption(string.Format(Text_DIN4149_fe.FormatString_Kombination_x, building.me.buildingForces[i_temp].desc));
                        // Wände

                        td.Clear();
                        // Row i pairs wall i with combination i_temp; WallForceData receives the
                        // building and both indices so it can read the forces itself.
                        for (int i = 0; i < building.gm.pm.preparedBuilding.floors[floor].nrwalls; i++)
                        {
                            Wall w = building.floors[floor].walls[i];
                            td.Add(new WallForceData(building, opts.wallColors, w, i_temp, i, floor, nr_floor));
                        }

                        // A new table for each combination, so every caption is followed by its
                        // own wall table and, where there are supports, its own support table.
                        var myTable1 = new TableReport();
                        myTable1.SetData(td, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.wallForceDefinition_char, subTableOptions);
                        myTable1.CreateTable();
                        AddSubreport(myTable1);
                        
                        
                        // Stützen
                        if (building.pm.preparedBuilding.floors[floor].nrsupports > 0)
                        {
                            // The same list is cleared and refilled with one row per support.
                            td.Clear();
                            
                            for (int i = 0; i < building.pm.preparedBuilding.floors[floor].nrsupports; i++)
                            {
                                Support wa = building.floors[floor].supports[i];
                                td.Add(new SupportForceData(building, opts.wallColors, wa, i_temp, i, floor, nr_floor));
                            }

                            // Support header groups: the floor label over 2 and an empty group
                            // over 1.
                            var subTableOptions2 = new List<ColDesc>();
                            subTableOptions2.Add(new ColDesc(string.Format(Text_DIN4149_comp_common.CR_Label_Stockwerk_n, floor + 1),2));
                            subTableOptions2.Add(new ColDesc("",1));

                            var supportTable = new TableReport();
                            supportTable.SetData(td, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.supportForceDefinition_char, subTableOptions2);
                            supportTable.CreateTable();
                            AddSubreport(supportTable);
                        }
                    }
                }
                // Ein Lastfall, alle Wände
                else if(wall==-1)
                {
                    // One given combination for all walls, plus the support table when the floor
                    // has supports. No combination caption is added in this branch.
                    td.Clear();
                    for (int i = 0; i < building.gm.pm.preparedBuilding.floors[floor].nrwalls; i++)
                    {
                        Wall w = building.floors[floor].walls[i];
                        td.Add(new WallForceData(building, opts.wallColors, w, lc, i, floor, nr_floor));
                    }

                    var myTable1 = new TableReport();

                    myTable1.SetData(td, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.wallForceDefinition_char, subTableOptions);
                    myTable1.CreateTable();
                    AddSubreport(myTable1);
                    
                        // Stützen
                        if (building.pm.preparedBuilding.floors[floor].nrsupports > 0)
                        {
                            td.Clear();
                            
                            for (int i = 0; i < building.pm.preparedBuilding.floors[floor].nrsupports; i++)
                            {
                                Support wa = building.floors[floor].supports[i];
                                td.Add(new SupportForceData(building, opts.wallColors, wa, lc, i, floor, nr_floor));
                            }
                            var subTableOptions2 = new List<ColDesc>();
                            subTableOptions2.Add(new ColDesc(string.Format(Text_DIN4149_comp_common.CR_Label_Stockwerk_n, floor + 1),2));
                            subTableOptions2.Add(new ColDesc("",1));

                            var supportTable = new TableReport();
                            supportTable.SetData(td, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.supportForceDefinition_char, subTableOptions2);
                            supportTable.CreateTable();
                            AddSubreport(supportTable);
                        }
                }
                // Eine Wand
                else 
                {
                    // One combination and one wall give a single-row wall table; supports are not
                    // listed.
                    td.Clear();
                    Wall wa = building.floors[floor].walls[wall];
                    td.Add(new WallForceData(building, opts.wallColors, wa, lc, wall, floor, nr_floor));
                    var myTable1 = new TableReport();
                    myTable1.SetData(td, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.wallForceDefinition_char, subTableOptions);
                    myTable1.CreateTable();
                    AddSubreport(myTable1);
                }
            }
            catch (Exception ex)
            {
                // The exception message is added to the report as plain text.
                AddText(ex.Message);
            }
        }


        /// <summary>
        /// Bereinigen
        /// </summary>
        /// <param name="disposing">Ist zu löschen</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Konstruktor

        /// <summary>
        /// Initialzisiert die Variablen
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_SRSS));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            resources.ApplyResources(this.Detail, "Detail");
            this.Detail.StylePriority.UseFont = false;
            // 
            // CustomReport_SRSS
            //             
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
