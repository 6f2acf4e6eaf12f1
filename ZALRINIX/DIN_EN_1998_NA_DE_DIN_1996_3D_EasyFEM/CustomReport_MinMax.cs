/*
 * Builds per-floor tables of the extreme wall end forces, with one set for earthquake combinations
 * and one for the 192 entries of windBuildingForces. FillMinMaxTable adds a floor caption and then
 * calls CreateEqTable and then CreateWindTable. Each of these adds its own section header and four
 * captioned tables. Both methods scan the chosen walls over a range of combinations twice. The
 * first pass picks, per wall end, the combination with the largest and the smallest F and carries
 * that combination's Q and M along; the second pass does the same keyed on M. The wind method also
 * records which combination won and shows it as a one-based number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using reportGeneration;
using Basics;

namespace ZALRINIX
{
	/// <summary>
	/// A4 report section for wall force extremes. Fill it through FillMinMaxTable, or call the two
	/// Create methods directly to get only one part.
	/// </summary>
	public class CustomReport_MinMax_DIN_EN_3D : ReportDinA4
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
        public CustomReport_MinMax_DIN_EN_3D()
        {
            InitializeComponent();
        }

        public CustomReport_MinMax_DIN_EN_3D(CustomReport cr) 
        {
            InitializeComponent();
            this.cr = cr;
        }
        #endregion

        #region Funktionen zum Hinzufügen von Tabellen zum Bericht
        /// <summary>
        /// floor is zero-based. wall == -1 selects every wall of the floor; any other value selects
        /// that single wall index. The caption shows floor + 1, so floor 0 prints as 1.
        /// </summary>
        public void FillMinMaxTable(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building, int floor, int wall, Options opts)
        {
            try
            {
                AddCaption(String.Format(Properties.Text_DIN_EN_comp_common.CR_Label_Stockwerk_n, floor + 1));

                // Earthquake tables come first and wind tables second, and the report output
                // follows this order.
                CreateEqTable(building, floor, wall, opts);
                CreateWindTable(building, floor, wall, opts);
            }
            catch (System.Exception e)
            {
            }
        }

        /// <summary>
        /// Schnittkräfte infolge Erdbeben an Wänden im Bericht anzeigen. 
        /// </summary>
        public void CreateEqTable(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building, int floor, int wall, Options opts)
        {
            try
            {
                // Each table set opens with its own section header carrying the one-based floor
                // number.
                AddSectionHeader(String.Format(Properties.CommonText.Stockwerk, floor + 1));

                // A bookmark is set only when the report has a parent.
                if (parent != null)
                    SetLastBookmark();

                // Felder == Wände 
                List<TableData> wallDataEQMaxTop = new List<TableData>();
                // The Top lists receive the rows chosen by F and the Bottom lists the rows chosen
                // by M. Every row still carries values for both the wall foot and the wall head.
                List<TableData> wallDataEQMinTop = new List<TableData>();

                List<TableData> wallDataEQMaxBottom = new List<TableData>();
                List<TableData> wallDataEQMinBottom = new List<TableData>();

                // Einwirkungskombinationen für die Bemessung
                int combStart = 0;
                // combStart and combEnd are both inclusive indices into buildingForces. If
                // srssComb is not 0, 1 or 2, both stay 0 and only combination 0 is scanned.
                int combEnd = 0;

                // SRSS - kombinierte Antwort
                if (building.srssComb == 0)
                {
                    // srssComb 0: combinations 18 to 25, eight in all.
                    combStart = 18;
                    combEnd = 25;
                }
                else if (building.srssComb == 1)
                {
                    // srssComb 1: combinations 26 to 29, four in all.
                    combStart = 26;
                    combEnd = 29;
                }
                else if (building.srssComb == 2)
                {
                    // srssComb 2: combinations 30 to 33, four in all.
                    combStart = 30;
                    combEnd = 33;
                }

                // set start and end ranges
                int wallrangeStart = 0;
                // By default the range covers every wall counted in the prepared building for this
                // floor; the end is exclusive.
                int wallrangeEnd = building.pm.preparedBuilding.floors[floor].nrwalls;

                if (wall != -1)
                {
                    // A single wall. For example, wall = 3 gives j = 3 only.
                    wallrangeStart = wall;
                    wallrangeEnd = wall + 1;
                }

                // suche nach den max und min Werten für M, Q, F
                for (int j = wallrangeStart; j < wallrangeEnd; j++)
                {

                    // The wall object comes from the building cast to Building, and its index must
                    // match the wall counts and wall results used here.
                    Wall w = ((Building)building).floors[floor].walls[j];

                    // Running maxima start at negative infinity so that the first real value
                    // replaces them. The associated values are always overwritten together with
                    // the key value.
                    double tempMaxMomentTop = double.NegativeInfinity;
                    double tempAssocNormalForceToMaxMomentTop = double.NegativeInfinity;
                    double tempAssocShearForceToMaxMomentTop = double.NegativeInfinity;
                    double tempMaxMomentBottom = double.NegativeInfinity;
                    double tempAssocNormalForceToMaxMomentBottom = double.NegativeInfinity;
                    double tempAssocShearForceToMaxMomentBottom = double.NegativeInfinity;


                    // Running minima start at positive infinity for the same reason.
                    double tempMinMomentTop = double.PositiveInfinity;
                    double tempAssocNormalForceToMinMomentTop = double.PositiveInfinity;
                    double tempAssocShearForceToMinMomentTop = double.PositiveInfinity;
                    double tempMinMomentBottom = double.PositiveInfinity;
                    double tempAssocNormalForceToMinMomentBottom = double.PositiveInfinity;
                    double tempAssocShearForceToMinMomentBottom = double.PositiveInfinity;



                    // Inclusive loop: with srssComb 1, k takes the values 26, 27, 28 and 29.
                    for (int k = combStart; k <= combEnd; k++)
                    {
                        // A new maximum of F at the wall head copies Q and M from the same
                        // combination, so the row shows one consistent set. The strict comparison
                        // keeps the earliest combination on ties: for F_top values 5, 8, 8, the
                        // values of the second combination are kept.
                        if (building.me.buildingForces[k].floorForces[floor].wallForces[j].F_top > tempMaxMomentTop)
                        {

                            tempMaxMomentTop = building.me.buildingForces[k].floorForces[floor].wallForces[j].F_top;
                            tempAssocNormalForceToMaxMomentTop = building.me.buildingForces[k].floorForces[floor].wallForces[j].Q_top;
                            tempAssocShearForceToMaxMomentTop = building.me.buildingForces[k].floorForces[floor].wallForces[j].M_top;

                        }

                        // The same search at the wall foot. It runs independently of the head, so
                        // foot and head values in one row may come from different combinations.
                        if (building.me.buildingForces[k].floorForces[floor].wallForces[j].F_bottom > tempMaxMomentBottom)
                        {

                            tempMaxMomentBottom = building.me.buildingForces[k].floorForces[floor].wallForces[j].F_bottom;
                            tempAssocNormalForceToMaxMomentBottom = building.me.buildingForces[k].floorForces[floor].wallForces[j].Q_bottom;
                            tempAssocShearForceToMaxMomentBottom = building.me.buildingForces[k].floorForces[floor].wallForces[j].M_bottom;
                        }


                        // Minimum of F at the wall head, again with the Q and M of the same
                        // combination.
                        if (building.me.buildingForces[k].floorForces[floor].wallForces[j].F_top < tempMinMomentTop)
                        {
                            tempMinMomentTop = building.me.buildingForces[k].floorForces[floor].wallForces[j].F_top;
                            tempAssocNormalForceToMinMomentTop = building.me.buildingForces[k].floorForces[floor].wallForces[j].Q_top;
                            tempAssocShearForceToMinMomentTop = building.me.buildingForces[k].floorForces[floor].wallForces[j].M_top;

                        }

                        // Minimum of F at the wall foot.
                        if (building.me.buildingForces[k].floorForces[floor].wallForces[j].F_bottom < tempMinMomentBottom)
                        {

                            tempMinMomentBottom = building.me.buildingForces[k].floorForces[floor].wallForces[j].F_bottom;
                            tempAssocNormalForceToMinMomentBottom = building.me.buildingForces[k].floorForces[floor].wallForces[j].Q_bottom;
                            tempAssocShearForceToMinMomentBottom = building.me.buildingForces[k].floorForces[floor].wallForces[j].M_bottom;
                        }
                    }

                    // MinMaxEqData receives the foot values (F, Q, M) before the head values. The
                    // maximum row and the minimum row for this wall go into separate lists.
                    wallDataEQMaxTop.Add(new MinMaxEqData(w, opts.wallColors, tempMaxMomentBottom, tempAssocNormalForceToMaxMomentBottom, tempAssocShearForceToMaxMomentBottom, tempMaxMomentTop, tempAssocNormalForceToMaxMomentTop, tempAssocShearForceToMaxMomentTop));
                    wallDataEQMinTop.Add(new MinMaxEqData(w, opts.wallColors, tempMinMomentBottom, tempAssocNormalForceToMinMomentBottom, tempAssocShearForceToMinMomentBottom, tempMinMomentTop, tempAssocNormalForceToMinMomentTop, tempAssocShearForceToMinMomentTop));

                }


                // Second pass over the same walls, now keyed on M instead of F.
                for (int j = wallrangeStart; j < wallrangeEnd; j++)
                {

                    Wall w = ((Building)building).floors[floor].walls[j];

                    double tempMaxNormalForceTop = double.NegativeInfinity;
                    double tempAssocShearForceToTempMaxNormalForceTop = double.NegativeInfinity;
                    double tempAssocShearMomentToTempMaxNormalForceTop = double.NegativeInfinity;
                    double tempMaxNormalForceBottom = double.NegativeInfinity;
                    double tempAssocShearForceToMaxNormalForceBottom = double.NegativeInfinity;
                    double tempAssocShearMomentToMaxNormalForceBottom = double.NegativeInfinity;


                    double tempMinNormalForceTop = double.PositiveInfinity;
                    double tempAssocShearForceToMinNormalForceTop = double.PositiveInfinity;
                    double tempAssocShearMomentToMinNormalForceTop = double.PositiveInfinity;
                    double tempMinNormalForceBottom = double.PositiveInfinity;
                    double tempAssocShearForceToMinNormalForceBottom = double.PositiveInfinity;
                    double tempAssocShearMomentToMinNormalForceBottom = double.PositiveInfinity;


                    for (int k = combStart; k <= combEnd; k++)
                    {
                        // The running comparison value is the stored M itself. The row therefore
                        // follows the combination with the largest M at the head, together with
                        // that combination's F and Q.
                        if (building.me.buildingForces[k].floorForces[floor].wallForces[j].M_top > tempAssocShearMomentToTempMaxNormalForceTop)
                        {

                            tempMaxNormalForceTop = building.me.buildingForces[k].floorForces[floor].wallForces[j].F_top;
                            tempAssocShearForceToTempMaxNormalForceTop = building.me.buildingForces[k].floorForces[floor].wallForces[j].Q_top;
                            tempAssocShearMomentToTempMaxNormalForceTop = building.me.buildingForces[k].floorForces[floor].wallForces[j].M_top;
                        }

                        // Largest M at the wall foot, searched independently of the head.
                        if (building.me.buildingForces[k].floorForces[floor].wallForces[j].M_bottom > tempAssocShearMomentToMaxNormalForceBottom)
                        {
                            tempMaxNormalForceBottom = building.me.buildingForces[k].floorForces[floor].wallForces[j].F_bottom;
                            tempAssocShearForceToMaxNormalForceBottom = building.me.buildingForces[k].floorForces[floor].wallForces[j].Q_bottom;
                            tempAssocShearMomentToMaxNormalForceBottom = building.me.buildingForces[k].floorForces[floor].wallForces[j].M_bottom;

                        }


                        // Smallest M at the wall head, starting from positive infinity.
                        if (building.me.buildingForces[k].floorForces[floor].wallForces[j].M_top < tempAssocShearMomentToMinNormalForceTop)
                        {

                            tempMinNormalForceTop = building.me.buildingForces[k].floorForces[floor].wallForces[j].F_top;
                            tempAssocShearForceToMinNormalForceTop = building.me.buildingForces[k].floorForces[floor].wallForces[j].Q_top;
                            tempAssocShearMomentToMinNormalForceTop = building.me.buildingForces[k].floorForces[floor].wallForces[j].M_top;
                        }

                        // Smallest M at the wall foot.
                        if (building.me.buildingForces[k].floorForces[floor].wallForces[j].M_bottom < tempAssocShearMomentToMinNormalForceBottom)
                        {
                            tempMinNormalForceBottom = building.me.buildingForces[k].floorForces[floor].wallForces[j].F_bottom;
                            tempAssocShearForceToMinNormalForceBottom = building.me.buildingForces[k].floorForces[floor].wallForces[j].Q_bottom;
                            tempAssocShearMomentToMinNormalForceBottom = building.me.buildingForces[k].floorForces[floor].wallForces[j].M_bottom;

                        }
                    }

                    // Foot values come first here as well, in the order F, Q, M.
                    wallDataEQMaxBottom.Add(new MinMaxEqData(w, opts.wallColors, tempMaxNormalForceBottom, tempAssocShearForceToMaxNormalForceBottom, tempAssocShearMomentToMaxNormalForceBottom, tempMaxNormalForceTop, tempAssocShearForceToTempMaxNormalForceTop, tempAssocShearMomentToTempMaxNormalForceTop));
                    wallDataEQMinBottom.Add(new MinMaxEqData(w, opts.wallColors, tempMinNormalForceBottom, tempAssocShearForceToMinNormalForceBottom, tempAssocShearMomentToMinNormalForceBottom, tempMinNormalForceTop, tempAssocShearForceToMinNormalForceTop, tempAssocShearMomentToMinNormalForceTop));
                }



                // Header groups: an unlabelled group of 2 columns, then wall foot and wall head
                // with 3 columns each. All four tables share this list.
                List<ColDesc> cols = new List<ColDesc>();
                cols.Add(new ColDesc("", 2));
                cols.Add(new ColDesc(Properties.Text_DIN_EN_comp_common.CR_TableRowsCaption_Wandfuss, 3));
                cols.Add(new ColDesc(Properties.Text_DIN_EN_comp_common.CR_TableRowsCaption_Wandkopf, 3));


                // The captions ending in _N head the two F-keyed lists and those ending in _M head
                // the two M-keyed lists. In each pair the maximum comes before the minimum.
                AddTableCaption(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_Caption_MaxEinwirkungenLF_Erdbeben_N);
                AddTableReport(50, 50, 50, 40, wallDataEQMaxTop, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.minMaxEqDefinition, cols);


                AddTableCaption(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_Caption_MinEinwirkungenLF_Erdbeben_N);
                AddTableReport(50, 50, 50, 40, wallDataEQMinTop, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.minMaxEqDefinition, cols);


                AddTableCaption(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_Caption_MaxEinwirkungenLF_Erdbeben_M);
                AddTableReport(50, 50, 50, 40, wallDataEQMaxBottom, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.minMaxEqDefinition, cols);


                AddTableCaption(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_Caption_MinEinwirkungenLF_Erdbeben_M);
                AddTableReport(50, 50, 50, 40, wallDataEQMinBottom, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.minMaxEqDefinition, cols);



            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// Schnittkräfte infolge ständige Vorüberhang an Wänden im Bericht anzeigen.
        /// </summary>
        public void CreateWindTable(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building, int floor, int wall, Options opts)
        {
            try
            {
                // The same header and bookmark handling as in CreateEqTable, so this part gets its
                // own entry.
                AddSectionHeader(String.Format(Properties.CommonText.Stockwerk, floor + 1));


                if (parent != null)
                    SetLastBookmark();

                List<TableData> wallDataMaxTop = new List<TableData>();
                List<TableData> wallDataMinTop = new List<TableData>();

                List<TableData> wallDataMaxBottom = new List<TableData>();
                List<TableData> wallDataMinBottom = new List<TableData>();

                int combStart_Wind = 0;
                // windBuildingForces entries 0 to 191 are scanned. The end is exclusive here,
                // unlike the inclusive loop in CreateEqTable. This range does not depend on
                // srssComb.
                int combEnd_Wind = 192;

                // set start and end ranges
                int wallrangeStart = 0;
                // The same wall selection as in CreateEqTable: all walls of the floor, or only
                // wall when it is not -1.
                int wallrangeEnd = building.pm.preparedBuilding.floors[floor].nrwalls;

                if (wall != -1)
                {
                    wallrangeStart = wall;
                    wallrangeEnd = wall + 1;
                }


                // suche nach den max und min Werten für M, Q, F
                for (int j = wallrangeStart; j < wallrangeEnd; j++)
                {
                    Wall w = ((Building)building).floors[floor].walls[j];

                    double tempMaxMomentTop = double.NegativeInfinity;
                    double tempAssocNormalForceToMaxMomentTop = double.NegativeInfinity;
                    double tempAssocShearForceToMaxMomentTop = double.NegativeInfinity;
                    double tempMaxMomentBottom = double.NegativeInfinity;
                    double tempAssocNormalForceToMaxMomentBottom = double.NegativeInfinity;
                    double tempAssocShearForceToMaxMomentBottom = double.NegativeInfinity;


                    double tempMinMomentTop = double.PositiveInfinity;
                    double tempAssocNormalForceToMinMomentTop = double.PositiveInfinity;
                    double tempAssocShearForceToMinMomentTop = double.PositiveInfinity;
                    double tempMinMomentBottom = double.PositiveInfinity;
                    double tempAssocNormalForceToMinMomentBottom = double.PositiveInfinity;
                    double tempAssocShearForceToMinMomentBottom = double.PositiveInfinity;

                    // Index of the winning combination for each of the four extremes; it stays -1
                    // until a comparison succeeds.
                    int maxTopLCIndex = -1; // -1 initialize
                    int maxBottomLCIndex = -1; // -1 initialize
                    int minTopLCIndex = -1; // -1 initialize
                    int minBottomLCIndex = -1; // -1 initialize

                    // detect critical load cases
                    for (int k = combStart_Wind; k < combEnd_Wind; k++)
                    {
                        // The same F-keyed search as in the earthquake pass, but it also remembers
                        // k for the label.
                        if (building.me.windBuildingForces[k].floorForces[floor].wallForces[j].F_top > tempMaxMomentTop)
                        {

                            tempMaxMomentTop = building.me.windBuildingForces[k].floorForces[floor].wallForces[j].F_top;
                            tempAssocNormalForceToMaxMomentTop = building.me.windBuildingForces[k].floorForces[floor].wallForces[j].Q_top;
                            tempAssocShearForceToMaxMomentTop = building.me.windBuildingForces[k].floorForces[floor].wallForces[j].M_top;
                            maxTopLCIndex = k; // : this number +1 is equal to the load case label
                        }

                        // Wall foot maximum; its combination index is kept separately from the
                        // head's.
                        if (building.me.windBuildingForces[k].floorForces[floor].wallForces[j].F_bottom > tempMaxMomentBottom)
                        {

                            tempMaxMomentBottom = building.me.windBuildingForces[k].floorForces[floor].wallForces[j].F_bottom;
                            tempAssocNormalForceToMaxMomentBottom = building.me.windBuildingForces[k].floorForces[floor].wallForces[j].Q_bottom;
                            tempAssocShearForceToMaxMomentBottom = building.me.windBuildingForces[k].floorForces[floor].wallForces[j].M_bottom;
                            maxBottomLCIndex = k; // : this number +1 is equal to the load case label
                        }

                        // Head minimum of F, with its own winning index.
                        if (building.me.windBuildingForces[k].floorForces[floor].wallForces[j].F_top < tempMinMomentTop)
                        {
                            tempMinMomentTop = building.me.windBuildingForces[k].floorForces[floor].wallForces[j].F_top;
                            tempAssocNormalForceToMinMomentTop = building.me.windBuildingForces[k].floorForces[floor].wallForces[j].Q_top;
                            tempAssocShearForceToMinMomentTop = building.me.windBuildingForces[k].floorForces[floor].wallForces[j].M_top;
                            minTopLCIndex = k; // : this number +1 is equal to the load case label

                        }

                        // Foot minimum of F, with its own winning index.
                        if (building.me.windBuildingForces[k].floorForces[floor].wallForces[j].F_bottom < tempMinMomentBottom)
                        {

                            tempMinMomentBottom = building.me.windBuildingForces[k].floorForces[floor].wallForces[j].F_bottom;
                            tempAssocNormalForceToMinMomentBottom = building.me.windBuildingForces[k].floorForces[floor].wallForces[j].Q_bottom;
                            tempAssocShearForceToMinMomentBottom = building.me.windBuildingForces[k].floorForces[floor].wallForces[j].M_bottom;
                            minBottomLCIndex = k; // : this number +1 is equal to the load case label

                        }
                    }

                    // The indices are shifted by one for display, so a maximum found at k = 4
                    // appears as 5. An index stays -1 only when no value ever beat the start
                    // value, for example with NaN results, and it then shows as 0.
                    wallDataMaxTop.Add(new MinMaxWindData(w, opts.wallColors, tempMaxMomentBottom, tempAssocNormalForceToMaxMomentBottom, tempAssocShearForceToMaxMomentBottom, maxBottomLCIndex + 1, tempMaxMomentTop, tempAssocNormalForceToMaxMomentTop, tempAssocShearForceToMaxMomentTop, maxTopLCIndex + 1));
                    wallDataMinTop.Add(new MinMaxWindData(w, opts.wallColors, tempMinMomentBottom, tempAssocNormalForceToMinMomentBottom, tempAssocShearForceToMinMomentBottom, minBottomLCIndex + 1, tempMinMomentTop, tempAssocNormalForceToMinMomentTop, tempAssocShearForceToMinMomentTop, minTopLCIndex + 1));

                }


                // Second pass keyed on M, with fresh start values and indices for each wall.
                for (int j = wallrangeStart; j < wallrangeEnd; j++)
                {
                    Wall w = ((Building)building).floors[floor].walls[j];
                    double tempMaxNormalForceTop = double.NegativeInfinity;
                    double tempAssocShearForceToTempMaxNormalForceTop = double.NegativeInfinity;
                    double tempAssocShearMomentToTempMaxNormalForceTop = double.NegativeInfinity;
                    double tempMaxNormalForceBottom = double.NegativeInfinity;
                    double tempAssocShearForceToMaxNormalForceBottom = double.NegativeInfinity;
                    double tempAssocShearMomentToMaxNormalForceBottom = double.NegativeInfinity;


                    double tempMinNormalForceTop = double.PositiveInfinity;
                    double tempAssocShearForceToMinNormalForceTop = double.PositiveInfinity;
                    double tempAssocShearMomentToMinNormalForceTop = double.PositiveInfinity;
                    double tempMinNormalForceBottom = double.PositiveInfinity;
                    double tempAssocShearForceToMinNormalForceBottom = double.PositiveInfinity;
                    double tempAssocShearMomentToMinNormalForceBottom = double.PositiveInfinity;

                    int maxTopLCIndex = -1; // -1 initialize
                    int maxBottomLCIndex = -1; // -1 initialize
                    int minTopLCIndex = -1; // -1 initialize
                    int minBottomLCIndex = -1; // -1 initialize

                    for (int k = combStart_Wind; k < combEnd_Wind; k++)
                    {
                        // The comparison runs against the stored M, so F and Q follow the
                        // combination with the largest head moment.
                        if (building.me.windBuildingForces[k].floorForces[floor].wallForces[j].M_top > tempAssocShearMomentToTempMaxNormalForceTop)
                        {
                            tempMaxNormalForceTop = building.me.windBuildingForces[k].floorForces[floor].wallForces[j].F_top;
                            tempAssocShearForceToTempMaxNormalForceTop = building.me.windBuildingForces[k].floorForces[floor].wallForces[j].Q_top;
                            tempAssocShearMomentToTempMaxNormalForceTop = building.me.windBuildingForces[k].floorForces[floor].wallForces[j].M_top;
                            maxTopLCIndex = k; // : this number +1 is equal to the load case label
                        }

                        // Largest M at the wall foot, with its combination index.
                        if (building.me.windBuildingForces[k].floorForces[floor].wallForces[j].M_bottom > tempAssocShearMomentToMaxNormalForceBottom)
                        {
                            tempMaxNormalForceBottom = building.me.windBuildingForces[k].floorForces[floor].wallForces[j].F_bottom;
                            tempAssocShearForceToMaxNormalForceBottom = building.me.windBuildingForces[k].floorForces[floor].wallForces[j].Q_bottom;
                            tempAssocShearMomentToMaxNormalForceBottom = building.me.windBuildingForces[k].floorForces[floor].wallForces[j].M_bottom;
                            maxBottomLCIndex = k; // : this number +1 is equal to the load case label
                        }

                        // Smallest M at the wall head.
                        if (building.me.windBuildingForces[k].floorForces[floor].wallForces[j].M_top < tempAssocShearMomentToMinNormalForceTop)
                        {
                            tempMinNormalForceTop = building.me.windBuildingForces[k].floorForces[floor].wallForces[j].F_top;
                            tempAssocShearForceToMinNormalForceTop = building.me.windBuildingForces[k].floorForces[floor].wallForces[j].Q_top;
                            tempAssocShearMomentToMinNormalForceTop = building.me.windBuildingForces[k].floorForces[floor].wallForces[j].M_top;
                            minTopLCIndex = k; // : this number +1 is equal to the load case label
                        }

                        // Smallest M at the wall foot.
                        if (building.me.windBuildingForces[k].floorForces[floor].wallForces[j].M_bottom < tempAssocShearMomentToMinNormalForceBottom)
                        {
                            tempMinNormalForceBottom = building.me.windBuildingForces[k].floorForces[floor].wallForces[j].F_bottom;
                            tempAssocShearForceToMinNormalForceBottom = building.me.windBuildingForces[k].floorForces[floor].wallForces[j].Q_bottom;
                            tempAssocShearMomentToMinNormalForceBottom = building.me.windBuildingForces[k].floorForces[floor].wallForces[j].M_bottom;
                            minBottomLCIndex = k; // : this number +1 is equal to the load case label

                        }
                    }

                    // The same argument order as the first pass: foot F, Q, M and label, then head
                    // F, Q, M and label.
                    wallDataMaxBottom.Add(new MinMaxWindData(w, opts.wallColors, tempMaxNormalForceBottom, tempAssocShearForceToMaxNormalForceBottom, tempAssocShearMomentToMaxNormalForceBottom, maxBottomLCIndex + 1, tempMaxNormalForceTop, tempAssocShearForceToTempMaxNormalForceTop, tempAssocShearMomentToTempMaxNormalForceTop, maxTopLCIndex + 1));
                    wallDataMinBottom.Add(new MinMaxWindData(w, opts.wallColors, tempMinNormalForceBottom, tempAssocShearForceToMinNormalForceBottom, tempAssocShearMomentToMinNormalForceBottom, minBottomLCIndex + 1, tempMinNormalForceTop, tempAssocShearForceToMinNormalForceTop, tempAssocShearMomentToMinNormalForceTop, minTopLCIndex + 1));
                }

                // Each end group is one column wider than in CreateEqTable (4 instead of 3), and
                // each MinMaxWindData row carries one extra load-case number per end.
                List<ColDesc> cols = new List<ColDesc>();
                cols.Add(new ColDesc("", 2));
                cols.Add(new ColDesc(Properties.Text_DIN_EN_comp_common.CR_TableRowsCaption_Wandfuss, 4));
                cols.Add(new ColDesc(Properties.Text_DIN_EN_comp_common.CR_TableRowsCaption_Wandkopf, 4));


                // The _N captions head the F-keyed lists and the _M captions the M-keyed lists; in
                // each pair the maximum comes before the minimum.
                AddTableCaption(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_Caption_MaxEinwirkungenLF_StaendigVorueber_N);
                AddTableReport(50, 50, 50, 40, wallDataMaxTop, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.minMaxWindDefinition, cols);


                AddTableCaption(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_Caption_MinEinwirkungenLF_StaendigVorueber_N);
                AddTableReport(50, 50, 50, 40, wallDataMinTop, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.minMaxWindDefinition, cols);


                AddTableCaption(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_Caption_MaxEinwirkungenLF_StaendigVorueber_M);
                AddTableReport(50, 50, 50, 40, wallDataMaxBottom, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.minMaxWindDefinition, cols);

                AddTableCaption(Properties.Text_DIN_EN_1998_NA_DE_DIN_1996_3D.CR_Caption_MinEinwirkungenLF_StaendigVorueber_M);
                AddTableReport(50, 50, 50, 40, wallDataMinBottom, "tableStyleGrayWhiteBorderUnitRow", TableDefinition.minMaxWindDefinition, cols);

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomReport_MinMax_DIN_EN_3D));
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
