/*
 * Checks the walls of a meshed building for seismic and wind combinations and sizes slab and wall
 * reinforcement per mesh element. DoEvidence and DoWindEvidence turn each combination's wall end
 * forces into a LoadCase and run the normal force, shear and, for wind, edge strain checks on it.
 * That LoadCase stays on the WallForces entry, where SaveEvidenceResult and
 * BuildingWindEvidenceInfo read it. The sizing methods combine linear load case forces with the
 * SRSS results, size every element and fold the results into envelopes in maxDimensioningResults,
 * whose list positions CalcDimensioningTotalMax relies on. XmlSerializer writes and reads the
 * whole object.
 */
using Bemessung;
using CarlosAg.ExcelXmlWriter;
using ZALRINIX;
using ZALRINIX.Properties;
using Plattenbemessung;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;

namespace ZALRINIX
{
    [XmlInclude(typeof(LoadCase))]
    [XmlInclude(typeof(DIN4149_1053_EvidenceBase))]
    [XmlInclude(typeof(MeshEvidence.WallForces))]
    public partial class MeshEvidence : DIN4149_1053_EvidenceBase
    {
        /// <summary>
        /// Supplies the WallForces subtype of this class for empty force structures, such as those
        /// built by GetEmptyMaxForces and GetEmptyMinForces below. DoEvidence, DoWindEvidence,
        /// SaveEvidenceResult and FillWindEvidenceInfo all cast wall entries to WallForces to reach
        /// loadCase, and that cast throws on any other subtype.
        /// </summary>
        public override DIN4149_1053_EvidenceBase.WallForcesBase GetEmptyWallForces()
        {
            return new WallForces();
        }

        /// <summary>
        /// Per floor and per wall, the governing and failing wind combinations. DoWindEvidence
        /// refills it as its last step, and Clear empties its floorRes list. The parameterless
        /// constructor assigns a new instance again.
        /// </summary>
        public MeshEvidence.BuildingWindEvidenceInfo bwei = new MeshEvidence.BuildingWindEvidenceInfo();

        /// <summary>
        /// Passes everything to the base constructor and adds no setup of its own. XmlSerializer
        /// uses the parameterless constructor further down instead of this one.
        /// </summary>
        public MeshEvidence(
          MeshResults mr,
          PrepareMesh pm,
          DIN4149_comp_base norm,
          BuildingDINcomp_base b,
          bool excentricityStatic,
          DIN4149_1053_EvidenceBase.MsgHandler Message)
          : base(mr, pm, norm, b, excentricityStatic, Message)
        {
        }

