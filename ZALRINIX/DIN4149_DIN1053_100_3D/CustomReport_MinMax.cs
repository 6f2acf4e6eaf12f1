/*
 * Builds the extreme-force tables for one floor, for every wall or for one wall. For each selected
 * wall it scans a range of earthquake combinations and then the combinations in
 * me.windBuildingForces. In each range it picks the combinations with the largest and smallest
 * normal force, and then those with the largest and smallest moment, at the wall foot and at the
 * wall head. FillMinMaxTable adds the floor caption and then calls CreateEqTable and
 * CreateWindTable in that order, so the earthquake tables come before the wind ones. Each of these
 * two methods fills four row lists, turns each list into a TableReport subreport under its own
 * caption, and appends it to this report. The only state they share is the report content built up
 * by the inherited Add calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using reportGeneration;
using ZALRINIX.Properties;

namespace ZALRINIX
{
    /// <summary>
    /// Report page that appends the min/max tables for one floor; it reads the forces that are
    /// already stored in building.me.buildingForces and building.me.windBuildingForces.
    /// </summary>
    public class CustomReport_MinMax_DIN4149_3D : ReportDinA4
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
        public CustomReport_MinMax_DIN4149_3D()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Konstriktor mit Input
        /// </summary>
        /// <param name="cr">Bericht</param>
        public CustomReport_MinMax_DIN4149_3D(CustomReport cr)
        {
            InitializeComponent();
            this.cr = cr;
        }

        /// <summary>
        /// Entry point for one floor. floor is zero-based, so floor 0 is captioned as storey 1;
        /// wall is -1 for all walls or a single wall index. Both table methods catch their own
        /// exceptions, so a failure in the earthquake part still lets the wind tables be built.
        /// </summary>
        public void FillMinMaxTable(BuildingDINfe building,int floor, int wall, Options opts)
        {
            // Only AddCaption can realistically throw into this handler, because the two table
            // methods swallow every exception themselves; an exception here is discarded and
            // nothing is added after it.
            try
            {
                AddCaption(String.Format(Text_DIN4149_comp_common.CR_Label_Stockwerk_n, floor + 1));
                CreateEqTable(building, floor, wall, opts);
                CreateWindTable(building, floor, wall, opts);
                
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Fügt in den DevExpress-Bericht die Ergebnis-Tabellen für den Nachweis an allen Wänden ein.
        /// Schnittgrößen Erdbeben
        /// </summary>
        /// <param name="building"></param>
        /// <param name="floor">Etage</param>
        /// <param name="wall">-1: alle oder WandNr</param>
        /// <param name="opts"></param>
        public void CreateEqTable(BuildingDINfe building, int floor, int wall, Options opts)
        {
            // Any exception, such as an index outside a force or wall array, ends the method
            // without a message. Tables already appended stay in the report and the later ones are
            // skipped.
            try
            {
               // CreateWindTable adds an identical header, so one FillMinMaxTable call puts this
               // floor header into the report twice.
               AddSectionHeader(string.Format("Stockwerk {0}", floor + 1));
                // A bookmark is set only when this report has a parent report.
                if (parent != null)
                    SetLastBookmark();
                // tde and tdw receive the rows at maximum and minimum normal force; tdem and tdwm
                // receive the rows at maximum and minimum moment.
                List<TableData> tde = new List<TableData>();
                List<TableData> tdem = new List<TableData>();
                List<TableData> tdw = new List<TableData>();
                List<TableData> tdwm = new List<TableData>();
                int minindex = 0;
                int maxindex = 0;

                // srssComb selects a contiguous block of me.buildingForces, with both bounds
                // inclusive. 0 gives entries 18 to 25 (eight combinations), 1 gives 26 to 29 and 2
                // gives 30 to 33 (four each). Any other value leaves both bounds at 0, so only
                // entry 0 is scanned.
                if (building.srssComb == 0)
                {
                    minindex = 18;
                    maxindex = 25;
                }
                else if (building.srssComb == 1)
                {
                    minindex = 26;
                    maxindex = 29;
                }
                else if (building.srssComb == 2)
                {
                    minindex = 30;
                    maxindex = 33;
                }
                // Für eine Wand
                int wallmin = 0;
                // By default the range covers every wall counted in pm.preparedBuilding for this
                // floor; a wall index w narrows it to w up to w+1, so wall 3 yields exactly one
                // row, for index 3.
                int wallmax = building.pm.preparedBuilding.floors[floor].nrwalls;
                if (wall != -1)
                {
                    wallmin = wall;
                    wallmax = wall + 1;
                }
                for (int i = wallmin; i < wallmax; i++)
                {
                 
                    // The same index i selects the Wall object shown in the row and the matching
                    // wallForces entry in every combination.
                    Wall wa = building.floors[floor].walls[i];

                    // Maxima start at minus infinity and minima at plus infinity, so the first
                    // finite value scanned replaces them. If every value is NaN, all comparisons
                    // fail and the infinities are passed on to the row.
                    double maxf_top = double.NegativeInfinity;
                    double maxq_top = double.NegativeInfinity;
                    double maxm_top = double.NegativeInfinity;
                    double maxf_bottom = double.NegativeInfinity;
                    double maxq_bottom = double.NegativeInfinity;
                    double maxm_bottom = double.NegativeInfinity;

                    double minf_top = double.PositiveInfinity;
                    double minq_top = double.PositiveInfinity;
                    double minm_top = double.PositiveInfinity;
                    double minf_bottom = double.PositiveInfinity;
                    double minq_bottom = double.PositiveInfinity;
                    double minm_bottom = double.PositiveInfinity;

                    // The upper bound is inclusive here, unlike the exclusive bound in the wind
                    // scan.
                    for (int j = minindex; j <= maxindex; j++)
                    {
                        // The selection uses F alone; Q and M are copied from the same
                        // combination, so a row shows one load state and not the separate extremes
                        // of Q and M. The strict comparison keeps the first combination on ties:
                        // F_top values of 5, 8 and 8 in entries 18, 19 and 20 keep entry 19.
                        if (building.me.buildingForces[j].floorForces[floor].wallForces[i].F_top > maxf_top)
                        {
                            maxf_top = building.me.buildingForces[j].floorForces[floor].wallForces[i].F_top;
                            maxq_top = building.me.buildingForces[j].floorForces[floor].wallForces[i].Q_top;
                            maxm_top = building.me.buildingForces[j].floorForces[floor].wallForces[i].M_top;
                        }
                        // Foot and head are tracked independently, so the foot values of a row may
                        // come from a different combination than its head values.
                        if (building.me.buildingForces[j].floorForces[floor].wallForces[i].F_bottom > maxf_bottom)
                        {
                            maxf_bottom = building.me.buildingForces[j].floorForces[floor].wallForces[i].F_bottom;
                            maxq_bottom = building.me.buildingForces[j].floorForces[floor].wallForces[i].Q_bottom;
                            maxm_bottom = building.me.buildingForces[j].floorForces[floor].wallForces[i].M_bottom;
                        }
                        if (building.me.buildingForces[j].floorForces[floor].wallForces[i].F_top < minf_top)
                        {
                            minf_top = building.me.buildingForces[j].floorForces[floor].wallForces[i].F_top;
                            minq_top = building.me.buildingForces[j].floorForces[floor].wallForces[i].Q_top;
                            minm_top = building.me.buildingForces[j].floorForces[floor].wallForces[i].M_top;
                        }
                        if (building.me.buildingForces[j].floorForces[floor].wallForces[i].F_bottom < minf_bottom)
                        {
                            minf_bottom = building.me.buildingForces[j].floorForces[floor].wallForces[i].F_bottom;
                            minq_bottom = building.me.buildingForces[j].floorForces[floor].wallForces[i].Q_bottom;
                            minm_bottom = building.me.buildingForces[j].floorForces[floor].wallForces[i].M_bottom;
                        }
                    }

                   

                    // Erdbeben Kraft
                    tde.Add(new MinMaxEqData(wa, opts.wallColors, maxf_bottom, maxq_bottom, maxm_bottom, maxf_top, maxq_top, maxm_top));
                    // The minimum-F row for the same wall. The arguments run foot F, Q, M and then
                    // head F, Q, M, which gives the foot-before-head order of the header groups.
                    tdw.Add(new MinMaxEqData(wa, opts.wallColors, minf_bottom, minq_bottom, minm_bottom, minf_top, minq_top, minm_top));
                }
                // Erdbeben Moment

                for (int i = wallmin; i < wallmax; i++)
                {
                    // Second pass over the same walls and range, now choosing the combination by
                    // its extreme moment; F and Q follow from whichever combination wins.
                    Wall wa = building.floors[floor].walls[i];

                    double maxf_top = double.NegativeInfinity;
                    double maxq_top = double.NegativeInfinity;
                    double maxm_top = double.NegativeInfinity;
                    double maxf_bottom = double.NegativeInfinity;
                    double maxq_bottom = double.NegativeInfinity;
                    double maxm_bottom = double.NegativeInfinity;

                    double minf_top = double.PositiveInfinity;
                    double minq_top = double.PositiveInfinity;
                    double minm_top = double.PositiveInfinity;
                    double minf_bottom = double.PositiveInfinity;
                    double minq_bottom = double.PositiveInfinity;
                    double minm_bottom = double.PositiveInfinity;

                    for (int j = minindex; j <= maxindex; j++)
                    {
                        // Same tie rule as for F: equal moments keep the earlier combination.
                        if (building.me.buildingForces[j].floorForces[floor].wallForces[i].M_top > maxm_top)
                        {
                            maxf_top = building.me.buildingForces[j].floorForces[floor].wallForces[i].F_top;
                            maxq_top = building.me.buildingForces[j].floorForces[floor].wallForces[i].Q_top;
                            maxm_top = building.me.buildingForces[j].floorForces[floor].wallForces[i].M_top;
                        }
                        if (building.me.buildingForces[j].floorForces[floor].wallForces[i].M_bottom > maxm_bottom)
                        {
                            maxf_bottom = building.me.buildingForces[j].floorForces[floor].wallForces[i].F_bottom;
                            maxq_bottom = building.me.buildingForces[j].floorForces[floor].wallForces[i].Q_bottom;
                            maxm_bottom = building.me.buildingForces[j].floorForces[floor].wallForces[i].M_bottom;
                        }
                        if (building.me.buildingForces[j].floorForces[floor].wallForces[i].M_top < minm_top)
                        {
                            minf_top = building.me.buildingForces[j].floorForces[floor].wallForces[i].F_top;
                            minq_top = building.me.buildingForces[j].floorForces[floor].wallForces[i].Q_top;
                            minm_top = building.me.buildingForces[j].floorForces[floor].wallForces[i].M_top;
                        }
                        if (building.me.buildingForces[j].floorForces[floor].wallForces[i].M_bottom < minm_bottom)
                        {
                            minf_bottom = building.me.buildingForces[j].floorForces[floor].wallForces[i].F_bottom;
                            minq_bottom = building.me.buildingForces[j].floorForces[floor].wallForces[i].Q_bottom;
                            minm_bottom = building.me.buildingForces[j].floorForces[floor].wallForces[i].M_bottom;
                        }
                    }
                    // The moment rows go into their own lists, so the force tables and the moment
                    // tables can each be emitted as a group.
                    tdem.Add(new MinMaxEqData(wa, opts.wallColors, maxf_bottom, maxq_bottom, maxm_bottom, maxf_top, maxq_top, maxm_top));
                    tdwm.Add(new MinMaxEqData(wa, opts.wallColors, minf_bottom, minq_bottom, minm_bottom, minf_top, minq_top, minm_top));
                }

                // Header groups over the table columns: an empty caption first, then the wall foot
                // and the wall head. The 3 for each matches the three values per wall end passed
                // to MinMaxEqData.
                List<ColDesc> tableOptions = new List<ColDesc>();
                tableOptions.Add(new ColDesc("",2));
                tableOptions.Add(new ColDesc(Text_DIN4149_comp_common.CR_TableRowsCaption_Wandfuss,3));
                tableOptions.Add(new ColDesc(Text_DIN4149_comp_common.CR_TableRowsCaption_Wandkopf,3));
             
                // One variable is reused for all four tables. Each table is a new TableReport that
                // gets SetData and then CreateTable before AddSubreport appends it.
                TableReport myTable1 = null;

                // Maximale Kraft im Erdbeben
                AddTableCaption(Text_DIN4149_fe.CR_Caption_MaxEinwirkungenLF_Erdbeben_N);
                // Tables are appended in a fixed order: maximum force, minimum force, maximum
                // moment, minimum moment. Each one follows its caption.
                myTable1 = new TableReport();
                myTable1.SetData(tde, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.minMaxEqDefinition, tableOptions);
                myTable1.CreateTable();
                AddSubreport(myTable1);

                // Minimale Kraft im Erdbeben
                AddTableCaption(Text_DIN4149_fe.CR_Caption_MinEinwirkungenLF_Erdbeben_N);
                myTable1 = new TableReport();
                myTable1.SetData(tdw, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.minMaxEqDefinition, tableOptions);
                myTable1.CreateTable();
                AddSubreport(myTable1);

                // Maximales Moment im Erdbeben
                AddTableCaption(Text_DIN4149_fe.CR_Caption_MaxEinwirkungenLF_Erdbeben_M);
                myTable1 = new TableReport();
                myTable1.SetData(tdem, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.minMaxEqDefinition, tableOptions);
                myTable1.CreateTable();
                AddSubreport(myTable1);

                // Minimales Moment im Erdbeben
                AddTableCaption(Text_DIN4149_fe.CR_Caption_MinEinwirkungenLF_Erdbeben_M);
                myTable1 = new TableReport();
                myTable1.SetData(tdwm, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.minMaxEqDefinition, tableOptions);
                myTable1.CreateTable();
                AddSubreport(myTable1);


            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Counterpart of CreateEqTable for me.windBuildingForces. Each row also carries the number
        /// of the combination that produced its foot and head values.
        /// </summary>
        public void CreateWindTable(BuildingDINfe building, int floor, int wall, Options opts)
        {
            // Same handling as in CreateEqTable: any exception is discarded and tables already
            // appended remain.
            try
            {
                AddSectionHeader(string.Format("Stockwerk {0}", floor + 1));
                if (parent != null)
                    SetLastBookmark();
                List<TableData> tdst = new List<TableData>();
                List<TableData> tdse = new List<TableData>();
                List<TableData> tdstm = new List<TableData>();
                List<TableData> tdsem = new List<TableData>();
                int minindex = 0;
                // The bound is used exclusively below, so entries 0 to 191 are scanned (192
                // combinations) regardless of srssComb.
                int maxindex = 192;

                // Für eine Wand
                int wallmin = 0;
                // Same wall selection as in CreateEqTable: -1 means every wall and any other value
                // means that single wall.
                int wallmax = building.pm.preparedBuilding.floors[floor].nrwalls;
                if (wall != -1)
                {
                    wallmin = wall;
                    wallmax = wall + 1;
                }
                for (int i = wallmin; i < wallmax; i++)
                {
                    
                    Wall wa = building.floors[floor].walls[i];

                    double maxf_top = double.NegativeInfinity;
                    double maxq_top = double.NegativeInfinity;
                    double maxm_top = double.NegativeInfinity;
                    double maxf_bottom = double.NegativeInfinity;
                    double maxq_bottom = double.NegativeInfinity;
                    double maxm_bottom = double.NegativeInfinity;

                    double minf_top = double.PositiveInfinity;
                    double minq_top = double.PositiveInfinity;
                    double minm_top = double.PositiveInfinity;
                    double minf_bottom = double.PositiveInfinity;
                    double minq_bottom = double.PositiveInfinity;
                    double minm_bottom = double.PositiveInfinity;

                    // These hold the index of the combination that won each comparison. They stay
                    // at -1 until a comparison succeeds, which with finite values happens at the
                    // first entry.
                    int l_maxf_top = -1;
                    int l_maxf_bottom = -1;
                    int l_minf_top = -1;
                    int l_minf_bottom = -1;

                    for (int j = minindex; j < maxindex; j++)
                    {
                        // Selection by F with companion Q and M, and the first combination kept on
                        // ties, as in the earthquake scan.
                        if (building.me.windBuildingForces[j].floorForces[floor].wallForces[i].F_top > maxf_top)
                        {
                            maxf_top = building.me.windBuildingForces[j].floorForces[floor].wallForces[i].F_top;
                            maxq_top = building.me.windBuildingForces[j].floorForces[floor].wallForces[i].Q_top;
                            maxm_top = building.me.windBuildingForces[j].floorForces[floor].wallForces[i].M_top;
                            l_maxf_top = j;
                        }
                        if (building.me.windBuildingForces[j].floorForces[floor].wallForces[i].F_bottom > maxf_bottom)
                        {
                            maxf_bottom = building.me.windBuildingForces[j].floorForces[floor].wallForces[i].F_bottom;
                            maxq_bottom = building.me.windBuildingForces[j].floorForces[floor].wallForces[i].Q_bottom;
                            maxm_bottom = building.me.windBuildingForces[j].floorForces[floor].wallForces[i].M_bottom;
                            l_maxf_bottom = j;
                        }
                        if (building.me.windBuildingForces[j].floorForces[floor].wallForces[i].F_top < minf_top)
                        {
                            minf_top = building.me.windBuildingForces[j].floorForces[floor].wallForces[i].F_top;
                            minq_top = building.me.windBuildingForces[j].floorForces[floor].wallForces[i].Q_top;
                            minm_top = building.me.windBuildingForces[j].floorForces[floor].wallForces[i].M_top;
                            l_minf_top = j;
                        }
                        if (building.me.windBuildingForces[j].floorForces[floor].wallForces[i].F_bottom < minf_bottom)
                        {
                            minf_bottom = building.me.windBuildingForces[j].floorForces[floor].wallForces[i].F_bottom;
                            minq_bottom = building.me.windBuildingForces[j].floorForces[floor].wallForces[i].Q_bottom;
                            minm_bottom = building.me.windBuildingForces[j].floorForces[floor].wallForces[i].M_bottom;
                            l_minf_bottom = j;
                        }
                    }

                    // Stored indices are shifted by one for display, so entry 0 shows as 1 and
                    // entry 191 as 192. An index still at -1 appears as 0.
                    tdst.Add(new MinMaxWindData(wa, opts.wallColors, maxf_bottom, maxq_bottom, maxm_bottom, l_maxf_bottom + 1, maxf_top, maxq_top, maxm_top, l_maxf_top + 1));
                    tdse.Add(new MinMaxWindData(wa, opts.wallColors, minf_bottom, minq_bottom, minm_bottom, l_minf_bottom + 1, minf_top, minq_top, minm_top, l_minf_top + 1));
                }

                // Second pass that chooses by moment; the recorded index is the combination with
                // the extreme M at that wall end.
                for (int i = wallmin; i < wallmax; i++)
                {
                    Wall wa = building.floors[floor].walls[i];

                    double maxf_top = double.NegativeInfinity;
                    double maxq_top = double.NegativeInfinity;
                    double maxm_top = double.NegativeInfinity;
                    double maxf_bottom = double.NegativeInfinity;
                    double maxq_bottom = double.NegativeInfinity;
                    double maxm_bottom = double.NegativeInfinity;

                    double minf_top = double.PositiveInfinity;
                    double minq_top = double.PositiveInfinity;
                    double minm_top = double.PositiveInfinity;
                    double minf_bottom = double.PositiveInfinity;
                    double minq_bottom = double.PositiveInfinity;
                    double minm_bottom = double.PositiveInfinity;


                    // Separate index holders for the moment pass, initialised to -1 in the same
                    // way.
                    int l_maxm_top = -1;
                    int l_maxm_bottom = -1;
                    int l_minm_top = -1;
                    int l_minm_bottom = -1;

                    for (int j = minindex; j < maxindex; j++)
                    {
                        // M decides the selection here; F and Q come from the same combination.
                        if (building.me.windBuildingForces[j].floorForces[floor].wallForces[i].M_top > maxm_top)
                        {
                            maxf_top = building.me.windBuildingForces[j].floorForces[floor].wallForces[i].F_top;
                            maxq_top = building.me.windBuildingForces[j].floorForces[floor].wallForces[i].Q_top;
                            maxm_top = building.me.windBuildingForces[j].floorForces[floor].wallForces[i].M_top;
                            l_maxm_top = j;
                        }
                        if (building.me.windBuildingForces[j].floorForces[floor].wallForces[i].M_bottom > maxm_bottom)
                        {
                            maxf_bottom = building.me.windBuildingForces[j].floorForces[floor].wallForces[i].F_bottom;
                            maxq_bottom = building.me.windBuildingForces[j].floorForces[floor].wallForces[i].Q_bottom;
                            maxm_bottom = building.me.windBuildingForces[j].floorForces[floor].wallForces[i].M_bottom;
                            l_maxm_bottom = j;
                        }
                        if (building.me.windBuildingForces[j].floorForces[floor].wallForces[i].M_top < minm_top)
                        {
                            minf_top = building.me.windBuildingForces[j].floorForces[floor].wallForces[i].F_top;
                            minq_top = building.me.windBuildingForces[j].floorForces[floor].wallForces[i].Q_top;
                            minm_top = building.me.windBuildingForces[j].floorForces[floor].wallForces[i].M_top;
                            l_minm_top = j;
                        }
                        if (building.me.windBuildingForces[j].floorForces[floor].wallForces[i].M_bottom < minm_bottom)
                        {
                            minf_bottom = building.me.windBuildingForces[j].floorForces[floor].wallForces[i].F_bottom;
                            minq_bottom = building.me.windBuildingForces[j].floorForces[floor].wallForces[i].Q_bottom;
                            minm_bottom = building.me.windBuildingForces[j].floorForces[floor].wallForces[i].M_bottom;
                            l_minm_bottom = j;
                        }
                    }
                    // Foot values come first and head values second, each group ending with its
                    // 1-based combination number.
                    tdstm.Add(new MinMaxWindData(wa, opts.wallColors, maxf_bottom, maxq_bottom, maxm_bottom, l_maxm_bottom + 1, maxf_top, maxq_top, maxm_top, l_maxm_top + 1));
                    tdsem.Add(new MinMaxWindData(wa, opts.wallColors, minf_bottom, minq_bottom, minm_bottom, l_minm_bottom + 1, minf_top, minq_top, minm_top, l_minm_top + 1));
                }
                // The foot and head groups span 4 here: F, Q, M and the combination number passed
                // to MinMaxWindData for each end.
                List<ColDesc> tableOptions = new List<ColDesc>();
                tableOptions.Add(new ColDesc("",2));
                tableOptions.Add(new ColDesc(Text_DIN4149_comp_common.CR_TableRowsCaption_Wandfuss,4));
                tableOptions.Add(new ColDesc(Text_DIN4149_comp_common.CR_TableRowsCaption_Wandkopf,4));
                
                // Built like the earthquake tables, but with minMaxWindDefinition so that the
                // combination-number column is included.
                TableReport myTable2 = null;

                // Maximale Kraft Ständig/ Vorüber
                AddTableCaption(Text_DIN4149_fe.CR_Caption_MaxEinwirkungenLF_StaendigVorueber_N);
                // The order matches the earthquake part: maximum force, minimum force, maximum
                // moment, minimum moment.
                myTable2 = new TableReport();
                myTable2.SetData(tdst, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.minMaxWindDefinition, tableOptions);
                myTable2.CreateTable();
                AddSubreport(myTable2);

                // Minimale Kraft Ständig/ Vorüber
                AddTableCaption(Text_DIN4149_fe.CR_Caption_MinEinwirkungenLF_StaendigVorueber_N);
                myTable2 = new TableReport();
                myTable2.SetData(tdse, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.minMaxWindDefinition, tableOptions);
                myTable2.CreateTable();
                AddSubreport(myTable2);

                // Maximales Moment Ständig/ Vorüber
                AddTableCaption(Text_DIN4149_fe.CR_Caption_MaxEinwirkungenLF_StaendigVorueber_M);
                myTable2 = new TableReport();
                myTable2.SetData(tdstm, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.minMaxWindDefinition, tableOptions);
                myTable2.CreateTable();
                AddSubreport(myTable2);

                // Minimales Moment Ständig/ Vorüber
                AddTableCaption(Text_DIN4149_fe.CR_Caption_MinEinwirkungenLF_StaendigVorueber_M);
                myTable2 = new TableReport();
                myTable2.SetData(tdsem, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.minMaxWindDefinition, tableOptions);
                myTable2.CreateTable();
                AddSubreport(myTable2);
            }
            catch (Exception)
            { }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_MinMax_DIN4149_3D));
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
            this.Version = "17.2";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