        /// <summary>
        /// Runs the seismic wall checks for every combination in buildingForces, floor by floor and
        /// wall by wall. For each wall entry it builds a LoadCase from the end forces, stores it on
        /// the entry, and hands it to NormalForceEvidence and ShearForceEvidence, which fill its
        /// Resistances. After all combinations, CalcGradientMinMaxForces rebuilds the force
        /// envelopes. An exception anywhere ends the remaining walls and combinations without a
        /// message, and the envelopes are then not rebuilt.
        /// </summary>
        public void DoEvidence()
        {
            try
            {
                for (int index1 = 0; index1 < this.buildingForces.Count; ++index1)
                {
                    // The progress text names each combination by its desc before any of its walls
                    // are checked.
                    this.Message(string.Format(ZALRINIX.Properties.Text_Common.FormatString_Nachweis_X, (object)this.buildingForces[index1].desc));
                    foreach (DIN4149_1053_EvidenceBase.FloorForces floorForces in this.buildingForces[index1].floorForces)
                    {
                        foreach (DIN4149_1053_EvidenceBase.WallForcesBase wallForces1 in floorForces.wallForces)
                        {
                            LoadCase loadCase = new LoadCase();
                            StressResultants_Wall stressResultantsWall = new StressResultants_Wall();
                            // floor and wall are list positions used in both b.floors and
                            // pm.preparedBuilding.floors. The force entries, the building model
                            // and the prepared mesh must therefore list floors and walls in the
                            // same order.
                            int floor1 = wallForces1.floor;
                            int wall1 = wallForces1.wall;
                            Wall wall2 = this.b.floors[floor1].walls[wall1];
                            Floor floor2 = this.b.floors[floor1];
                            // Moments and shear forces enter the checks as magnitudes, so the sign
                            // of the combination is dropped here.
                            stressResultantsWall.MomentumFoot = Math.Abs(wallForces1.M_bottom);
                            // A positive normal force is replaced by 0 and a negative one by its
                            // magnitude, so only the negative side of the axial force reaches the
                            // checks. Example: F_bottom = -120 gives NormalForceFoot 120, while
                            // F_bottom = 35 gives 0.
                            if (wallForces1.F_bottom > 0.0)
                                stressResultantsWall.NormalForceFoot = 0.0;
                            else
                                stressResultantsWall.NormalForceFoot = Math.Abs(wallForces1.F_bottom);
                            stressResultantsWall.ShearForceFoot = Math.Abs(wallForces1.Q_bottom);
                            stressResultantsWall.MomentumHead = Math.Abs(wallForces1.M_top);
                            if (wallForces1.F_top > 0.0)
                                stressResultantsWall.NormalForceHead = 0.0;
                            else
                                stressResultantsWall.NormalForceHead = Math.Abs(wallForces1.F_top);
                            stressResultantsWall.ShearForceHead = Math.Abs(wallForces1.Q_top);
                            // The middle moment is the mean of the two magnitudes, not of the
                            // signed values. M_bottom = -20 and M_top = 10 give 15, where the
                            // signed mean would be -5.
                            stressResultantsWall.MomentumMiddle = (stressResultantsWall.MomentumFoot + stressResultantsWall.MomentumHead) / 2.0;
                            // The middle normal force is clamped after averaging the signed end
                            // values, not before. Example: F_bottom = -100 and F_top = -60 give
                            // 80. F_bottom = -100 and F_top = 150 average to 25, which is
                            // positive, so the result is 0.
                            if ((wallForces1.F_bottom + wallForces1.F_top) / 2.0 > 0.0)
                                stressResultantsWall.NormalForceMiddle = 0.0;
                            else
                                stressResultantsWall.NormalForceMiddle = Math.Abs((wallForces1.F_bottom + wallForces1.F_top) / 2.0);
                            // Like the moment, the middle shear is the mean of the two end
                            // magnitudes: Q_bottom = -8 and Q_top = 4 give 6.
                            stressResultantsWall.ShearForceMiddle = (stressResultantsWall.ShearForceFoot + stressResultantsWall.ShearForceHead) / 2.0;
                            // The rated values and an empty Resistances_Wall go into the LoadCase.
                            // The evidence classes below receive that LoadCase, and
                            // SaveEvidenceResult and FillWindEvidenceInfo later read its
                            // Resistances back through the entry's loadCase.
                            loadCase.RatedVals = (StressResultants_Wall)stressResultantsWall;
                            loadCase.Resistances = (Resistances_Wall)new Resistances_Wall();
                            ((WallForces)wallForces1).loadCase = (object)loadCase;
                            NormalForceEvidence normalForceEvidence = new NormalForceEvidence();
                            ShearForceEvidence shearForceEvidence = new ShearForceEvidence();
                            // CalcVals belongs to the wall, not to the combination. The middle
                            // values written here are overwritten by every combination of the same
                            // wall, so after the loop they hold those of the last combination
                            // processed for that wall.
                            DINCompSpecifics_Wall calcVals = (DINCompSpecifics_Wall)wall2.CalcVals;
                            calcVals.MomentumMiddle = stressResultantsWall.MomentumMiddle;
                            calcVals.NormalForceMiddle = stressResultantsWall.NormalForceMiddle;
                            calcVals.ShearForceMiddle = stressResultantsWall.ShearForceMiddle;
                            // The completion flag is set to false for every combination, so each
                            // run of the checks below starts from the same state whatever an
                            // earlier combination left behind.
                            calcVals.evidenceWallMiddleComplete = false;
                            // The prepared wall length is divided by 100 before it is passed as
                            // the length argument; both checks get the same value. The seismic
                            // normal force check receives Gamma_M_EQ together with the fixed
                            // arguments 1.0 and false, and the shear check also receives
                            // Gamma_M_EQ.
                            normalForceEvidence.CalcEvidence(this.b, floor2, wall2, loadCase, this.norm, this.pm.preparedBuilding.floors[floor1].walls[wall1].newlength / 100.0, false, this.norm.Globals.Gamma_M_EQ, 1.0, false);
                            shearForceEvidence.CalcEvidence(this.b, floor2, wall2, loadCase, this.norm, this.pm.preparedBuilding.floors[floor1].walls[wall1].newlength / 100.0, true, this.norm.Globals.Gamma_M_EQ);
                            // For every wall material other than MaterialCommonMasonry, the wall's
                            // evidence list is emptied after both checks, so only masonry walls
                            // keep wallEvidences entries. The LoadCase with its resistances stays
                            // on the force entry either way.
                            if (!(wall2.Material is MaterialCommonMasonry))
                                calcVals.wallEvidences.Clear();
                        }
                    }
                }
                // Runs only after every combination is done and reads combinations 18 to 33 of
                // buildingForces. With a shorter list, the out-of-range reads throw inside
                // CalcGradientMaxForces and CalcGradientMinForces, which catch them, so the
                // affected envelopes keep their sentinel values.
                this.CalcGradientMinMaxForces();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Follows the same per-wall steps as DoEvidence over windBuildingForces, with three
        /// differences. The normal force check is called without the seismic material factor
        /// arguments, the shear check uses Gamma_M_Wind, and an EdgeStrainEvidence check also runs
        /// on the same LoadCase. Instead of rebuilding force envelopes, it refills bwei from the
        /// finished load cases. An exception ends the rest silently and skips that refill.
        /// </summary>
        public void DoWindEvidence()
        {
            try
            {
                for (int index1 = 0; index1 < this.windBuildingForces.Count; ++index1)
                {
                    // Each wind combination is announced by its desc, the same way as the seismic
                    // run.
                    this.Message(string.Format(ZALRINIX.Properties.Text_Common.FormatString_Nachweis_X, (object)this.windBuildingForces[index1].desc));
                    foreach (DIN4149_1053_EvidenceBase.FloorForces floorForces in this.windBuildingForces[index1].floorForces)
                    {
                        foreach (DIN4149_1053_EvidenceBase.WallForcesBase wallForces1 in floorForces.wallForces)
                        {
                            LoadCase loadCase = new LoadCase();
                            StressResultants_Wall stressResultantsWall = new StressResultants_Wall();
                            int floor1 = wallForces1.floor;
                            int wall1 = wallForces1.wall;
                            Wall wall2 = this.b.floors[floor1].walls[wall1];
                            Floor floor2 = this.b.floors[floor1];
                            // The force conversion matches DoEvidence step for step: magnitudes
                            // for moments and shears, positive normal forces clamped to 0, and
                            // middle values as means. The two result sets are only comparable
                            // while both copies stay identical.
                            stressResultantsWall.MomentumFoot = Math.Abs(wallForces1.M_bottom);
                            if (wallForces1.F_bottom > 0.0)
                                stressResultantsWall.NormalForceFoot = 0.0;
                            else
                                stressResultantsWall.NormalForceFoot = Math.Abs(wallForces1.F_bottom);
                            stressResultantsWall.ShearForceFoot = Math.Abs(wallForces1.Q_bottom);
                            stressResultantsWall.MomentumHead = Math.Abs(wallForces1.M_top);
                            if (wallForces1.F_top > 0.0)
                                stressResultantsWall.NormalForceHead = 0.0;
                            else
                                stressResultantsWall.NormalForceHead = Math.Abs(wallForces1.F_top);
                            stressResultantsWall.ShearForceHead = Math.Abs(wallForces1.Q_top);
                            stressResultantsWall.MomentumMiddle = (stressResultantsWall.MomentumFoot + stressResultantsWall.MomentumHead) / 2.0;
                            if ((wallForces1.F_bottom + wallForces1.F_top) / 2.0 > 0.0)
                                stressResultantsWall.NormalForceMiddle = 0.0;
                            else
                                stressResultantsWall.NormalForceMiddle = Math.Abs((wallForces1.F_bottom + wallForces1.F_top) / 2.0);
                            stressResultantsWall.ShearForceMiddle = (stressResultantsWall.ShearForceFoot + stressResultantsWall.ShearForceHead) / 2.0;
                            loadCase.RatedVals = (StressResultants_Wall)stressResultantsWall;
                            loadCase.Resistances = (Resistances_Wall)new Resistances_Wall();
                            ((WallForces)wallForces1).loadCase = (object)loadCase;
                            NormalForceEvidence normalForceEvidence = new NormalForceEvidence();
                            ShearForceEvidence shearForceEvidence = new ShearForceEvidence();
                            // FillWindEvidenceInfo later reads eps_D and eps_R from this
                            // LoadCase's Resistances for combinations from index 192 on.
                            EdgeStrainEvidence edgeStrainEvidence = new EdgeStrainEvidence();
                            DINCompSpecifics_Wall calcVals = (DINCompSpecifics_Wall)wall2.CalcVals;
                            calcVals.MomentumMiddle = stressResultantsWall.MomentumMiddle;
                            calcVals.NormalForceMiddle = stressResultantsWall.NormalForceMiddle;
                            calcVals.ShearForceMiddle = stressResultantsWall.ShearForceMiddle;
                            calcVals.evidenceWallMiddleComplete = false;
                            // Unlike the seismic run, this normal force call passes no material
                            // factor or further arguments beyond the length and false.
                            normalForceEvidence.CalcEvidence(this.b, floor2, wall2, loadCase, this.norm, this.pm.preparedBuilding.floors[floor1].walls[wall1].newlength / 100.0, false);
                            shearForceEvidence.CalcEvidence(this.b, floor2, wall2, loadCase, this.norm, this.pm.preparedBuilding.floors[floor1].walls[wall1].newlength / 100.0, true, this.norm.Globals.Gamma_M_Wind);
                            edgeStrainEvidence.CalcEvidence(this.b, floor2, wall2, loadCase, this.norm, this.pm.preparedBuilding.floors[floor1].walls[wall1].newlength / 100.0, false);
                            if (!(wall2.Material is MaterialCommonMasonry))
                                calcVals.wallEvidences.Clear();
                        }
                    }
                }
                // b must be a BuildingDINfe here. Otherwise the cast throws before the call, and
                // bwei keeps whatever the previous fill left in it.
                this.bwei.FillWindEvidenceInfo((BuildingDINfe)this.b, this);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Writes the seismic wall results to a spreadsheet file: one worksheet per floor and one
        /// row per wall and load case from index 18 onwards. Any exception is reported through
        /// Message.
        /// </summary>
        public void SaveEvidenceResult(string filename)
        {
            // The culture is switched to en-US for the whole export so that every number's
            // ToString writes a dot as decimal separator. The finally block restores the caller's
            // culture, also when saving fails.
            CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                Workbook workbook = new Workbook();
                workbook.Properties.Created = DateTime.Now;
                // Header1 is the bold, centred style that every header cell below references by
                // name.
                WorksheetStyle worksheetStyle = workbook.Styles.Add("Header1");
                worksheetStyle.Font.Bold = true;
                worksheetStyle.Alignment.Horizontal = StyleHorizontalAlignment.Center;
                // One worksheet per floor entry of the first combination, iterated over a ToList
                // copy. Its rows are then filled from every combination at the same floor number.
                foreach (DIN4149_1053_EvidenceBase.FloorForces floorForces in ((IEnumerable<DIN4149_1053_EvidenceBase.FloorForces>)this.buildingForces[0].floorForces).ToList<DIN4149_1053_EvidenceBase.FloorForces>())
                {
                    // The sheet name shows floor + 1, so floor 0 becomes "Ergebnisse Stockwerk 1".
                    Worksheet worksheet = workbook.Worksheets.Add(string.Format("Ergebnisse Stockwerk {0}", (object)(floorForces.floor + 1)));
                    ((WorksheetTable)worksheet.Table).Columns.Add().AutoFitWidth = true;
                    // First header row with group captions over the column blocks of the second
                    // row. Index values are 1-based column positions, and MergeAcross counts the
                    // extra columns covered. After three empty cells, "Unten" spans columns 4 to 7
                    // (foot), "Mitte" spans 9 to 12 and "Oben" spans 14 to 17.
                    WorksheetRow worksheetRow1 = ((WorksheetRowCollection)worksheet.Table.Rows).Add();
                    ((WorksheetCellCollection)worksheetRow1.Cells).Add();
                    ((WorksheetCellCollection)worksheetRow1.Cells).Add();
                    ((WorksheetCellCollection)worksheetRow1.Cells).Add();
                    WorksheetCell worksheetCell1 = new WorksheetCell("Unten", "Header1");
                    worksheetCell1.MergeAcross = 3;
                    ((WorksheetCellCollection)worksheetRow1.Cells).Add(worksheetCell1);
                    WorksheetCell worksheetCell2 = new WorksheetCell("Mitte", "Header1");
                    worksheetCell2.Index = 9;
                    worksheetCell2.MergeAcross = 3;
                    ((WorksheetCellCollection)worksheetRow1.Cells).Add(worksheetCell2);
                    WorksheetCell worksheetCell3 = new WorksheetCell("Oben", "Header1");
                    worksheetCell3.Index = 14;
                    worksheetCell3.MergeAcross = 3;
                    ((WorksheetCellCollection)worksheetRow1.Cells).Add(worksheetCell3);
                    // The second "Unten" spans columns 19 and 20 over the two foot resistances.
                    // The second "Mitte" stands alone over column 22, the middle resistance.
                    WorksheetCell worksheetCell4 = new WorksheetCell("Unten", "Header1");
                    worksheetCell4.Index = 19;
                    worksheetCell4.MergeAcross = 1;
                    ((WorksheetCellCollection)worksheetRow1.Cells).Add(worksheetCell4);
                    WorksheetCell worksheetCell5 = new WorksheetCell("Mitte", "Header1");
                    worksheetCell5.Index = 22;
                    ((WorksheetCellCollection)worksheetRow1.Cells).Add(worksheetCell5);
                    // Second header row with one caption per data column, in exactly the order the
                    // data rows add their cells. Adding a column means adding a cell here and one
                    // in the data loop, and shifting the Index values of the first row after it.
                    WorksheetRow worksheetRow2 = ((WorksheetRowCollection)worksheet.Table.Rows).Add();
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add();
                    WorksheetCell worksheetCell6 = new WorksheetCell("Komb", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell6);
                    WorksheetCell worksheetCell7 = new WorksheetCell("Wand", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell7);
                    WorksheetCell worksheetCell8 = new WorksheetCell("Normalkraft", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell8);
                    WorksheetCell worksheetCell9 = new WorksheetCell("Querkraft", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell9);
                    WorksheetCell worksheetCell10 = new WorksheetCell("Moment", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell10);
                    // e_u, e_m and e_o head the moment-over-normal-force quotients of foot, middle
                    // and head. The empty-text cells leave a gap column between blocks.
                    WorksheetCell worksheetCell11 = new WorksheetCell("e_u", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell11);
                    WorksheetCell worksheetCell12 = new WorksheetCell("", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell12);
                    WorksheetCell worksheetCell13 = new WorksheetCell("Normalkraft", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell13);
                    WorksheetCell worksheetCell14 = new WorksheetCell("Querkraft", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell14);
                    WorksheetCell worksheetCell15 = new WorksheetCell("Moment", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell15);
                    WorksheetCell worksheetCell16 = new WorksheetCell("e_m", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell16);
                    WorksheetCell worksheetCell17 = new WorksheetCell("", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell17);
                    WorksheetCell worksheetCell18 = new WorksheetCell("Normalkraft", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell18);
                    WorksheetCell worksheetCell19 = new WorksheetCell("Querkraft", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell19);
                    WorksheetCell worksheetCell20 = new WorksheetCell("Moment", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell20);
                    WorksheetCell worksheetCell21 = new WorksheetCell("e_o", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell21);
                    WorksheetCell worksheetCell22 = new WorksheetCell("", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell22);
                    // m.a.N. and m.a.Q. head MaxNormalForceFoot and MaxShearForceFoot, and the
                    // second m.a.N. heads MaxNormalForceMiddle. n1., n2. and n3. head the three
                    // resistance-to-action ratios in the same order.
                    WorksheetCell worksheetCell23 = new WorksheetCell("m.a.N.", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell23);
                    WorksheetCell worksheetCell24 = new WorksheetCell("m.a.Q.", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell24);
                    WorksheetCell worksheetCell25 = new WorksheetCell("", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell25);
                    WorksheetCell worksheetCell26 = new WorksheetCell("m.a.N.", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell26);
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add();
                    WorksheetCell worksheetCell27 = new WorksheetCell("n1.", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell27);
                    WorksheetCell worksheetCell28 = new WorksheetCell("n2.", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell28);
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add();
                    WorksheetCell worksheetCell29 = new WorksheetCell("n3.", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell29);
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add();
                    // Ausm. through alpha head the eccentricity and factors read from the
                    // LoadCase's Resistances. h_k through phi_m, from column 35 to 44, head values
                    // read from the wall's CalcVals.
                    WorksheetCell worksheetCell30 = new WorksheetCell("Ausm.", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell30);
                    WorksheetCell worksheetCell31 = new WorksheetCell("phi1", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell31);
                    WorksheetCell worksheetCell32 = new WorksheetCell("sigmad", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell32);
                    WorksheetCell worksheetCell33 = new WorksheetCell("c", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell33);
                    WorksheetCell worksheetCell34 = new WorksheetCell("alpha", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell34);
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add();
                    WorksheetCell worksheetCell35 = new WorksheetCell("h_k", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell35);
                    WorksheetCell worksheetCell36 = new WorksheetCell("geh.Anz.Orig", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell36);
                    WorksheetCell worksheetCell37 = new WorksheetCell("geh.Anz.", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell37);
                    WorksheetCell worksheetCell38 = new WorksheetCell("b", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell38);
                    WorksheetCell worksheetCell39 = new WorksheetCell("beta", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell39);
                    WorksheetCell worksheetCell40 = new WorksheetCell("Aufl.erf.", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell40);
                    WorksheetCell worksheetCell41 = new WorksheetCell("e_a", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell41);
                    WorksheetCell worksheetCell42 = new WorksheetCell("e_m", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell42);
                    WorksheetCell worksheetCell43 = new WorksheetCell("e_mk", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell43);
                    WorksheetCell worksheetCell44 = new WorksheetCell("phi_m", "Header1");
                    ((WorksheetCellCollection)worksheetRow2.Cells).Add(worksheetCell44);
                    // The wall count comes from the first combination at position
                    // floorForces.floor, so list position and floor number must agree. Every
                    // exported combination also needs at least that many walls on the floor.
                    for (int wallIndex = 0; wallIndex < this.buildingForces[0].floorForces[floorForces.floor].wallForces.Count; ++wallIndex)
                    {
                        // Data starts at combination 18, so the lower combinations are not
                        // exported. Each wall gets one row per combination from 18 to the end of
                        // buildingForces, and an empty row follows each wall's block.
                        for (int index = 18; index < this.buildingForces.Count; ++index)
                        {
                            WorksheetRow worksheetRow3 = ((WorksheetRowCollection)worksheet.Table.Rows).Add();
                            // Each entry must be a MeshEvidence.WallForces. If its loadCase was
                            // never set, reading RatedVals throws, the export stops, and the catch
                            // reports the exception's message.
                            MeshEvidence.WallForces wallForces2 = (MeshEvidence.WallForces)this.buildingForces[index].floorForces[floorForces.floor].wallForces[wallIndex];
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add(this.buildingForces[index].desc);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add((index - 9).ToString());
                            // Column 3 shows the wall position + 1. Every value is written as a
                            // string cell, so the spreadsheet holds text formatted by the en-US
                            // culture set above, not numbers.
                            WorksheetCell worksheetCell45 = new WorksheetCell((wallForces2.wall + 1).ToString(), DataType.String);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add(worksheetCell45);
                            LoadCase loadCase = (LoadCase)wallForces2.loadCase;
                            WorksheetCell worksheetCell46 = new WorksheetCell(loadCase.RatedVals.NormalForceFoot.ToString(), DataType.String);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add(worksheetCell46);
                            WorksheetCell worksheetCell47 = new WorksheetCell(loadCase.RatedVals.ShearForceFoot.ToString(), DataType.String);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add(worksheetCell47);
                            WorksheetCell worksheetCell48 = new WorksheetCell(loadCase.RatedVals.MomentumFoot.ToString(), DataType.String);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add(worksheetCell48);
                            // The quotient of moment and normal force is computed here, not read
                            // from the load case. Example: MomentumFoot 30 and NormalForceFoot 120
                            // give 0.25. With a normal force clamped to 0, double division gives
                            // Infinity, or NaN when the moment is 0 too, and that text is written.
                            WorksheetCell worksheetCell49 = new WorksheetCell((loadCase.RatedVals.MomentumFoot / loadCase.RatedVals.NormalForceFoot).ToString(), DataType.String);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add(worksheetCell49);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add("");
                            // The middle block repeats the foot layout with the mean values that
                            // DoEvidence derived: force, shear, moment and their quotient, then a
                            // gap cell.
                            WorksheetCell worksheetCell50 = new WorksheetCell(loadCase.RatedVals.NormalForceMiddle.ToString(), DataType.String);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add(worksheetCell50);
                            WorksheetCell worksheetCell51 = new WorksheetCell(loadCase.RatedVals.ShearForceMiddle.ToString(), DataType.String);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add(worksheetCell51);
                            WorksheetCell worksheetCell52 = new WorksheetCell(loadCase.RatedVals.MomentumMiddle.ToString(), DataType.String);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add(worksheetCell52);
                            WorksheetCell worksheetCell53 = new WorksheetCell((loadCase.RatedVals.MomentumMiddle / loadCase.RatedVals.NormalForceMiddle).ToString(), DataType.String);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add(worksheetCell53);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add("");
                            // The head block uses the head end values in the same four-column
                            // layout, followed by a gap cell before the resistances.
                            WorksheetCell worksheetCell54 = new WorksheetCell(loadCase.RatedVals.NormalForceHead.ToString(), DataType.String);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add(worksheetCell54);
                            WorksheetCell worksheetCell55 = new WorksheetCell(loadCase.RatedVals.ShearForceHead.ToString(), DataType.String);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add(worksheetCell55);
                            WorksheetCell worksheetCell56 = new WorksheetCell(loadCase.RatedVals.MomentumHead.ToString(), DataType.String);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add(worksheetCell56);
                            WorksheetCell worksheetCell57 = new WorksheetCell((loadCase.RatedVals.MomentumHead / loadCase.RatedVals.NormalForceHead).ToString(), DataType.String);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add(worksheetCell57);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add("");
                            // Resistances come from the Resistances_Wall that the evidence classes
                            // filled during DoEvidence. Foot normal and shear capacity come first,
                            // then the middle normal capacity after a gap.
                            WorksheetCell worksheetCell58 = new WorksheetCell(loadCase.Resistances.MaxNormalForceFoot.ToString(), DataType.String);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add(worksheetCell58);
                            WorksheetCell worksheetCell59 = new WorksheetCell(loadCase.Resistances.MaxShearForceFoot.ToString(), DataType.String);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add(worksheetCell59);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add("");
                            WorksheetCell worksheetCell60 = new WorksheetCell(loadCase.Resistances.MaxNormalForceMiddle.ToString(), DataType.String);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add(worksheetCell60);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add("");
                            // Resistance over action with two decimals: MaxNormalForceFoot 500 and
                            // NormalForceFoot 400 give "1.25". A value below 1 marks a combination
                            // whose action exceeds its capacity. A rated value of 0 gives Infinity
                            // or NaN text.
                            WorksheetCell worksheetCell61 = new WorksheetCell((loadCase.Resistances.MaxNormalForceFoot / loadCase.RatedVals.NormalForceFoot).ToString("f2"), DataType.String);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add(worksheetCell61);
                            WorksheetCell worksheetCell62 = new WorksheetCell((loadCase.Resistances.MaxShearForceFoot / loadCase.RatedVals.ShearForceFoot).ToString("f2"), DataType.String);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add(worksheetCell62);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add("");
                            WorksheetCell worksheetCell63 = new WorksheetCell((loadCase.Resistances.MaxNormalForceMiddle / loadCase.RatedVals.NormalForceMiddle).ToString("f2"), DataType.String);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add(worksheetCell63);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add("");
                            // Eccentricity, phi1, sigmaD and the c and alpha factors are written
                            // with the default number format, not "f2".
                            WorksheetCell worksheetCell64 = new WorksheetCell(loadCase.Resistances.excentricityFoot.ToString(), DataType.String);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add(worksheetCell64);
                            WorksheetCell worksheetCell65 = new WorksheetCell(loadCase.Resistances.phi1Foot.ToString(), DataType.String);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add(worksheetCell65);
                            WorksheetCell worksheetCell66 = new WorksheetCell(loadCase.Resistances.sigmaD.ToString(), DataType.String);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add(worksheetCell66);
                            WorksheetCell worksheetCell67 = new WorksheetCell(loadCase.Resistances.factor_c.ToString(), DataType.String);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add(worksheetCell67);
                            WorksheetCell worksheetCell68 = new WorksheetCell(loadCase.Resistances.factor_alpha.ToString(), DataType.String);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add(worksheetCell68);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add("");
                            // The wall's CalcVals must be a DINCompSpecifics_Wall_3D_base here,
                            // while DoEvidence casts the same object to DINCompSpecifics_Wall.
                            // These values belong to the wall, not to the combination, so the same
                            // numbers repeat on every row of that wall.
                            DINCompSpecifics_Wall_3D_base calcVals = (DINCompSpecifics_Wall_3D_base)this.b.floors[wallForces2.floor].walls[wallForces2.wall].CalcVals;
                            WorksheetCell worksheetCell69 = new WorksheetCell(calcVals.h_k.ToString(), DataType.String);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add(worksheetCell69);
                            WorksheetCell worksheetCell70 = new WorksheetCell(calcVals.origBracingCount.ToString(), DataType.String);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add(worksheetCell70);
                            WorksheetCell worksheetCell71 = new WorksheetCell(calcVals.bracingCount.ToString(), DataType.String);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add(worksheetCell71);
                            WorksheetCell worksheetCell72 = new WorksheetCell(calcVals.bLength.ToString(), DataType.String);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add(worksheetCell72);
                            WorksheetCell worksheetCell73 = new WorksheetCell(calcVals.beta.ToString(), DataType.String);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add(worksheetCell73);
                            WorksheetCell worksheetCell74 = new WorksheetCell(calcVals.bearingDepthFailed.ToString(), DataType.String);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add(worksheetCell74);
                            WorksheetCell worksheetCell75 = new WorksheetCell(calcVals.e_a.ToString(), DataType.String);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add(worksheetCell75);
                            WorksheetCell worksheetCell76 = new WorksheetCell(calcVals.e_m.ToString(), DataType.String);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add(worksheetCell76);
                            WorksheetCell worksheetCell77 = new WorksheetCell(calcVals.e_mk.ToString(), DataType.String);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add(worksheetCell77);
                            WorksheetCell worksheetCell78 = new WorksheetCell(calcVals.phi_m.ToString(), DataType.String);
                            ((WorksheetCellCollection)worksheetRow3.Cells).Add(worksheetCell78);
                        }
                        ((WorksheetRowCollection)worksheet.Table.Rows).Add();
                    }
                }
                // Writes the workbook to filename in the XML spreadsheet format of the CarlosAg
                // writer. An existing file of that name is replaced or the save throws, depending
                // on the library.
                workbook.Save(filename);
            }
            catch (Exception ex)
            {
                // Unlike the other methods of this class, a failure here is reported through
                // Message with the exception's text instead of being dropped.
                this.Message(ex.Message);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = currentCulture;
            }
        }

        /// <summary>
        /// Gives every wall of b a default CalcVals and NormVals object where none is set and
        /// leaves existing ones untouched. The evidence and sizing methods cast these objects and
        /// would otherwise fail on null. An exception ends the pass silently.
        /// </summary>
        public void CheckForCalcVals()
        {
            try
            {
                foreach (Floor floor in this.b.floors)
                {
                    foreach (Wall wall in floor.walls)
                    {
                        if (wall.CalcVals == null)
                            wall.CalcVals = (object)new DIN4149_1053_EvidenceBase.DINCompSpecifics_Wall_3D_base();
                        if (wall.NormVals == null)
                            wall.NormVals = (object)new BuildingDINfe.DIN4149_DIN1053_100_3D_WallData();
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Sizes the in-plane reinforcement of each mesh element of one wall with Scheif.scheiben
        /// and stores the result array in the element's gztResult. Returns false when the wall's
        /// material id is not found or any step throws. On a throw, elements already sized keep
        /// their new results and the rest keep their old ones.
        /// </summary>
        protected bool CalcWallDimensioningResults(
          DIN4149_1053_EvidenceBase.WallDimensioningResults wdr,
          double gamma_c,
          double gamma_s)
        {
            try
            {
                // NormVals must be a DIN4149_DIN1053_100_3D_WallData, and only its Angle is used,
                // passed unchanged to scheiben.
                BuildingDINfe.DIN4149_DIN1053_100_3D_WallData normVals = (BuildingDINfe.DIN4149_DIN1053_100_3D_WallData)this.b.floors[wdr.floor].walls[wdr.wall].NormVals;
                MaterialWall materialWall = (MaterialWall)null;
                // Uses the first material in the global list whose Id equals the wall material's
                // Id and casts it to MaterialWall. A match of another material type makes that
                // cast throw, and the method returns false.
                using (List<Material>.Enumerator enumerator = Basics.matLists.materials.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        Material current = enumerator.Current;
                        if (((MType)current).Id == ((MType)this.b.floors[wdr.floor].walls[wdr.wall].Material).Id)
                        {
                            materialWall = (MaterialWall)current;
                            break;
                        }
                    }
                }
                // No match leaves materialWall null; the method then returns false and no element
                // of this wall is touched.
                if (materialWall == null)
                    return false;
                double angle = normVals.Angle;
                // Width is divided by 1000 and the cylinder strength property is multiplied by 10
                // before both go to scheiben. The slab sizing reads the same property without that
                // factor. steelStrength is a fixed constant for walls; the slabs use 500.
                double F_d = materialWall.Width / 1000.0;
                double f_cd = Convert.ToDouble((object)((MType)materialWall)[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit]) * 10.0;
                double steelStrength = 2350.2;
                foreach (DIN4149_1053_EvidenceBase.WallElementDimensioningResult elementResult in wdr.elementResults)
                {
                    // The element forces go to scheiben in the order n22, n11, n12. The slab call
                    // below orders its forces differently, so the two inputs cannot be swapped.
                    double[] fixed_stresses = new double[3]
                    {
            elementResult.wder.n22,
            elementResult.wder.n11,
            elementResult.wder.n12
                    };
                    Scheif scheif = new Scheif();
                    // A new Scheif is made per element, and the array it returns replaces
                    // gztResult. The envelopes then read three values from it per element.
                    elementResult.gztResult = scheif.scheiben(f_cd, steelStrength, fixed_stresses, F_d, angle, gamma_c, gamma_s);
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Sizes every slab element of one floor with plattf: bemfig fills gztResult, asmin_riss
        /// fills rissResult and asmin_robust fills robustResult. Thickness and all reinforcement
        /// data come from the floor's material and NormVals. Returns false if anything throws, for
        /// example when the slab's material id is in neither material list.
        /// </summary>
        protected bool CalcSlabDimensioningResults(
          DIN4149_1053_EvidenceBase.FloorDimensioningResults fdr)
        {
            try
            {
                Material material = (Material)null;
                foreach (PrepareMesh._floor floor in this.pm.preparedBuilding.floors)
                {
                    if (floor.slab.isRoof)
                    {
                        int index = -1;
                        foreach (Material material1 in Basics.matLists.materialsRoof)
                        {
                            if (((MType)material1).Id == floor.slab.material_id)
                                index = Basics.matLists.materialsRoof.IndexOf(material1);
                        }
                        Material material2 = Basics.matLists.materialsRoof[index];
                        break;
                    }
                }
                // The roof flag of prepared floor fdr.floor chooses the list: roof slabs look up
                // materialsRoof, all others materialsSlab. The scan keeps the last matching index.
                // Without a match the index stays -1, the list indexer throws, and the method
                // returns false.
                if (this.pm.preparedBuilding.floors[fdr.floor].slab.isRoof)
                {
                    int index = -1;
                    foreach (Material material1 in Basics.matLists.materialsRoof)
                    {
                        if (((MType)material1).Id == this.pm.preparedBuilding.floors[fdr.floor].slab.material_id)
                            index = Basics.matLists.materialsRoof.IndexOf(material1);
                    }
                    material = Basics.matLists.materialsRoof[index];
                }
                else
                {
                    int index = -1;
                    foreach (Material material1 in Basics.matLists.materialsSlab)
                    {
                        if (((MType)material1).Id == this.pm.preparedBuilding.floors[fdr.floor].slab.material_id)
                            index = Basics.matLists.materialsSlab.IndexOf(material1);
                    }
                    material = Basics.matLists.materialsSlab[index];
                }
                // NormVals must be a DIN4149_3D_SlabData. Thickness, D1, D2, D1s and D2s are
                // divided by 1000 before sizing, while Angle is passed unchanged.
                BuildingDINcomp_base.DIN4149_3D_SlabData normVals = (BuildingDINcomp_base.DIN4149_3D_SlabData)this.b.floors[fdr.floor].slab.NormVals;
                double d = ((MaterialSlab)material).Thickness / 1000.0;
                double steelStrength = 500.0;
                double num = Convert.ToDouble((object)((MType)material)[ZALRINIX.Properties.Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit]);
                double fd1 = normVals.D1 / 1000.0;
                double fd2 = normVals.D2 / 1000.0;
                double dSup1 = normVals.D1s / 1000.0;
                double dSup2 = normVals.D2s / 1000.0;
                double phi2 = normVals.Angle;
                foreach (DIN4149_1053_EvidenceBase.SlabElementDimensioningResult slabResult in fdr.slabResults)
                {
                    // Six element forces in the order m11, m22, m12, n11, n22, n12 form the input
                    // vector of bemfig and asmin_riss.
                    double[] sm_m = new double[6]
                    {
            slabResult.sder.m11,
            slabResult.sder.m22,
            slabResult.sder.m12,
            slabResult.sder.n11,
            slabResult.sder.n22,
            slabResult.sder.n12
                    };
                    plattf plattf = new plattf();
                    // bemfig also receives the element's alpha_x and the fixed arguments 0 and
                    // false, and asmin_riss receives alpha_x as well.
                    slabResult.gztResult = plattf.bemfig(steelStrength, num, d, fd1, fd2, dSup1, dSup2, sm_m, 0, phi2, false, slabResult.sder.alpha_x);
                    slabResult.rissResult = plattf.asmin_riss(fd1, fd2, dSup1, dSup2, steelStrength, num, d, sm_m, phi2, slabResult.sder.alpha_x);
                    // asmin_robust receives no element forces, so its result depends only on the
                    // floor's dimensions and materials and is equal for every element of the
                    // floor.
                    slabResult.robustResult = plattf.asmin_robust(fd1, fd2, dSup1, dSup2, steelStrength, num, d);
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the envelope for the persistent and transient case. First it sizes linear load
        /// cases 0 to 7 in place with the wind safety factors. Then it folds every wind
        /// combination, with wind in X and in Y, into one envelope, replaces that envelope's crack
        /// values with those of twelve rare combinations, and appends it to maxDimensioningResults.
        /// An exception ends it silently, and then nothing is appended.
        /// </summary>
        public void CalcDimensioningWind_optimized()
        {
            try
            {
                this.Message(Text_DIN4149_fe.MeshEvid_Msg_BemessungLastfallStaendigVoruebergehend);
                // At least eight linear results must exist. Sizing them only assigns result arrays
                // and leaves their forces as they are, so CombineDimensioningResults can still
                // read those forces afterwards.
                for (int index1 = 0; index1 < 8; ++index1)
                {
                    for (int index2 = 0; index2 < this.linearDimensioningResults[index1].floorResults.Count; ++index2)
                    {
                        this.CalcSlabDimensioningResults(this.linearDimensioningResults[index1].floorResults[index2]);
                        for (int index3 = 0; index3 < this.linearDimensioningResults[index1].floorResults[index2].wallResults.Count; ++index3)
                            this.CalcWallDimensioningResults(this.linearDimensioningResults[index1].floorResults[index2].wallResults[index3], this.norm.Globals.Gamma_C_Wind, this.norm.Globals.Gamma_S_Wind);
                    }
                }
                // GetEmptyDimensioningMaxRes starts every value at double.MinValue, so the first
                // combination taken in sets each value directly.
                DIN4149_1053_EvidenceBase.BuildingDimensioningResults dimensioningMaxRes = this.GetEmptyDimensioningMaxRes();
                dimensioningMaxRes.desc = Text_DIN4149_fe.MeshEvid_maxWind_Desc_MaxLfStVor;
                // Each wind combination is evaluated twice: once with wind in X (factors 1, 0) and
                // once in Y (0, 1).
                foreach (DIN4149_1053_EvidenceBase.WindComb windComb in this.windCombList)
                {
                    this.GetDimensioningMaxWindResult(windComb, 1.0, 0.0, dimensioningMaxRes);
                    this.GetDimensioningMaxWindResult(windComb, 0.0, 1.0, dimensioningMaxRes);
                }
                for (int index1 = 0; index1 < this.pm.preparedBuilding.floors.Count; ++index1)
                {
                    for (int index2 = 0; index2 < dimensioningMaxRes.floorResults[index1].slabResults.Count; ++index2)
                    {
                        // GetDimensioningMaxWindResult also folds crack values into the envelope.
                        // They are reset to double.MinValue here so that only the rare
                        // combinations below decide rissResult.
                        dimensioningMaxRes.floorResults[index1].slabResults[index2].rissResult[0] = double.MinValue;
                        dimensioningMaxRes.floorResults[index1].slabResults[index2].rissResult[1] = double.MinValue;
                        dimensioningMaxRes.floorResults[index1].slabResults[index2].rissResult[2] = double.MinValue;
                        dimensioningMaxRes.floorResults[index1].slabResults[index2].rissResult[3] = double.MinValue;
                    }
                }
                // Twelve rare combinations: each of the three leading-action flags combined with
                // wind at +1 or -1 in X or in Y. Only the slabs' rissResult is taken from them.
                this.CalcDimensioningRareMax(Text_DIN4149_fe.MeshEvid_rareCombDesc_LeWindXVerk1Verk2, true, false, false, 1.0, 0.0, dimensioningMaxRes);
                this.CalcDimensioningRareMax(Text_DIN4149_fe.MeshEvid_rareCombDesc_LeWindYVerk1Verk2, true, false, false, 0.0, 1.0, dimensioningMaxRes);
                this.CalcDimensioningRareMax(Text_DIN4149_fe.MeshEvid_rareCombDesc_WindXLeVerk1Verk2, false, true, false, 1.0, 0.0, dimensioningMaxRes);
                this.CalcDimensioningRareMax(Text_DIN4149_fe.MeshEvid_rareCombDesc_WindYLeVerk1Verk2, false, true, false, 0.0, 1.0, dimensioningMaxRes);
                this.CalcDimensioningRareMax(Text_DIN4149_fe.MeshEvid_rareCombDesc_WindXVerk1LeVerk2, false, false, true, 1.0, 0.0, dimensioningMaxRes);
                this.CalcDimensioningRareMax(Text_DIN4149_fe.MeshEvid_rareCombDesc_WindYVerk1LeVerk2, false, false, true, 0.0, 1.0, dimensioningMaxRes);
                this.CalcDimensioningRareMax(Text_DIN4149_fe.MeshEvid_rareCombDesc_minusLeWindXVerk1Verk2, true, false, false, -1.0, 0.0, dimensioningMaxRes);
                this.CalcDimensioningRareMax(Text_DIN4149_fe.MeshEvid_rareCombDesc_minusLeWindYVerk1Verk2, true, false, false, 0.0, -1.0, dimensioningMaxRes);
                this.CalcDimensioningRareMax(Text_DIN4149_fe.MeshEvid_rareCombDesc_minusWindXLeVerk1Verk2, false, true, false, -1.0, 0.0, dimensioningMaxRes);
                this.CalcDimensioningRareMax(Text_DIN4149_fe.MeshEvid_rareCombDesc_minusWindYLeVerk1Verk2, false, true, false, 0.0, -1.0, dimensioningMaxRes);
                this.CalcDimensioningRareMax(Text_DIN4149_fe.MeshEvid_rareCombDesc_minusWindXVerk1LeVerk2, false, false, true, -1.0, 0.0, dimensioningMaxRes);
                this.CalcDimensioningRareMax(Text_DIN4149_fe.MeshEvid_rareCombDesc_minusWindYVerk1LeVerk2, false, false, true, 0.0, -1.0, dimensioningMaxRes);
                // When CalcDimensioning_optimized ran first, this envelope lands after the three
                // seismic ones at index 3, where CalcDimensioningTotalMax looks for it.
                this.maxDimensioningResults.Add(dimensioningMaxRes);
                this.Message(Text_DIN4149_fe.MeshEvid_Msg_CalcDimensioningWind_Fertig);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Builds three seismic envelopes and appends them to maxDimensioningResults in the order
        /// XY, X, Y. Each combination adds the static factors plus x and y factors times the SRSS
        /// results and is sized with the earthquake safety factors. Because
        /// buildingDimensioningResults is cleared at the end, a second run needs new SRSS results.
        /// </summary>
        public void CalcDimensioning_optimized()
        {
            try
            {
                this.Message(Text_DIN4149_fe.MeshEvid_Msg_BemessungLastfallErdbeben);
                // Every envelope starts from a fresh MinValue tree so the three envelopes do not
                // share values.
                DIN4149_1053_EvidenceBase.BuildingDimensioningResults dimensioningMaxRes1 = this.GetEmptyDimensioningMaxRes();
                dimensioningMaxRes1.desc = Text_DIN4149_fe.MeshEvid_maxEqDesc_MaxLfErdbebenXY;
                // The XY envelope uses the eight sign variants of full value in one direction plus
                // 0.3 in the other, for example (1.0, 0.3) and (-0.3, 1.0).
                this.GetDimensioningMaxResult(1.0, 0.3, dimensioningMaxRes1);
                this.GetDimensioningMaxResult(-1.0, -0.3, dimensioningMaxRes1);
                this.GetDimensioningMaxResult(-1.0, 0.3, dimensioningMaxRes1);
                this.GetDimensioningMaxResult(1.0, -0.3, dimensioningMaxRes1);
                this.GetDimensioningMaxResult(0.3, 1.0, dimensioningMaxRes1);
                this.GetDimensioningMaxResult(-0.3, -1.0, dimensioningMaxRes1);
                this.GetDimensioningMaxResult(-0.3, 1.0, dimensioningMaxRes1);
                this.GetDimensioningMaxResult(0.3, -1.0, dimensioningMaxRes1);
                this.maxDimensioningResults.Add(dimensioningMaxRes1);
                // The X-only envelope takes SRSS x at +1.0, -1.0, -0.3 and +0.3 with no y part.
                DIN4149_1053_EvidenceBase.BuildingDimensioningResults dimensioningMaxRes2 = this.GetEmptyDimensioningMaxRes();
                dimensioningMaxRes2.desc = Text_DIN4149_fe.MeshEvid_maxEqDesc_MaxLfErdbebenX;
                this.GetDimensioningMaxResult(1.0, 0.0, dimensioningMaxRes2);
                this.GetDimensioningMaxResult(-1.0, 0.0, dimensioningMaxRes2);
                this.GetDimensioningMaxResult(-0.3, 0.0, dimensioningMaxRes2);
                this.GetDimensioningMaxResult(0.3, 0.0, dimensioningMaxRes2);
                this.maxDimensioningResults.Add(dimensioningMaxRes2);
                // The Y-only envelope mirrors the X one, with SRSS y at ±1.0 and ±0.3 and no x
                // part.
                DIN4149_1053_EvidenceBase.BuildingDimensioningResults dimensioningMaxRes3 = this.GetEmptyDimensioningMaxRes();
                dimensioningMaxRes3.desc = Text_DIN4149_fe.MeshEvid_maxEqDesc_MaxLfErdbebenY;
                this.GetDimensioningMaxResult(0.0, 1.0, dimensioningMaxRes3);
                this.GetDimensioningMaxResult(0.0, -1.0, dimensioningMaxRes3);
                this.GetDimensioningMaxResult(0.0, 0.3, dimensioningMaxRes3);
                this.GetDimensioningMaxResult(0.0, -0.3, dimensioningMaxRes3);
                this.maxDimensioningResults.Add(dimensioningMaxRes3);
                // Every GetDimensioningMaxResult call above reads the SRSS results at positions 0
                // and 1 of this list, so the clear must stay after the last of them.
                this.buildingDimensioningResults.Clear();
                this.Message(Text_DIN4149_fe.MeshEvid_Msg_CalcDimensioning_Fertig);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Writes the element-wise maximum of max1 and max2 into max. For each slab element that is
        /// four design, four crack and four robustness values; for each wall element, three design
        /// values. All three trees must have max1's floor, slab-element, wall and wall-element
        /// counts, and alpha_x is copied from linear load case 0.
        /// </summary>
        private void CalcDimensioningMax(
          DIN4149_1053_EvidenceBase.BuildingDimensioningResults max1,
          DIN4149_1053_EvidenceBase.BuildingDimensioningResults max2,
          DIN4149_1053_EvidenceBase.BuildingDimensioningResults max)
        {
            for (int index1 = 0; index1 < max1.floorResults.Count; ++index1)
            {
                for (int index2 = 0; index2 < max1.floorResults[index1].slabResults.Count; ++index2)
                {
                    // alpha_x is taken from linear load case 0 rather than from either input, so
                    // the result keeps the element orientation of the linear model.
                    max.floorResults[index1].slabResults[index2].sder.alpha_x = this.linearDimensioningResults[0].floorResults[index1].slabResults[index2].sder.alpha_x;
                    max.floorResults[index1].slabResults[index2].gztResult[0] = Math.Max(max1.floorResults[index1].slabResults[index2].gztResult[0], max2.floorResults[index1].slabResults[index2].gztResult[0]);
                    max.floorResults[index1].slabResults[index2].gztResult[1] = Math.Max(max1.floorResults[index1].slabResults[index2].gztResult[1], max2.floorResults[index1].slabResults[index2].gztResult[1]);
                    max.floorResults[index1].slabResults[index2].gztResult[2] = Math.Max(max1.floorResults[index1].slabResults[index2].gztResult[2], max2.floorResults[index1].slabResults[index2].gztResult[2]);
                    max.floorResults[index1].slabResults[index2].gztResult[3] = Math.Max(max1.floorResults[index1].slabResults[index2].gztResult[3], max2.floorResults[index1].slabResults[index2].gztResult[3]);
                    max.floorResults[index1].slabResults[index2].rissResult[0] = Math.Max(max1.floorResults[index1].slabResults[index2].rissResult[0], max2.floorResults[index1].slabResults[index2].rissResult[0]);
                    max.floorResults[index1].slabResults[index2].rissResult[1] = Math.Max(max1.floorResults[index1].slabResults[index2].rissResult[1], max2.floorResults[index1].slabResults[index2].rissResult[1]);
                    max.floorResults[index1].slabResults[index2].rissResult[2] = Math.Max(max1.floorResults[index1].slabResults[index2].rissResult[2], max2.floorResults[index1].slabResults[index2].rissResult[2]);
                    max.floorResults[index1].slabResults[index2].rissResult[3] = Math.Max(max1.floorResults[index1].slabResults[index2].rissResult[3], max2.floorResults[index1].slabResults[index2].rissResult[3]);
                    max.floorResults[index1].slabResults[index2].robustResult[0] = Math.Max(max1.floorResults[index1].slabResults[index2].robustResult[0], max2.floorResults[index1].slabResults[index2].robustResult[0]);
                    max.floorResults[index1].slabResults[index2].robustResult[1] = Math.Max(max1.floorResults[index1].slabResults[index2].robustResult[1], max2.floorResults[index1].slabResults[index2].robustResult[1]);
                    max.floorResults[index1].slabResults[index2].robustResult[2] = Math.Max(max1.floorResults[index1].slabResults[index2].robustResult[2], max2.floorResults[index1].slabResults[index2].robustResult[2]);
                    max.floorResults[index1].slabResults[index2].robustResult[3] = Math.Max(max1.floorResults[index1].slabResults[index2].robustResult[3], max2.floorResults[index1].slabResults[index2].robustResult[3]);
                }
                // Wall elements take only gztResult; walls carry no crack or robustness arrays
                // here.
                for (int index2 = 0; index2 < max1.floorResults[index1].wallResults.Count; ++index2)
                {
                    for (int index3 = 0; index3 < max1.floorResults[index1].wallResults[index2].elementResults.Count; ++index3)
                    {
                        max.floorResults[index1].wallResults[index2].elementResults[index3].wder.alpha_x = this.linearDimensioningResults[0].floorResults[index1].wallResults[index2].elementResults[index3].wder.alpha_x;
                        max.floorResults[index1].wallResults[index2].elementResults[index3].gztResult[0] = Math.Max(max1.floorResults[index1].wallResults[index2].elementResults[index3].gztResult[0], max2.floorResults[index1].wallResults[index2].elementResults[index3].gztResult[0]);
                        max.floorResults[index1].wallResults[index2].elementResults[index3].gztResult[1] = Math.Max(max1.floorResults[index1].wallResults[index2].elementResults[index3].gztResult[1], max2.floorResults[index1].wallResults[index2].elementResults[index3].gztResult[1]);
                        max.floorResults[index1].wallResults[index2].elementResults[index3].gztResult[2] = Math.Max(max1.floorResults[index1].wallResults[index2].elementResults[index3].gztResult[2], max2.floorResults[index1].wallResults[index2].elementResults[index3].gztResult[2]);
                    }
                }
            }
        }

        /// <summary>
        /// Combines the seismic envelope chosen by srssComb (positions 0, 1 and 2 hold XY, X and Y
        /// after CalcDimensioning_optimized) with the wind envelope at position 3 into a total.
        /// Unlike most methods here, any exception is rethrown to the caller.
        /// </summary>
        public void CalcDimensioningTotalMax()
        {
            try
            {
                // A fresh MinValue tree receives the maxima, so neither input envelope is changed.
                DIN4149_1053_EvidenceBase.BuildingDimensioningResults max = this.GetEmptyDimensioningMaxRes();
                max.desc = Text_DIN4149_fe.MeshEvid_maxDesc_Maximum;
                this.CalcDimensioningMax(this.maxDimensioningResults[((BuildingDINfe)this.b).srssComb], this.maxDimensioningResults[3], max);
                // With exactly four entries the total is appended as position 4. Otherwise it is
                // written to position 4, which throws when fewer than four entries exist.
                if (this.maxDimensioningResults.Count == 4)
                    this.maxDimensioningResults.Add(max);
                else
                    this.maxDimensioningResults[4] = max;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds a result tree with the floors and slab elements of linear load case 0 and, per
        /// prepared floor, nrwalls walls, with every result value set to double.MinValue. The first
        /// Math.Max against it then takes the other value unchanged. Element numbers and alpha_x
        /// are copied, forces are not. Returns null if anything throws, for example when
        /// linearDimensioningResults is empty.
        /// </summary>
        protected DIN4149_1053_EvidenceBase.BuildingDimensioningResults GetEmptyDimensioningMaxRes()
        {
            try
            {
                DIN4149_1053_EvidenceBase.BuildingDimensioningResults dimensioningResults = new DIN4149_1053_EvidenceBase.BuildingDimensioningResults();
                for (int index1 = 0; index1 < this.pm.preparedBuilding.floors.Count; ++index1)
                {
                    DIN4149_1053_EvidenceBase.FloorDimensioningResults floorDimensioningResults = new DIN4149_1053_EvidenceBase.FloorDimensioningResults();
                    floorDimensioningResults.floor = index1;
                    for (int index2 = 0; index2 < this.linearDimensioningResults[0].floorResults[index1].slabResults.Count; ++index2)
                    {
                        DIN4149_1053_EvidenceBase.SlabElementDimensioningResult elementDimensioningResult = new DIN4149_1053_EvidenceBase.SlabElementDimensioningResult();
                        elementDimensioningResult.sder = new MeshResults.SlabDimElementResult();
                        elementDimensioningResult.sder.alpha_x = this.linearDimensioningResults[0].floorResults[index1].slabResults[index2].sder.alpha_x;
                        elementDimensioningResult.sder.eleNumber = this.linearDimensioningResults[0].floorResults[index1].slabResults[index2].sder.eleNumber;
                        elementDimensioningResult.sder.floor = index1;
                        // Slabs get four values each in gztResult, rissResult and robustResult,
                        // matching the four indices CalcDimensioningMax reads.
                        elementDimensioningResult.gztResult = new double[4];
                        elementDimensioningResult.rissResult = new double[4];
                        elementDimensioningResult.robustResult = new double[4];
                        elementDimensioningResult.gztResult[0] = double.MinValue;
                        elementDimensioningResult.gztResult[1] = double.MinValue;
                        elementDimensioningResult.gztResult[2] = double.MinValue;
                        elementDimensioningResult.gztResult[3] = double.MinValue;
                        elementDimensioningResult.rissResult[0] = double.MinValue;
                        elementDimensioningResult.rissResult[1] = double.MinValue;
                        elementDimensioningResult.rissResult[2] = double.MinValue;
                        elementDimensioningResult.rissResult[3] = double.MinValue;
                        elementDimensioningResult.robustResult[0] = double.MinValue;
                        elementDimensioningResult.robustResult[1] = double.MinValue;
                        elementDimensioningResult.robustResult[2] = double.MinValue;
                        elementDimensioningResult.robustResult[3] = double.MinValue;
                        floorDimensioningResults.slabResults.Add(elementDimensioningResult);
                    }
                    // The wall count comes from the prepared floor's nrwalls, while each wall's
                    // element count comes from linear load case 0, so both must describe the same
                    // walls in the same order.
                    for (int index2 = 0; index2 < this.pm.preparedBuilding.floors[index1].nrwalls; ++index2)
                    {
                        DIN4149_1053_EvidenceBase.WallDimensioningResults wallDimensioningResults = new DIN4149_1053_EvidenceBase.WallDimensioningResults();
                        wallDimensioningResults.floor = index1;
                        wallDimensioningResults.wall = index2;
                        for (int index3 = 0; index3 < this.linearDimensioningResults[0].floorResults[index1].wallResults[index2].elementResults.Count; ++index3)
                        {
                            DIN4149_1053_EvidenceBase.WallElementDimensioningResult elementDimensioningResult = new DIN4149_1053_EvidenceBase.WallElementDimensioningResult();
                            elementDimensioningResult.wder = new MeshResults.WallDimElementResult();
                            elementDimensioningResult.wder.alpha_x = this.linearDimensioningResults[0].floorResults[index1].wallResults[index2].elementResults[index3].wder.alpha_x;
                            elementDimensioningResult.wder.eleNumber = this.linearDimensioningResults[0].floorResults[index1].wallResults[index2].elementResults[index3].wder.eleNumber;
                            elementDimensioningResult.wder.floor = index1;
                            elementDimensioningResult.wder.wall = index2;
                            // Wall elements get three design values, the length MaxInto and
                            // CalcDimensioningMax compare.
                            elementDimensioningResult.gztResult = new double[3];
                            elementDimensioningResult.gztResult[0] = double.MinValue;
                            elementDimensioningResult.gztResult[1] = double.MinValue;
                            elementDimensioningResult.gztResult[2] = double.MinValue;
                            wallDimensioningResults.elementResults.Add(elementDimensioningResult);
                        }
                        floorDimensioningResults.wallResults.Add(wallDimensioningResults);
                    }
                    dimensioningResults.floorResults.Add(floorDimensioningResults);
                }
                return dimensioningResults;
            }
            catch (Exception ex)
            {
                return (DIN4149_1053_EvidenceBase.BuildingDimensioningResults)null;
            }
        }

        /// <summary>
        /// Sizes every result set in place and reports each one by its desc.
        /// buildingDimensioningResults, linearDimensioningResults and dynamicDimensioningResults
        /// use the earthquake safety factors, and windDimensioningResults uses the wind factors.
        /// Per-floor false results are ignored, and an exception ends the remaining sizing without
        /// a message.
        /// </summary>
        public void CalcDimensioning()
        {
            try
            {
                // SRSS and other seismic sets use the earthquake concrete and steel factors; the
                // slabs ignore them because CalcSlabDimensioningResults takes none.
                foreach (DIN4149_1053_EvidenceBase.BuildingDimensioningResults dimensioningMaxRes in this.buildingDimensioningResults)
                {
                    this.Message(string.Format(Text_DIN4149_fe.MeshEvid_Msg_Bemessungsnachweis_X, (object)dimensioningMaxRes.desc));
                    foreach (DIN4149_1053_EvidenceBase.FloorDimensioningResults floorResult in dimensioningMaxRes.floorResults)
                    {
                        this.CalcSlabDimensioningResults(floorResult);
                        foreach (DIN4149_1053_EvidenceBase.WallDimensioningResults wallResult in floorResult.wallResults)
                            this.CalcWallDimensioningResults(wallResult, this.norm.Globals.Gamma_C_EQ, this.norm.Globals.Gamma_S_EQ);
                    }
                }
                foreach (DIN4149_1053_EvidenceBase.BuildingDimensioningResults dimensioningMaxRes in this.linearDimensioningResults)
                {
                    this.Message(string.Format(Text_DIN4149_fe.MeshEvid_Msg_Bemessungsnachweis_X, (object)dimensioningMaxRes.desc));
                    foreach (DIN4149_1053_EvidenceBase.FloorDimensioningResults floorResult in dimensioningMaxRes.floorResults)
                    {
                        this.CalcSlabDimensioningResults(floorResult);
                        foreach (DIN4149_1053_EvidenceBase.WallDimensioningResults wallResult in floorResult.wallResults)
                            this.CalcWallDimensioningResults(wallResult, this.norm.Globals.Gamma_C_EQ, this.norm.Globals.Gamma_S_EQ);
                    }
                }
                foreach (DIN4149_1053_EvidenceBase.BuildingDimensioningResults dimensioningMaxRes in this.dynamicDimensioningResults)
                {
                    this.Message(string.Format(Text_DIN4149_fe.MeshEvid_Msg_Bemessungsnachweis_X, (object)dimensioningMaxRes.desc));
                    foreach (DIN4149_1053_EvidenceBase.FloorDimensioningResults floorResult in dimensioningMaxRes.floorResults)
                    {
                        this.CalcSlabDimensioningResults(floorResult);
                        foreach (DIN4149_1053_EvidenceBase.WallDimensioningResults wallResult in floorResult.wallResults)
                            this.CalcWallDimensioningResults(wallResult, this.norm.Globals.Gamma_C_EQ, this.norm.Globals.Gamma_S_EQ);
                    }
                }
                // Only this last group uses Gamma_C_Wind and Gamma_S_Wind.
                foreach (DIN4149_1053_EvidenceBase.BuildingDimensioningResults dimensioningMaxRes in this.windDimensioningResults)
                {
                    this.Message(string.Format(Text_DIN4149_fe.MeshEvid_Msg_Bemessungsnachweis_X, (object)dimensioningMaxRes.desc));
                    foreach (DIN4149_1053_EvidenceBase.FloorDimensioningResults floorResult in dimensioningMaxRes.floorResults)
                    {
                        this.CalcSlabDimensioningResults(floorResult);
                        foreach (DIN4149_1053_EvidenceBase.WallDimensioningResults wallResult in floorResult.wallResults)
                            this.CalcWallDimensioningResults(wallResult, this.norm.Globals.Gamma_C_Wind, this.norm.Globals.Gamma_S_Wind);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Rebuilds maxDimensioningResults from scratch with three entries: the seismic maximum
        /// over a range of buildingDimensioningResults chosen by srssComb, the maximum over the
        /// first 192 wind result sets, and the maximum of those two. Only gztResult is enveloped;
        /// the crack and robustness arrays are created but stay 0. The arrays start at 0, not
        /// double.MinValue, so no negative value reaches the envelope.
        /// </summary>
        public void CalcDimensioningMaxComb()
        {
            try
            {
                this.maxDimensioningResults.Clear();
                // Entry 0, the seismic maximum, comes first; entry 2 later reads it back by that
                // position.
                DIN4149_1053_EvidenceBase.BuildingDimensioningResults dimensioningResults1 = new DIN4149_1053_EvidenceBase.BuildingDimensioningResults();
                dimensioningResults1.desc = Text_DIN4149_fe.MeshEvid_maxEqDesc_MaximumLastfallErdbeben;
                int num1 = 0;
                int num2 = 0;
                // srssComb 0 takes combinations 18 to 25, 1 takes 26 to 29 and 2 takes 30 to 33,
                // the same ranges CalcGradientMinMaxForces uses for its XY, X and Y envelopes. Any
                // other value leaves both bounds at 0, so only set 0 is read.
                if (((BuildingDINfe)this.b).srssComb == 0)
                {
                    num1 = 18;
                    num2 = 25;
                }
                else if (((BuildingDINfe)this.b).srssComb == 1)
                {
                    num1 = 26;
                    num2 = 29;
                }
                else if (((BuildingDINfe)this.b).srssComb == 2)
                {
                    num1 = 30;
                    num2 = 33;
                }
                for (int index1 = 0; index1 < this.pm.preparedBuilding.floors.Count; ++index1)
                {
                    DIN4149_1053_EvidenceBase.FloorDimensioningResults floorDimensioningResults = new DIN4149_1053_EvidenceBase.FloorDimensioningResults();
                    // The element structure always comes from set 18, whatever srssComb is.
                    // Element number, floor and alpha_x come from the first set of the chosen
                    // range.
                    for (int index2 = 0; index2 < this.buildingDimensioningResults[18].floorResults[index1].wallResults.Count; ++index2)
                    {
                        DIN4149_1053_EvidenceBase.WallDimensioningResults wallDimensioningResults = new DIN4149_1053_EvidenceBase.WallDimensioningResults();
                        for (int index3 = 0; index3 < this.buildingDimensioningResults[18].floorResults[index1].wallResults[index2].elementResults.Count; ++index3)
                        {
                            DIN4149_1053_EvidenceBase.WallElementDimensioningResult elementDimensioningResult = new DIN4149_1053_EvidenceBase.WallElementDimensioningResult();
                            elementDimensioningResult.gztResult = new double[3];
                            elementDimensioningResult.wder = new MeshResults.WallDimElementResult();
                            elementDimensioningResult.wder.alpha_x = this.buildingDimensioningResults[num1].floorResults[index1].wallResults[index2].elementResults[index3].wder.alpha_x;
                            elementDimensioningResult.wder.eleNumber = this.buildingDimensioningResults[num1].floorResults[index1].wallResults[index2].elementResults[index3].wder.eleNumber;
                            elementDimensioningResult.wder.floor = this.buildingDimensioningResults[num1].floorResults[index1].wallResults[index2].elementResults[index3].wder.floor;
                            for (int index4 = num1; index4 <= num2; ++index4)
                            {
                                // Because gztResult starts at 0, an element whose values are all
                                // negative ends at 0. Example: values -1, 3 and 2 over the range
                                // give 3, while -1 and -2 give 0.
                                elementDimensioningResult.gztResult[0] = Math.Max(this.buildingDimensioningResults[index4].floorResults[index1].wallResults[index2].elementResults[index3].gztResult[0], elementDimensioningResult.gztResult[0]);
                                elementDimensioningResult.gztResult[1] = Math.Max(this.buildingDimensioningResults[index4].floorResults[index1].wallResults[index2].elementResults[index3].gztResult[1], elementDimensioningResult.gztResult[1]);
                                elementDimensioningResult.gztResult[2] = Math.Max(this.buildingDimensioningResults[index4].floorResults[index1].wallResults[index2].elementResults[index3].gztResult[2], elementDimensioningResult.gztResult[2]);
                            }
                            wallDimensioningResults.elementResults.Add(elementDimensioningResult);
                        }
                        floorDimensioningResults.wallResults.Add(wallDimensioningResults);
                    }
                    // Slab elements take the four design values over the same combination range;
                    // rissResult and robustResult are left at 0.
                    for (int index2 = 0; index2 < this.buildingDimensioningResults[18].floorResults[index1].slabResults.Count; ++index2)
                    {
                        DIN4149_1053_EvidenceBase.SlabElementDimensioningResult elementDimensioningResult = new DIN4149_1053_EvidenceBase.SlabElementDimensioningResult();
                        elementDimensioningResult.gztResult = new double[4];
                        elementDimensioningResult.rissResult = new double[4];
                        elementDimensioningResult.robustResult = new double[4];
                        elementDimensioningResult.sder = new MeshResults.SlabDimElementResult();
                        elementDimensioningResult.sder.alpha_x = this.buildingDimensioningResults[num1].floorResults[index1].slabResults[index2].sder.alpha_x;
                        elementDimensioningResult.sder.eleNumber = this.buildingDimensioningResults[num1].floorResults[index1].slabResults[index2].sder.eleNumber;
                        elementDimensioningResult.sder.floor = this.buildingDimensioningResults[num1].floorResults[index1].slabResults[index2].sder.floor;
                        for (int index3 = num1; index3 <= num2; ++index3)
                        {
                            elementDimensioningResult.gztResult[0] = Math.Max(this.buildingDimensioningResults[index3].floorResults[index1].slabResults[index2].gztResult[0], elementDimensioningResult.gztResult[0]);
                            elementDimensioningResult.gztResult[1] = Math.Max(this.buildingDimensioningResults[index3].floorResults[index1].slabResults[index2].gztResult[1], elementDimensioningResult.gztResult[1]);
                            elementDimensioningResult.gztResult[2] = Math.Max(this.buildingDimensioningResults[index3].floorResults[index1].slabResults[index2].gztResult[2], elementDimensioningResult.gztResult[2]);
                            elementDimensioningResult.gztResult[3] = Math.Max(this.buildingDimensioningResults[index3].floorResults[index1].slabResults[index2].gztResult[3], elementDimensioningResult.gztResult[3]);
                        }
                        floorDimensioningResults.slabResults.Add(elementDimensioningResult);
                    }
                    dimensioningResults1.floorResults.Add(floorDimensioningResults);
                }
                this.maxDimensioningResults.Add(dimensioningResults1);
                // Entry 1 holds the wind maximum. Its structure and element data come from seismic
                // set 18, so the wind sets must have the same layout.
                DIN4149_1053_EvidenceBase.BuildingDimensioningResults dimensioningResults2 = new DIN4149_1053_EvidenceBase.BuildingDimensioningResults();
                dimensioningResults2.desc = Text_DIN4149_fe.MeshEvid_maxWindDesc_MaximumLastfallStaendigVoruebergehend;
                for (int index1 = 0; index1 < this.pm.preparedBuilding.floors.Count; ++index1)
                {
                    DIN4149_1053_EvidenceBase.FloorDimensioningResults floorDimensioningResults = new DIN4149_1053_EvidenceBase.FloorDimensioningResults();
                    for (int index2 = 0; index2 < this.buildingDimensioningResults[18].floorResults[index1].wallResults.Count; ++index2)
                    {
                        DIN4149_1053_EvidenceBase.WallDimensioningResults wallDimensioningResults = new DIN4149_1053_EvidenceBase.WallDimensioningResults();
                        for (int index3 = 0; index3 < this.buildingDimensioningResults[18].floorResults[index1].wallResults[index2].elementResults.Count; ++index3)
                        {
                            DIN4149_1053_EvidenceBase.WallElementDimensioningResult elementDimensioningResult = new DIN4149_1053_EvidenceBase.WallElementDimensioningResult();
                            elementDimensioningResult.gztResult = new double[3];
                            elementDimensioningResult.wder = new MeshResults.WallDimElementResult();
                            elementDimensioningResult.wder.alpha_x = this.buildingDimensioningResults[18].floorResults[index1].wallResults[index2].elementResults[index3].wder.alpha_x;
                            elementDimensioningResult.wder.eleNumber = this.buildingDimensioningResults[18].floorResults[index1].wallResults[index2].elementResults[index3].wder.eleNumber;
                            elementDimensioningResult.wder.floor = this.buildingDimensioningResults[18].floorResults[index1].wallResults[index2].elementResults[index3].wder.floor;
                            // The wind maximum runs over indices 0 to 191 of
                            // windDimensioningResults. When that list is empty, the Count check
                            // skips every step and the element keeps its zeros.
                            for (int index4 = 0; index4 < 192; ++index4)
                            {
                                if (this.windDimensioningResults.Count != 0)
                                {
                                    elementDimensioningResult.gztResult[0] = Math.Max(this.windDimensioningResults[index4].floorResults[index1].wallResults[index2].elementResults[index3].gztResult[0], elementDimensioningResult.gztResult[0]);
                                    elementDimensioningResult.gztResult[1] = Math.Max(this.windDimensioningResults[index4].floorResults[index1].wallResults[index2].elementResults[index3].gztResult[1], elementDimensioningResult.gztResult[1]);
                                    elementDimensioningResult.gztResult[2] = Math.Max(this.windDimensioningResults[index4].floorResults[index1].wallResults[index2].elementResults[index3].gztResult[2], elementDimensioningResult.gztResult[2]);
                                }
                            }
                            wallDimensioningResults.elementResults.Add(elementDimensioningResult);
                        }
                        floorDimensioningResults.wallResults.Add(wallDimensioningResults);
                    }
                    for (int index2 = 0; index2 < this.buildingDimensioningResults[18].floorResults[index1].slabResults.Count; ++index2)
                    {
                        DIN4149_1053_EvidenceBase.SlabElementDimensioningResult elementDimensioningResult = new DIN4149_1053_EvidenceBase.SlabElementDimensioningResult();
                        elementDimensioningResult.gztResult = new double[4];
                        elementDimensioningResult.rissResult = new double[4];
                        elementDimensioningResult.robustResult = new double[4];
                        elementDimensioningResult.sder = new MeshResults.SlabDimElementResult();
                        elementDimensioningResult.sder.alpha_x = this.buildingDimensioningResults[18].floorResults[index1].slabResults[index2].sder.alpha_x;
                        elementDimensioningResult.sder.eleNumber = this.buildingDimensioningResults[18].floorResults[index1].slabResults[index2].sder.eleNumber;
                        elementDimensioningResult.sder.floor = this.buildingDimensioningResults[18].floorResults[index1].slabResults[index2].sder.floor;
                        for (int index3 = 0; index3 < 192; ++index3)
                        {
                            if (this.windDimensioningResults.Count != 0)
                            {
                                elementDimensioningResult.gztResult[0] = Math.Max(this.windDimensioningResults[index3].floorResults[index1].slabResults[index2].gztResult[0], elementDimensioningResult.gztResult[0]);
                                elementDimensioningResult.gztResult[1] = Math.Max(this.windDimensioningResults[index3].floorResults[index1].slabResults[index2].gztResult[1], elementDimensioningResult.gztResult[1]);
                                elementDimensioningResult.gztResult[2] = Math.Max(this.windDimensioningResults[index3].floorResults[index1].slabResults[index2].gztResult[2], elementDimensioningResult.gztResult[2]);
                                elementDimensioningResult.gztResult[3] = Math.Max(this.windDimensioningResults[index3].floorResults[index1].slabResults[index2].gztResult[3], elementDimensioningResult.gztResult[3]);
                            }
                        }
                        floorDimensioningResults.slabResults.Add(elementDimensioningResult);
                    }
                    dimensioningResults2.floorResults.Add(floorDimensioningResults);
                }
                this.maxDimensioningResults.Add(dimensioningResults2);
                // Entry 2 is the overall maximum of the two entries before it.
                DIN4149_1053_EvidenceBase.BuildingDimensioningResults dimensioningResults3 = new DIN4149_1053_EvidenceBase.BuildingDimensioningResults();
                dimensioningResults3.desc = Text_DIN4149_fe.MeshEvid_maxBothDesc_MaximumLfErdbLfStVor;
                for (int index1 = 0; index1 < this.pm.preparedBuilding.floors.Count; ++index1)
                {
                    DIN4149_1053_EvidenceBase.FloorDimensioningResults floorDimensioningResults = new DIN4149_1053_EvidenceBase.FloorDimensioningResults();
                    // The shape comes from entry 0, the seismic maximum built above.
                    for (int index2 = 0; index2 < this.maxDimensioningResults[0].floorResults[index1].wallResults.Count; ++index2)
                    {
                        DIN4149_1053_EvidenceBase.WallDimensioningResults wallDimensioningResults = new DIN4149_1053_EvidenceBase.WallDimensioningResults();
                        for (int index3 = 0; index3 < this.maxDimensioningResults[0].floorResults[index1].wallResults[index2].elementResults.Count; ++index3)
                        {
                            DIN4149_1053_EvidenceBase.WallElementDimensioningResult elementDimensioningResult = new DIN4149_1053_EvidenceBase.WallElementDimensioningResult();
                            elementDimensioningResult.gztResult = new double[3];
                            elementDimensioningResult.wder = new MeshResults.WallDimElementResult();
                            elementDimensioningResult.wder.alpha_x = this.maxDimensioningResults[0].floorResults[index1].wallResults[index2].elementResults[index3].wder.alpha_x;
                            elementDimensioningResult.wder.eleNumber = this.maxDimensioningResults[0].floorResults[index1].wallResults[index2].elementResults[index3].wder.eleNumber;
                            elementDimensioningResult.wder.floor = this.maxDimensioningResults[0].floorResults[index1].wallResults[index2].elementResults[index3].wder.floor;
                            // At this point the list holds the seismic and the wind maximum, so
                            // this loop takes the larger of those two per value.
                            for (int index4 = 0; index4 < this.maxDimensioningResults.Count; ++index4)
                            {
                                elementDimensioningResult.gztResult[0] = Math.Max(this.maxDimensioningResults[index4].floorResults[index1].wallResults[index2].elementResults[index3].gztResult[0], elementDimensioningResult.gztResult[0]);
                                elementDimensioningResult.gztResult[1] = Math.Max(this.maxDimensioningResults[index4].floorResults[index1].wallResults[index2].elementResults[index3].gztResult[1], elementDimensioningResult.gztResult[1]);
                                elementDimensioningResult.gztResult[2] = Math.Max(this.maxDimensioningResults[index4].floorResults[index1].wallResults[index2].elementResults[index3].gztResult[2], elementDimensioningResult.gztResult[2]);
                            }
                            wallDimensioningResults.elementResults.Add(elementDimensioningResult);
                        }
                        floorDimensioningResults.wallResults.Add(wallDimensioningResults);
                    }
                    for (int index2 = 0; index2 < this.maxDimensioningResults[0].floorResults[index1].slabResults.Count; ++index2)
                    {
                        DIN4149_1053_EvidenceBase.SlabElementDimensioningResult elementDimensioningResult = new DIN4149_1053_EvidenceBase.SlabElementDimensioningResult();
                        elementDimensioningResult.gztResult = new double[4];
                        elementDimensioningResult.rissResult = new double[4];
                        elementDimensioningResult.robustResult = new double[4];
                        elementDimensioningResult.sder = new MeshResults.SlabDimElementResult();
                        elementDimensioningResult.sder.alpha_x = this.maxDimensioningResults[0].floorResults[index1].slabResults[index2].sder.alpha_x;
                        elementDimensioningResult.sder.eleNumber = this.maxDimensioningResults[0].floorResults[index1].slabResults[index2].sder.eleNumber;
                        elementDimensioningResult.sder.floor = this.maxDimensioningResults[0].floorResults[index1].slabResults[index2].sder.floor;
                        for (int index3 = 0; index3 < this.maxDimensioningResults.Count; ++index3)
                        {
                            elementDimensioningResult.gztResult[0] = Math.Max(this.maxDimensioningResults[index3].floorResults[index1].slabResults[index2].gztResult[0], elementDimensioningResult.gztResult[0]);
                            elementDimensioningResult.gztResult[1] = Math.Max(this.maxDimensioningResults[index3].floorResults[index1].slabResults[index2].gztResult[1], elementDimensioningResult.gztResult[1]);
                            elementDimensioningResult.gztResult[2] = Math.Max(this.maxDimensioningResults[index3].floorResults[index1].slabResults[index2].gztResult[2], elementDimensioningResult.gztResult[2]);
                            elementDimensioningResult.gztResult[3] = Math.Max(this.maxDimensioningResults[index3].floorResults[index1].slabResults[index2].gztResult[3], elementDimensioningResult.gztResult[3]);
                        }
                        floorDimensioningResults.slabResults.Add(elementDimensioningResult);
                    }
                    dimensioningResults3.floorResults.Add(floorDimensioningResults);
                }
                this.maxDimensioningResults.Add(dimensioningResults3);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Empties every force, result and combination list of the object and the wind summary. The
        /// methods that read these lists find no data until they are filled again. Nothing is
        /// cleared after the first call that throws.
        /// </summary>
        public void Clear()
        {
            try
            {
                this.buildingDimensioningResults.Clear();
                this.buildingForces.Clear();
                this.bwei.floorRes.Clear();
                this.dynamicDimensioningResults.Clear();
                this.dynamicForces.Clear();
                this.linearDimensioningResults.Clear();
                this.linearForces.Clear();
                this.maxDimensioningResults.Clear();
                this.windBuildingForces.Clear();
                this.windCombList.Clear();
                this.windDimensioningResults.Clear();
                this.minMaxForces.Clear();
                this.verformData.Clear();
                // Requests a full garbage collection once the large result trees are unreferenced.
                GC.Collect();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Builds a force tree with one entry per prepared floor, wall and support, with every
        /// value set to double.MinValue so that the first Math.Max in CalcGradientMaxForces takes
        /// the combination value unchanged. Wall entries come from GetEmptyWallForces and are
        /// therefore WallForces whose loadCase is not set.
        /// </summary>
        protected DIN4149_1053_EvidenceBase.BuildingForces GetEmptyMaxForces()
        {
            DIN4149_1053_EvidenceBase.BuildingForces buildingForces = new DIN4149_1053_EvidenceBase.BuildingForces();
            for (int index1 = 0; index1 < this.pm.preparedBuilding.floors.Count; ++index1)
            {
                DIN4149_1053_EvidenceBase.FloorForces floorForces = new DIN4149_1053_EvidenceBase.FloorForces();
                floorForces.floor = index1;
                for (int index2 = 0; index2 < this.pm.preparedBuilding.floors[index1].nrwalls; ++index2)
                {
                    DIN4149_1053_EvidenceBase.WallForcesBase emptyWallForces = this.GetEmptyWallForces();
                    emptyWallForces.floor = index1;
                    emptyWallForces.wall = index2;
                    emptyWallForces.F_bottom = double.MinValue;
                    emptyWallForces.F_middle = double.MinValue;
                    emptyWallForces.F_top = double.MinValue;
                    emptyWallForces.Q_bottom = double.MinValue;
                    emptyWallForces.Q_middle = double.MinValue;
                    emptyWallForces.Q_top = double.MinValue;
                    emptyWallForces.M_bottom = double.MinValue;
                    emptyWallForces.M_middle = double.MinValue;
                    emptyWallForces.M_top = double.MinValue;
                    floorForces.wallForces.Add(emptyWallForces);
                }
                for (int index2 = 0; index2 < this.pm.preparedBuilding.floors[index1].nrsupports; ++index2)
                {
                    DIN4149_1053_EvidenceBase.SupportForcesBase emptySupportForces = this.GetEmptySupportForces();
                    emptySupportForces.floor = index1;
                    emptySupportForces.support = index2;
                    // Supports carry only bottom and top forces, and both start at the same
                    // sentinel.
                    emptySupportForces.F_bottom = double.MinValue;
                    emptySupportForces.F_top = double.MinValue;
                    floorForces.supportForces.Add(emptySupportForces);
                }
                buildingForces.floorForces.Add(floorForces);
            }
            return buildingForces;
        }

        /// <summary>
        /// Mirror of GetEmptyMaxForces with every value at double.MaxValue, so the first Math.Min
        /// in CalcGradientMinForces takes the combination value unchanged.
        /// </summary>
        protected DIN4149_1053_EvidenceBase.BuildingForces GetEmptyMinForces()
        {
            DIN4149_1053_EvidenceBase.BuildingForces buildingForces = new DIN4149_1053_EvidenceBase.BuildingForces();
            for (int index1 = 0; index1 < this.pm.preparedBuilding.floors.Count; ++index1)
            {
                DIN4149_1053_EvidenceBase.FloorForces floorForces = new DIN4149_1053_EvidenceBase.FloorForces();
                floorForces.floor = index1;
                for (int index2 = 0; index2 < this.pm.preparedBuilding.floors[index1].nrwalls; ++index2)
                {
                    DIN4149_1053_EvidenceBase.WallForcesBase emptyWallForces = this.GetEmptyWallForces();
                    emptyWallForces.floor = index1;
                    emptyWallForces.wall = index2;
                    emptyWallForces.F_bottom = double.MaxValue;
                    emptyWallForces.F_middle = double.MaxValue;
                    emptyWallForces.F_top = double.MaxValue;
                    emptyWallForces.Q_bottom = double.MaxValue;
                    emptyWallForces.Q_middle = double.MaxValue;
                    emptyWallForces.Q_top = double.MaxValue;
                    emptyWallForces.M_bottom = double.MaxValue;
                    emptyWallForces.M_middle = double.MaxValue;
                    emptyWallForces.M_top = double.MaxValue;
                    floorForces.wallForces.Add(emptyWallForces);
                }
                for (int index2 = 0; index2 < this.pm.preparedBuilding.floors[index1].nrsupports; ++index2)
                {
                    DIN4149_1053_EvidenceBase.SupportForcesBase emptySupportForces = this.GetEmptySupportForces();
                    emptySupportForces.floor = index1;
                    emptySupportForces.support = index2;
                    emptySupportForces.F_bottom = double.MaxValue;
                    emptySupportForces.F_top = double.MaxValue;
                    floorForces.supportForces.Add(emptySupportForces);
                }
                buildingForces.floorForces.Add(floorForces);
            }
            return buildingForces;
        }

        /// <summary>
        /// Raises each wall force of maxRes to the value of combination lc wherever that is larger,
        /// keeping the sign: the maximum of -50 and -80 is -50. Support forces are not touched and
        /// keep their sentinel. An out-of-range lc or wall index ends the call silently and leaves
        /// the remaining walls unchanged.
        /// </summary>
        protected void CalcGradientMaxForces(int lc, DIN4149_1053_EvidenceBase.BuildingForces maxRes)
        {
            try
            {
                for (int index1 = 0; index1 < this.pm.preparedBuilding.floors.Count; ++index1)
                {
                    for (int index2 = 0; index2 < this.pm.preparedBuilding.floors[index1].nrwalls; ++index2)
                    {
                        maxRes.floorForces[index1].wallForces[index2].F_bottom = Math.Max(maxRes.floorForces[index1].wallForces[index2].F_bottom, this.buildingForces[lc].floorForces[index1].wallForces[index2].F_bottom);
                        maxRes.floorForces[index1].wallForces[index2].F_middle = Math.Max(maxRes.floorForces[index1].wallForces[index2].F_middle, this.buildingForces[lc].floorForces[index1].wallForces[index2].F_middle);
                        maxRes.floorForces[index1].wallForces[index2].F_top = Math.Max(maxRes.floorForces[index1].wallForces[index2].F_top, this.buildingForces[lc].floorForces[index1].wallForces[index2].F_top);
                        maxRes.floorForces[index1].wallForces[index2].Q_bottom = Math.Max(maxRes.floorForces[index1].wallForces[index2].Q_bottom, this.buildingForces[lc].floorForces[index1].wallForces[index2].Q_bottom);
                        maxRes.floorForces[index1].wallForces[index2].Q_middle = Math.Max(maxRes.floorForces[index1].wallForces[index2].Q_middle, this.buildingForces[lc].floorForces[index1].wallForces[index2].Q_middle);
                        maxRes.floorForces[index1].wallForces[index2].Q_top = Math.Max(maxRes.floorForces[index1].wallForces[index2].Q_top, this.buildingForces[lc].floorForces[index1].wallForces[index2].Q_top);
                        maxRes.floorForces[index1].wallForces[index2].M_bottom = Math.Max(maxRes.floorForces[index1].wallForces[index2].M_bottom, this.buildingForces[lc].floorForces[index1].wallForces[index2].M_bottom);
                        maxRes.floorForces[index1].wallForces[index2].M_middle = Math.Max(maxRes.floorForces[index1].wallForces[index2].M_middle, this.buildingForces[lc].floorForces[index1].wallForces[index2].M_middle);
                        maxRes.floorForces[index1].wallForces[index2].M_top = Math.Max(maxRes.floorForces[index1].wallForces[index2].M_top, this.buildingForces[lc].floorForces[index1].wallForces[index2].M_top);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Lowers each wall force of minRes to the signed value of combination lc wherever that is
        /// smaller: the minimum of -50 and -80 is -80. Supports are untouched, and an exception
        /// ends the call silently like the maximum version.
        /// </summary>
        protected void CalcGradientMinForces(int lc, DIN4149_1053_EvidenceBase.BuildingForces minRes)
        {
            try
            {
                for (int index1 = 0; index1 < this.pm.preparedBuilding.floors.Count; ++index1)
                {
                    for (int index2 = 0; index2 < this.pm.preparedBuilding.floors[index1].nrwalls; ++index2)
                    {
                        minRes.floorForces[index1].wallForces[index2].F_bottom = Math.Min(minRes.floorForces[index1].wallForces[index2].F_bottom, this.buildingForces[lc].floorForces[index1].wallForces[index2].F_bottom);
                        minRes.floorForces[index1].wallForces[index2].F_middle = Math.Min(minRes.floorForces[index1].wallForces[index2].F_middle, this.buildingForces[lc].floorForces[index1].wallForces[index2].F_middle);
                        minRes.floorForces[index1].wallForces[index2].F_top = Math.Min(minRes.floorForces[index1].wallForces[index2].F_top, this.buildingForces[lc].floorForces[index1].wallForces[index2].F_top);
                        minRes.floorForces[index1].wallForces[index2].Q_bottom = Math.Min(minRes.floorForces[index1].wallForces[index2].Q_bottom, this.buildingForces[lc].floorForces[index1].wallForces[index2].Q_bottom);
                        minRes.floorForces[index1].wallForces[index2].Q_middle = Math.Min(minRes.floorForces[index1].wallForces[index2].Q_middle, this.buildingForces[lc].floorForces[index1].wallForces[index2].Q_middle);
                        minRes.floorForces[index1].wallForces[index2].Q_top = Math.Min(minRes.floorForces[index1].wallForces[index2].Q_top, this.buildingForces[lc].floorForces[index1].wallForces[index2].Q_top);
                        minRes.floorForces[index1].wallForces[index2].M_bottom = Math.Min(minRes.floorForces[index1].wallForces[index2].M_bottom, this.buildingForces[lc].floorForces[index1].wallForces[index2].M_bottom);
                        minRes.floorForces[index1].wallForces[index2].M_middle = Math.Min(minRes.floorForces[index1].wallForces[index2].M_middle, this.buildingForces[lc].floorForces[index1].wallForces[index2].M_middle);
                        minRes.floorForces[index1].wallForces[index2].M_top = Math.Min(minRes.floorForces[index1].wallForces[index2].M_top, this.buildingForces[lc].floorForces[index1].wallForces[index2].M_top);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Rebuilds minMaxForces as six envelopes: maximum and minimum over combinations 18 to 25,
        /// 26 to 29 and 30 to 33. The order of the Add calls fixes each envelope's position: maxXY
        /// 0, minXY 1, maxX 2, minX 3, maxY 4, minY 5.
        /// </summary>
        protected void CalcGradientMinMaxForces()
        {
            try
            {
                this.minMaxForces.Clear();
                DIN4149_1053_EvidenceBase.BuildingForces buildingForces1 = this.GetEmptyMaxForces();
                DIN4149_1053_EvidenceBase.BuildingForces buildingForces2 = this.GetEmptyMinForces();
                buildingForces1.desc = Text_DIN4149_fe.MeshEvid_maxXY_Desc_MaxXY;
                buildingForces2.desc = Text_DIN4149_fe.MeshEvid_minXY_Desc_MinXY;
                // Maximum and minimum of each range come from the same loop, so both envelopes
                // cover exactly the same combinations.
                for (int lc = 18; lc <= 25; ++lc)
                {
                    this.CalcGradientMaxForces(lc, buildingForces1);
                    this.CalcGradientMinForces(lc, buildingForces2);
                }
                this.minMaxForces.Add(buildingForces1);
                this.minMaxForces.Add(buildingForces2);
                DIN4149_1053_EvidenceBase.BuildingForces buildingForces3 = this.GetEmptyMaxForces();
                DIN4149_1053_EvidenceBase.BuildingForces buildingForces4 = this.GetEmptyMinForces();
                buildingForces3.desc = Text_DIN4149_fe.MeshEvid_maxX_Desc_MaxX;
                buildingForces4.desc = Text_DIN4149_fe.MeshEvid_minX_Desc_MinX;
                for (int lc = 26; lc <= 29; ++lc)
                {
                    this.CalcGradientMaxForces(lc, buildingForces3);
                    this.CalcGradientMinForces(lc, buildingForces4);
                }
                this.minMaxForces.Add(buildingForces3);
                this.minMaxForces.Add(buildingForces4);
                DIN4149_1053_EvidenceBase.BuildingForces buildingForces5 = this.GetEmptyMaxForces();
                DIN4149_1053_EvidenceBase.BuildingForces buildingForces6 = this.GetEmptyMinForces();
                buildingForces5.desc = Text_DIN4149_fe.MeshEvid_maxY_Desc_MaxY;
                buildingForces6.desc = Text_DIN4149_fe.MeshEvid_minY_Desc_MinY;
                for (int lc = 30; lc <= 33; ++lc)
                {
                    this.CalcGradientMaxForces(lc, buildingForces5);
                    this.CalcGradientMinForces(lc, buildingForces6);
                }
                this.minMaxForces.Add(buildingForces5);
                this.minMaxForces.Add(buildingForces6);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Parameterless constructor, which XmlSerializer needs for ReadFromFile. Message points at
        /// the base EmptyMessage so that the evidence and sizing methods can call Message without a
        /// caller-supplied handler.
        /// </summary>
        public MeshEvidence()
        {
            this.bwei = new MeshEvidence.BuildingWindEvidenceInfo();
            this.Message = new DIN4149_1053_EvidenceBase.MsgHandler(base.EmptyMessage);
        }

        /// <summary>
        /// Writes the whole object as XML, and FileMode.Create replaces any existing file. Returns
        /// false on any failure without saying why. The finally block closes the stream also when
        /// serialization throws.
        /// </summary>
        public static bool SaveToFile(string filename, MeshEvidence me)
        {
            FileStream fileStream = (FileStream)null;
            try
            {
                fileStream = new FileStream(filename, FileMode.Create, FileAccess.Write);
                new XmlSerializer(typeof(MeshEvidence)).Serialize((Stream)fileStream, (object)me);
                fileStream.Flush();
                fileStream.Close();
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                if (fileStream != null)
                    fileStream.Close();
            }
        }

        /// <summary>
        /// Same as the overload above, except that on failure error receives the exception message,
        /// followed by " - " and the inner exception's message when there is one.
        /// </summary>
        public static bool SaveToFile(string filename, MeshEvidence me, ref string error)
        {
            FileStream fileStream = (FileStream)null;
            try
            {
                fileStream = new FileStream(filename, FileMode.Create, FileAccess.Write);
                new XmlSerializer(typeof(MeshEvidence)).Serialize((Stream)fileStream, (object)me);
                fileStream.Flush();
                fileStream.Close();
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message + (ex.InnerException != null ? " - " + ex.InnerException.Message : "");
                return false;
            }
            finally
            {
                if (fileStream != null)
                    fileStream.Close();
            }
        }

        /// <summary>
        /// Replaces me with an object deserialized from filename. A file that does not exist
        /// returns false at once. A read or deserialization error also returns false and leaves me
        /// as it was, because me is assigned only after Deserialize returns.
        /// </summary>
        public static bool ReadFromFile(string filename, ref MeshEvidence me)
        {
            FileStream fileStream = (FileStream)null;
            try
            {
                if (!File.Exists(filename))
                    return false;
                fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read);
                me = (MeshEvidence)new XmlSerializer(typeof(MeshEvidence)).Deserialize((Stream)fileStream);
                fileStream.Close();
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                if (fileStream != null)
                    fileStream.Close();
            }
        }

        /// <summary>
        /// Wall force entry that also carries the LoadCase built by DoEvidence or DoWindEvidence.
        /// The field is typed object, so every reader casts it to LoadCase. The XmlInclude
        /// attributes on the outer class let XmlSerializer write this subtype and the LoadCase
        /// inside it.
        /// </summary>
        public class WallForces : DIN4149_1053_EvidenceBase.WallForcesBase
        {
            public object loadCase;
        }

        /// <summary>
        /// Per-wall summary of the wind checks, rebuilt by FillWindEvidenceInfo. For each of four
        /// checks it records the combination with the highest action-to-resistance ratio and every
        /// combination that fails.
        /// </summary>
        public class BuildingWindEvidenceInfo
        {
            /// <summary>
            /// Clears floorRes, then scans the LoadCase stored on each wind combination for every
            /// floor and prepared wall. Foot normal force, foot shear and middle normal force are
            /// scanned over indices 0 to Count - 13, and edge strain over 192 to the end; with 204
            /// combinations the two ranges meet exactly. An exception ends the fill silently,
            /// keeping the floors added so far.
            /// </summary>
            public void FillWindEvidenceInfo(BuildingDINfe building, MeshEvidence me)
            {
                try
                {
                    this.floorRes.Clear();
                    for (int floor = 0; floor < building.floors.Count; ++floor)
                    {
                        MeshEvidence.FloorWindEvidenceInfo windEvidenceInfo1 = new MeshEvidence.FloorWindEvidenceInfo();
                        windEvidenceInfo1.floor = floor;
                        // Walls are counted from building.pm's prepared floor, so every wind
                        // combination needs a WallForces entry with a LoadCase for each of these
                        // walls.
                        for (int wall = 0; wall < building.pm.preparedBuilding.floors[floor].nrwalls; ++wall)
                        {
                            MeshEvidence.WallWindEvidenceInfo windEvidenceInfo2 = new MeshEvidence.WallWindEvidenceInfo();
                            windEvidenceInfo2.wall = wall;
                            // Running maxima of action over resistance for the three force checks.
                            // They start at negative infinity so the first finite ratio always
                            // becomes governing.
                            double num1 = double.NegativeInfinity;
                            double num2 = double.NegativeInfinity;
                            double num3 = double.NegativeInfinity;
                            for (int index = 0; index < me.windBuildingForces.Count - 12; ++index)
                            {
                                LoadCase loadCase = (LoadCase)((MeshEvidence.WallForces)me.windBuildingForces[index].floorForces[floor].wallForces[wall]).loadCase;
                                // A combination fails when the resistance is NaN or lower than the
                                // action. Example: MaxNormalForceFoot 300 with NormalForceFoot 320
                                // fails, while 300 with 280 passes.
                                if (double.IsNaN(loadCase.Resistances.MaxNormalForceFoot) || loadCase.Resistances.MaxNormalForceFoot < loadCase.RatedVals.NormalForceFoot)
                                    windEvidenceInfo2.bottomNormalForce.failComb.Add(index);
                                // The ratio, not the failure test, picks the governing
                                // combination. A NaN ratio (0/0, or a NaN on either side) makes
                                // that combination governing and sets the maximum to NaN. Every
                                // later comparison with NaN is false, and the else branch needs a
                                // non-NaN maximum, so the first NaN combination stays governing:
                                // ratios 0.8, NaN, 1.2 give index 1.
                                if (!double.IsNaN(loadCase.RatedVals.NormalForceFoot / loadCase.Resistances.MaxNormalForceFoot))
                                {
                                    if (loadCase.RatedVals.NormalForceFoot / loadCase.Resistances.MaxNormalForceFoot > num1)
                                    {
                                        num1 = loadCase.RatedVals.NormalForceFoot / loadCase.Resistances.MaxNormalForceFoot;
                                        windEvidenceInfo2.bottomNormalForce.authoritativeComb = index;
                                    }
                                }
                                else if (!double.IsNaN(num1))
                                {
                                    num1 = double.NaN;
                                    windEvidenceInfo2.bottomNormalForce.authoritativeComb = index;
                                }
                                // Foot shear uses the same failure rule and NaN handling with its
                                // own running maximum.
                                if (double.IsNaN(loadCase.Resistances.MaxShearForceFoot) || loadCase.Resistances.MaxShearForceFoot < loadCase.RatedVals.ShearForceFoot)
                                    windEvidenceInfo2.bottomShearForce.failComb.Add(index);
                                if (!double.IsNaN(loadCase.RatedVals.ShearForceFoot / loadCase.Resistances.MaxShearForceFoot))
                                {
                                    if (loadCase.RatedVals.ShearForceFoot / loadCase.Resistances.MaxShearForceFoot > num2)
                                    {
                                        num2 = loadCase.RatedVals.ShearForceFoot / loadCase.Resistances.MaxShearForceFoot;
                                        windEvidenceInfo2.bottomShearForce.authoritativeComb = index;
                                    }
                                }
                                else if (!double.IsNaN(num2))
                                {
                                    num2 = double.NaN;
                                    windEvidenceInfo2.bottomShearForce.authoritativeComb = index;
                                }
                                // The middle check compares NormalForceMiddle with
                                // MaxNormalForceMiddle under the same rules.
                                if (double.IsNaN(loadCase.Resistances.MaxNormalForceMiddle) || loadCase.Resistances.MaxNormalForceMiddle < loadCase.RatedVals.NormalForceMiddle)
                                    windEvidenceInfo2.middle.failComb.Add(index);
                                if (!double.IsNaN(loadCase.RatedVals.NormalForceMiddle / loadCase.Resistances.MaxNormalForceMiddle))
                                {
                                    if (loadCase.RatedVals.NormalForceMiddle / loadCase.Resistances.MaxNormalForceMiddle > num3)
                                    {
                                        num3 = loadCase.RatedVals.NormalForceMiddle / loadCase.Resistances.MaxNormalForceMiddle;
                                        windEvidenceInfo2.middle.authoritativeComb = index;
                                    }
                                }
                                else if (!double.IsNaN(num3))
                                {
                                    num3 = double.NaN;
                                    windEvidenceInfo2.middle.authoritativeComb = index;
                                }
                            }
                            // For edge strain, the governing combination is the one with the
                            // largest eps_R itself, not a ratio, under the same NaN rule.
                            double num4 = double.NegativeInfinity;
                            for (int index = 192; index < me.windBuildingForces.Count; ++index)
                            {
                                LoadCase loadCase = (LoadCase)((MeshEvidence.WallForces)me.windBuildingForces[index].floorForces[floor].wallForces[wall]).loadCase;
                                // A combination fails on edge strain when eps_D is a number and
                                // eps_R is above 0.0001 or NaN. Example: eps_R 0.0002 with a
                                // numeric eps_D fails, and any combination with a NaN eps_D never
                                // fails.
                                if (!double.IsNaN(loadCase.Resistances.eps_D) && (loadCase.Resistances.eps_R > 0.0001 || double.IsNaN(loadCase.Resistances.eps_R)))
                                    windEvidenceInfo2.border.failComb.Add(index);
                                if (!double.IsNaN(loadCase.Resistances.eps_R))
                                {
                                    if (loadCase.Resistances.eps_R > num4)
                                    {
                                        num4 = loadCase.Resistances.eps_R;
                                        windEvidenceInfo2.border.authoritativeComb = index;
                                    }
                                }
                                else if (!double.IsNaN(num4))
                                {
                                    num4 = double.NaN;
                                    windEvidenceInfo2.border.authoritativeComb = index;
                                }
                            }
                            // Walls and floors are added in index order, so positions in wallRes
                            // and floorRes match the wall and floor numbers.
                            windEvidenceInfo1.wallRes.Add(windEvidenceInfo2);
                        }
                        this.floorRes.Add(windEvidenceInfo1);
                    }
                }
                catch (Exception ex)
                {
                }
            }

            /// <summary>
            /// One entry per floor, each holding one WallWindEvidenceInfo per prepared wall.
            /// </summary>
            public List<MeshEvidence.FloorWindEvidenceInfo> floorRes = new List<MeshEvidence.FloorWindEvidenceInfo>();
        }

        public class FloorWindEvidenceInfo
        {
            public List<MeshEvidence.WallWindEvidenceInfo> wallRes = new List<MeshEvidence.WallWindEvidenceInfo>();
            /// <summary>
            /// Stays -1 until FillWindEvidenceInfo assigns the floor index.
            /// </summary>
            public int floor = -1;
        }

        /// <summary>
        /// Results of the four wind checks of one wall: foot normal force, foot shear, middle
        /// normal force and edge strain. wall stays -1 until it is set.
        /// </summary>
        public class WallWindEvidenceInfo
        {
            public int wall = -1;
            public MeshEvidence.WindEvidenceInfo bottomNormalForce = new MeshEvidence.WindEvidenceInfo();
            public MeshEvidence.WindEvidenceInfo bottomShearForce = new MeshEvidence.WindEvidenceInfo();
            public MeshEvidence.WindEvidenceInfo middle = new MeshEvidence.WindEvidenceInfo();
            public MeshEvidence.WindEvidenceInfo border = new MeshEvidence.WindEvidenceInfo();
        }

        /// <summary>
        /// Governing combination and failing combinations of one check, both as 0-based indices
        /// into windBuildingForces.
        /// </summary>
        public class WindEvidenceInfo
        {
            /// <summary>
            /// Formats the result as 1-based combination numbers. Without failures it returns only
            /// the governing one: 4 gives "5", and -1 gives "0". Otherwise the governing index goes
            /// first and its first occurrence is removed from the rest, so failComb [2, 7, 9] with
            /// governing 7 gives "8, 3, 10". A governing index that passed is still put first:
            /// governing 4 with failComb [2] gives "5, 3".
            /// </summary>
            public string List2String()
            {
                if (this.failComb.Count == 0)
                    return (this.authoritativeComb + 1).ToString();
                string str = "";
                // Works on a copy so that failComb itself keeps its scan order.
                List<int> intList = new List<int>((IEnumerable<int>)this.failComb);
                intList.Remove(this.authoritativeComb);
                intList.Insert(0, this.authoritativeComb);
                for (int index = 0; index < intList.Count; ++index)
                {
                    str = str + (intList[index] + 1).ToString();
                    if (index != intList.Count - 1)
                        str += ", ";
                }
                return str;
            }

            /// <summary>
            /// -1 means no combination has been evaluated for this check.
            /// </summary>
            public int authoritativeComb = -1;
            public List<int> failComb = new List<int>();
        }
    }
}

namespace ZALRINIX
{
    /// <summary>
    /// The combination steps of the reinforcement sizing: each combination of the element forces
    /// is sized with CalcSlabDimensioningResults / CalcWallDimensioningResults and its results are
    /// taken into an envelope (GetEmptyDimensioningMaxRes) element by element.
    /// </summary>
    public partial class MeshEvidence
    {
        /// <summary>
        /// Seismic combination: the quasi-permanent static part of the linear results plus xfactor
        /// times SRSS x and yfactor times SRSS y (buildingDimensioningResults 0 and 1), sized with
        /// the earthquake safety factors and taken into max.
        /// </summary>
        protected void GetDimensioningMaxResult(double xfactor, double yfactor, DIN4149_1053_EvidenceBase.BuildingDimensioningResults max)
        {
            // Every call uses the same static factors, so only xfactor and yfactor differ between
            // the combinations of one envelope.
            DIN4149_1053_EvidenceBase.BuildingDimensioningResults res = this.CombineDimensioningResults(this.GetStaticCombFactors(), xfactor, yfactor);
            this.SizeDimensioningResults(res, this.norm.Globals.Gamma_C_EQ, this.norm.Globals.Gamma_S_EQ);
            // With true, the slab design, crack and robustness values and the wall design values
            // all enter the envelope.
            this.MaxDimensioningResults(res, max, true);
        }

        /// <summary>
        /// Wind combination wc with wind in X (xWind) or Y (yWind), sized with the wind safety
        /// factors and taken into max.
        /// </summary>
        protected void GetDimensioningMaxWindResult(DIN4149_1053_EvidenceBase.WindComb wc, double xWind, double yWind, DIN4149_1053_EvidenceBase.BuildingDimensioningResults max)
        {
            // Both SRSS factors are 0, so only the linear load cases, weighted by the factors
            // built from the combination's gamma and psi0 values and the wind direction, enter the
            // sum.
            DIN4149_1053_EvidenceBase.BuildingDimensioningResults res = this.CombineDimensioningResults(
                this.GetVariableCombFactors(wc.gamma1, wc.gamma2, wc.psi0_2, wc.gamma3, wc.psi0_3, wc.gamma4, wc.psi0_4, xWind, yWind), 0.0, 0.0);
            this.SizeDimensioningResults(res, this.norm.Globals.Gamma_C_Wind, this.norm.Globals.Gamma_S_Wind);
            this.MaxDimensioningResults(res, max, true);
        }

        /// <summary>
        /// Rare combination (characteristic values): the leading action (wind, live load 1 or live
        /// load 2) at full value, the others with psi0, wind in X (xWind) or Y (yWind). Only the
        /// crack reinforcement of the slabs (rissResult) is taken into max.
        /// </summary>
        protected void CalcDimensioningRareMax(string desc, bool leadWind, bool leadLive1, bool leadLive2, double xWind, double yWind,
            DIN4149_1053_EvidenceBase.BuildingDimensioningResults max)
        {
            this.Message(string.Format(Text_DIN4149_fe.MeshEvid_Msg_Bemessungsnachweis_X, (object)desc));
            // Every numeric factor passed is 1.0. The three flags go in where the wind
            // combinations pass psi0_2, psi0_3 and psi0_4, and the X and Y wind factors pass
            // through unchanged.
            DIN4149_1053_EvidenceBase.BuildingDimensioningResults res = this.CombineDimensioningResults(
                this.GetVariableCombFactors(1.0, 1.0, leadLive1, 1.0, leadLive2, 1.0, leadWind, xWind, yWind), 0.0, 0.0);
            // Only slabs are sized here. Walls are not, and with all set to false the envelope
            // does not read them.
            foreach (DIN4149_1053_EvidenceBase.FloorDimensioningResults floorResult in res.floorResults)
                this.CalcSlabDimensioningResults(floorResult);
            this.MaxDimensioningResults(res, max, false);
        }

        /// <summary>
        /// Element forces of the linear results (linearDimensioningResults, index = load case)
        /// times factors, plus xSrss / ySrss times SRSS x / y.
        /// </summary>
        private DIN4149_1053_EvidenceBase.BuildingDimensioningResults CombineDimensioningResults(double[] factors, double xSrss, double ySrss)
        {
            DIN4149_1053_EvidenceBase.BuildingDimensioningResults res = new DIN4149_1053_EvidenceBase.BuildingDimensioningResults();
            // The result follows the shape of linear load case 0: its floors, slab elements, walls
            // and wall elements, with element numbers and alpha_x copied. Every other set is read
            // at the same positions and must have the same shape.
            for (int fl = 0; fl < this.linearDimensioningResults[0].floorResults.Count; ++fl)
            {
                DIN4149_1053_EvidenceBase.FloorDimensioningResults f = new DIN4149_1053_EvidenceBase.FloorDimensioningResults();
                f.floor = fl;
                for (int el = 0; el < this.linearDimensioningResults[0].floorResults[fl].slabResults.Count; ++el)
                {
                    MeshResults.SlabDimElementResult s = new MeshResults.SlabDimElementResult();
                    s.floor = fl;
                    s.alpha_x = this.linearDimensioningResults[0].floorResults[fl].slabResults[el].sder.alpha_x;
                    s.eleNumber = this.linearDimensioningResults[0].floorResults[fl].slabResults[el].sder.eleNumber;
                    // Factor index lc matches linear load case lc. The loop stops at the shorter
                    // of the two lengths and skips zero factors. Example: factors {1.0, 0.0, 0.5}
                    // with xSrss 1.0 and ySrss 0.3 give m11 = m11(lc 0) + 0.5·m11(lc 2) +
                    // 1.0·m11(SRSS x) + 0.3·m11(SRSS y).
                    for (int lc = 0; lc < factors.Length && lc < this.linearDimensioningResults.Count; ++lc)
                    {
                        if (factors[lc] != 0.0)
                            AddSlabElement(s, this.linearDimensioningResults[lc].floorResults[fl].slabResults[el].sder, factors[lc]);
                    }
                    // SRSS x and y are read from buildingDimensioningResults 0 and 1, which
                    // CalcDimensioning_optimized clears after its last use. Nonzero SRSS factors
                    // need that list to still hold them.
                    if (xSrss != 0.0)
                        AddSlabElement(s, this.buildingDimensioningResults[0].floorResults[fl].slabResults[el].sder, xSrss);
                    if (ySrss != 0.0)
                        AddSlabElement(s, this.buildingDimensioningResults[1].floorResults[fl].slabResults[el].sder, ySrss);
                    // Only forces and identifiers are set here; the sizing calls assign the result
                    // arrays later.
                    DIN4149_1053_EvidenceBase.SlabElementDimensioningResult sed = new DIN4149_1053_EvidenceBase.SlabElementDimensioningResult();
                    sed.sder = s;
                    f.slabResults.Add(sed);
                }
                for (int wa = 0; wa < this.linearDimensioningResults[0].floorResults[fl].wallResults.Count; ++wa)
                {
                    DIN4149_1053_EvidenceBase.WallDimensioningResults w = new DIN4149_1053_EvidenceBase.WallDimensioningResults();
                    w.floor = fl;
                    w.wall = wa;
                    for (int el = 0; el < this.linearDimensioningResults[0].floorResults[fl].wallResults[wa].elementResults.Count; ++el)
                    {
                        MeshResults.WallDimElementResult e = new MeshResults.WallDimElementResult();
                        e.floor = fl;
                        e.wall = wa;
                        e.alpha_x = this.linearDimensioningResults[0].floorResults[fl].wallResults[wa].elementResults[el].wder.alpha_x;
                        e.eleNumber = this.linearDimensioningResults[0].floorResults[fl].wallResults[wa].elementResults[el].wder.eleNumber;
                        for (int lc = 0; lc < factors.Length && lc < this.linearDimensioningResults.Count; ++lc)
                        {
                            if (factors[lc] != 0.0)
                                AddWallElement(e, this.linearDimensioningResults[lc].floorResults[fl].wallResults[wa].elementResults[el].wder, factors[lc]);
                        }
                        if (xSrss != 0.0)
                            AddWallElement(e, this.buildingDimensioningResults[0].floorResults[fl].wallResults[wa].elementResults[el].wder, xSrss);
                        if (ySrss != 0.0)
                            AddWallElement(e, this.buildingDimensioningResults[1].floorResults[fl].wallResults[wa].elementResults[el].wder, ySrss);
                        DIN4149_1053_EvidenceBase.WallElementDimensioningResult wed = new DIN4149_1053_EvidenceBase.WallElementDimensioningResult();
                        wed.wder = e;
                        w.elementResults.Add(wed);
                    }
                    f.wallResults.Add(w);
                }
                res.floorResults.Add(f);
            }
            return res;
        }

        /// <summary>
        /// Adds factor times each of the six moment and membrane force components of l to s.
        /// alpha_x and the element number are left unchanged.
        /// </summary>
        private static void AddSlabElement(MeshResults.SlabDimElementResult s, MeshResults.SlabDimElementResult l, double factor)
        {
            s.m11 += factor * l.m11;
            s.m22 += factor * l.m22;
            s.m12 += factor * l.m12;
            s.n11 += factor * l.n11;
            s.n22 += factor * l.n22;
            s.n12 += factor * l.n12;
        }

        /// <summary>
        /// Wall counterpart of AddSlabElement. m11, m22 and m12 are summed as well, although
        /// CalcWallDimensioningResults passes only n11, n22 and n12 to scheiben.
        /// </summary>
        private static void AddWallElement(MeshResults.WallDimElementResult e, MeshResults.WallDimElementResult l, double factor)
        {
            e.m11 += factor * l.m11;
            e.m22 += factor * l.m22;
            e.m12 += factor * l.m12;
            e.n11 += factor * l.n11;
            e.n22 += factor * l.n22;
            e.n12 += factor * l.n12;
        }

        /// <summary>
        /// Sizes all slab elements and walls of res in place. gamma_c and gamma_s reach only the
        /// walls, because CalcSlabDimensioningResults takes no safety factors. False results are
        /// ignored, so a failed element keeps whatever arrays it had.
        /// </summary>
        private void SizeDimensioningResults(DIN4149_1053_EvidenceBase.BuildingDimensioningResults res, double gamma_c, double gamma_s)
        {
            foreach (DIN4149_1053_EvidenceBase.FloorDimensioningResults floorResult in res.floorResults)
            {
                this.CalcSlabDimensioningResults(floorResult);
                foreach (DIN4149_1053_EvidenceBase.WallDimensioningResults wallResult in floorResult.wallResults)
                    this.CalcWallDimensioningResults(wallResult, gamma_c, gamma_s);
            }
        }

        /// <summary>
        /// Element-wise maximum of the sized results res into max: with all, the slab design, crack
        /// and robustness reinforcement and the wall design reinforcement; otherwise the slab
        /// crack reinforcement only. An element whose sizing failed (no result) is skipped.
        /// </summary>
        private void MaxDimensioningResults(DIN4149_1053_EvidenceBase.BuildingDimensioningResults res,
            DIN4149_1053_EvidenceBase.BuildingDimensioningResults max, bool all)
        {
            // Each loop runs to the smaller count of res and max, so surplus floors or elements on
            // either side are left out.
            for (int fl = 0; fl < res.floorResults.Count && fl < max.floorResults.Count; ++fl)
            {
                for (int el = 0; el < res.floorResults[fl].slabResults.Count && el < max.floorResults[fl].slabResults.Count; ++el)
                {
                    DIN4149_1053_EvidenceBase.SlabElementDimensioningResult r = res.floorResults[fl].slabResults[el];
                    DIN4149_1053_EvidenceBase.SlabElementDimensioningResult m = max.floorResults[fl].slabResults[el];
                    if (all)
                    {
                        MaxInto(r.gztResult, m.gztResult);
                        MaxInto(r.robustResult, m.robustResult);
                    }
                    // rissResult is taken in both modes, while the design and robustness arrays
                    // are taken only when all is true.
                    MaxInto(r.rissResult, m.rissResult);
                }
                // Walls are left out entirely when all is false.
                if (!all)
                    continue;
                for (int wa = 0; wa < res.floorResults[fl].wallResults.Count && wa < max.floorResults[fl].wallResults.Count; ++wa)
                {
                    for (int el = 0; el < res.floorResults[fl].wallResults[wa].elementResults.Count && el < max.floorResults[fl].wallResults[wa].elementResults.Count; ++el)
                        MaxInto(res.floorResults[fl].wallResults[wa].elementResults[el].gztResult, max.floorResults[fl].wallResults[wa].elementResults[el].gztResult);
                }
            }
        }

        /// <summary>
        /// Raises each entry of max to the matching entry of values. A null array on either side
        /// skips the call, and only the common length is compared: values {2, 5} into max {3, 1, 4}
        /// give {3, 5, 4}.
        /// </summary>
        private static void MaxInto(double[] values, double[] max)
        {
            if (values == null || max == null)
                return;
            for (int i = 0; i < values.Length && i < max.Length; ++i)
                max[i] = Math.Max(max[i], values[i]);
        }
    }
}
