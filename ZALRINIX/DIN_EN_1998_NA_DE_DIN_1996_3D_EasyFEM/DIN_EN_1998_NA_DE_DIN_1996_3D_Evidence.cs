/*
 * Runs the masonry wall checks and the reinforcement design envelopes for one building model,
 * working on force and design-result lists held by the base class. DoEvidence and DoWindEvidence
 * turn the signed wall end forces of each combination set into non-negative design actions, hand
 * them with an empty resistance object to norm, and then build the min/max force gradients or the
 * wind evidence summary in bwei. The dimensioning methods add linear result sets with factors,
 * design every slab, wall or joist element, and fold the results element by element into envelopes
 * appended to maxDimensioningResults, whose positions later methods read by index. Results can be
 * exported as a spreadsheet, or the whole object written to and read from XML. Most methods catch
 * and discard every exception, so a failure leaves partial results and nothing reaches the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading.Tasks;
using System.Globalization;
using System.Threading;
using System.Diagnostics;
using ZALRINIX.Properties;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace ZALRINIX
{
    /* A class containing the results of the evidence. */
    public class DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence : DIN_EN_EvidenceBase
    {
        /* Constructor initializes the object with parameters. */
        public DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence(EasyFEMCalc femCalc, string calcPath, DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM norm, Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM b, bool excentricityStatic, MsgHandler Message)
            : base(femCalc, calcPath, norm, b, Message)
        {
        }

        /* Calculates evidence for maximum shear and normal forces. */
        public void DoEvidence()
        {
            // Each iteration of the parallel loop takes one combination set of buildingForces and
            // walks its floors and walls in order, so sets are processed concurrently. An
            // exception in any iteration is delivered by Parallel.For as an AggregateException
            // after the loop, the catch below discards it, and CalcGradientMinMaxForces is then
            // never reached, so minMaxForces keeps its old content.
            try
            {
                // With an empty buildingForces the body never runs and only the gradient step
                // follows; that step then indexes sets 18 and up, throws and stops silently in its
                // own catch.
                Parallel.For(0, buildingForces.Count, i =>
                {
                    foreach (FloorForces floorForces in buildingForces[i].floorForces)
                    {
                        foreach (WallForcesBase wallForces in floorForces.wallForces)
                        {
                            // A new LoadCase and StressResultants_Wall are made for every wall of
                            // every set, so running DoEvidence again replaces the earlier evidence
                            // on the force record instead of adding to it.
                            LoadCase lc = new LoadCase();
                            StressResultants_Wall rec = new StressResultants_Wall();

                            // The floor and wall numbers come from the force record, not from the
                            // loop position, and select the geometry and material of the building;
                            // a number outside the building's lists throws and ends the whole
                            // evidence run through the catch.
                            int floor = -1;
                            int wall = -1;
                            floor = wallForces.floor;
                            wall = wallForces.wall;
                            Wall wall1 = ((Building)b).floors[floor].walls[wall];
                            Floor floor1 = ((Building)b).floors[floor];
                            /* Assigns values to the StressResultants_Wall object, setting positive (tensile) normal forces to 0. */
                            rec.MomentumFoot = Math.Abs(wallForces.M_bottom);
                            // Moments and shear keep only their magnitude. For the normal force
                            // only compression counts: F_bottom = -120 is stored as 120, while
                            // F_bottom = 15 (tension) is stored as 0.
                            if (wallForces.F_bottom > 0.0)
                                rec.NormalForceFoot = 0;
                            else
                                rec.NormalForceFoot = Math.Abs(wallForces.F_bottom);
                            rec.ShearForceFoot = Math.Abs(wallForces.Q_bottom);
                            rec.MomentumHead = Math.Abs(wallForces.M_top);
                            if (wallForces.F_top > 0.0)
                                rec.NormalForceHead = 0;
                            else
                                rec.NormalForceHead = Math.Abs(wallForces.F_top);
                            rec.ShearForceHead = Math.Abs(wallForces.Q_top);
                            // The middle moment is the magnitude of the mean of the signed end
                            // moments, so end moments of opposite sign cancel: M_bottom = 10 and
                            // M_top = -6 give |(10 - 6) / 2| = 2. DoWindEvidence averages the
                            // magnitudes instead and would give 8 for the same wall.
                            rec.MomentumMiddle = Math.Abs((wallForces.M_bottom + wallForces.M_top) / 2);
                            // The middle normal force applies the tension rule to the signed mean:
                            // F_bottom = -100 and F_top = 40 average to -30, which is compression,
                            // so 30 is stored; with F_top = -40 the mean is -70 and 70 is stored;
                            // with F_top = 120 the mean is +10 and 0 is stored.
                            if ((wallForces.F_bottom + wallForces.F_top) / 2 > 0.0)
                                rec.NormalForceMiddle = 0;
                            else
                                rec.NormalForceMiddle = Math.Abs((wallForces.F_bottom + wallForces.F_top) / 2);
                            // The middle shear is again the magnitude of the signed mean: Q_bottom
                            // = 8 and Q_top = -2 give 3.
                            rec.ShearForceMiddle = Math.Abs((wallForces.Q_bottom + wallForces.Q_top) / 2);

                            // The load case is attached to the force record, which is where
                            // SaveEvidenceResult and FillWindEvidenceInfo later find the design
                            // actions and resistances of each wall and set.
                            lc.RatedVals = rec;
                            // A fresh Resistances_Wall per load case keeps values from earlier
                            // runs or other sets out of this wall's resistances.
                            lc.Resistances = new Resistances_Wall();
                            wallForces.loadCase = lc;
                            /* Invokes methods to calculate maximum shear and normal forces. */
                            norm.CalcMaxShearForces((BuildingDIN_EN_1998_NA_DE_base)b, floor1, wall1, norm.Globals.Gamma_M_EQ, lc.RatedVals, lc.Resistances, true, false);
                            norm.CalcMaxNormalForces((BuildingDIN_EN_1998_NA_DE_base)b, floor1, wall1, norm.Globals.Gamma_M_EQ, 1.0, lc.RatedVals, lc.Resistances);
                            /* If the material is not MaterialCommonMasonry, it clears wall evidences. */
                            if (!(wall1.Material is MaterialCommonMasonry))
                            {
                                (wall1.CalcVals as DIN_EN_CompSpecifics_Wall).wallEvidences.Clear();
                            }
                        }
                    }

                });
                /* It calls the CalcGradientMinMaxForces method to calculate gradient minimum and maximum forces. */
                CalcGradientMinMaxForces();
            }
            catch (Exception) { }
        }

        /* The method calculates dimensioning results for wind evidence. */
        public void DoWindEvidence()
        {
            // Follows DoEvidence over windBuildingForces with three differences traced below:
            // middle moment and shear are means of magnitudes, the norm calls use the wind
            // factors, and the loop is followed by FillWindEvidenceInfo instead of the gradient
            // step. If any iteration throws, the summary step is skipped and bwei keeps what it
            // held before.
            try
            {
                Parallel.For(0, windBuildingForces.Count, i =>
                 {
                     foreach (FloorForces floorForces in windBuildingForces[i].floorForces)
                     {
                         foreach (WallForcesBase wallForces in floorForces.wallForces)
                         {
                             LoadCase lc = new LoadCase();
                             StressResultants_Wall rec = new StressResultants_Wall();


                             // As in DoEvidence, the indices are read from the force record, so a
                             // record pointing outside the building throws and ends the method
                             // through the catch.
                             int floor = -1;
                             int wall = -1;
                             floor = wallForces.floor;
                             wall = wallForces.wall;
                             Wall wall1 = ((Building)b).floors
                                      [floor].walls[wall];
                             Floor floor1 = ((Building)b).floors[floor];
                             /* Assigns various values from wallForces to the rec object. */
                             rec.MomentumFoot = Math.Abs(wallForces.M_bottom);
                             if (wallForces.F_bottom > 0.0)
                                 rec.NormalForceFoot = 0;
                             else
                                 rec.NormalForceFoot = Math.Abs(wallForces.F_bottom);
                             rec.ShearForceFoot = Math.Abs(wallForces.Q_bottom);
                             rec.MomentumHead = Math.Abs(wallForces.M_top);
                             if (wallForces.F_top > 0.0)
                                 rec.NormalForceHead = 0;
                             else
                                 rec.NormalForceHead = Math.Abs(wallForces.F_top);
                             rec.ShearForceHead = Math.Abs(wallForces.Q_top);
                             // Here the middle moment is the mean of the two end magnitudes
                             // already stored above, so opposite end moments add up: M_bottom = 10
                             // and M_top = -6 give (10 + 6) / 2 = 8. This line must stay after the
                             // two lines that set MomentumFoot and MomentumHead.
                             rec.MomentumMiddle = (rec.MomentumFoot + rec.MomentumHead) / 2;
                             // The middle normal force still uses the signed mean, so the tension
                             // rule is the same as in DoEvidence: F_bottom = -50 and F_top = 20
                             // give |-15| = 15.
                             if ((wallForces.F_bottom + wallForces.F_top) / 2 > 0.0)
                                 rec.NormalForceMiddle = 0;
                             else
                                 rec.NormalForceMiddle = Math.Abs((wallForces.F_bottom + wallForces.F_top) / 2);
                             // Middle shear is likewise the mean of the stored end magnitudes and
                             // depends on ShearForceFoot and ShearForceHead being set first:
                             // Q_bottom = 8 and Q_top = -2 give 5, where DoEvidence gives 3.
                             rec.ShearForceMiddle = (rec.ShearForceFoot + rec.ShearForceHead) / 2;

                             lc.RatedVals = rec;
                             lc.Resistances = new Resistances_Wall();
                             wallForces.loadCase = lc;
                             /* Calculates dimensioning results for maximum shear and normal forces. */
                             norm.CalcMaxShearForces((BuildingDIN_EN_1998_NA_DE_base)b, floor1, wall1, norm.Globals.Gamma_M_Wind, lc.RatedVals, lc.Resistances, false, false);
                             // The norm receives Gamma_M_Wind, false for the flag that DoEvidence
                             // passes as true, and 0.85 where DoEvidence passes 1.0; the values
                             // left in lc.Resistances are what FillWindEvidenceInfo compares
                             // against the actions.
                             norm.CalcMaxNormalForces((BuildingDIN_EN_1998_NA_DE_base)b, floor1, wall1, norm.Globals.Gamma_M_Wind, 0.85, lc.RatedVals, lc.Resistances);
                             /* If the material is not masonry, it clears wall evidences. */
                             if (!(wall1.Material is MaterialCommonMasonry))
                             {
                                 (wall1.CalcVals as DIN_EN_CompSpecifics_Wall).wallEvidences.Clear();
                             }
                         }
                     }
                 });
                /* Fills a wind evidence information object with data from the building. */
                bwei.FillWindEvidenceInfo(b, this);
            }
            catch (Exception) { }
        }

        /* Saves evidence results to a file. */
        public void SaveEvidenceResult(string filename)
        {
            // The thread culture is saved here so the finally block can restore it whether or not
            // writing succeeds. Under en-US every double.ToString below writes a dot as decimal
            // separator, so the sheet text does not depend on the user's regional settings.
            CultureInfo ci = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                // The workbook is built fully in memory and written only by book.Save at the end,
                // so an exception while building rows is swallowed and nothing is written to
                // filename. Every value below goes in as a text cell.
                CarlosAg.ExcelXmlWriter.Workbook book = new CarlosAg.ExcelXmlWriter.Workbook();
                book.Properties.Created = System.DateTime.Now;
                // Header1 is the bold, centred style named by every header cell of both title
                // rows.
                CarlosAg.ExcelXmlWriter.WorksheetStyle style = book.Styles.Add("Header1");
                style.Font.Bold = true;
                style.Alignment.Horizontal = CarlosAg.ExcelXmlWriter.StyleHorizontalAlignment.Center;
                // One sheet per entry of buildingForces[0].floorForces; sheet names count floors
                // from one, so forces.floor = 0 gives the sheet Ergebnisse Stockwerk 1.
                foreach (FloorForces forces in buildingForces[0].floorForces)
                {
                    CarlosAg.ExcelXmlWriter.Worksheet ws = book.Worksheets.Add(String.Format("Ergebnisse Stockwerk {0}", forces.floor + 1));
                    // Only the first column fits its width; it holds the combination description
                    // of each data row.
                    ws.Table.Columns.Add().AutoFitWidth = true;
                    CarlosAg.ExcelXmlWriter.WorksheetRow wr = ws.Table.Rows.Add();
                    // Three empty cells fill columns 1 to 3 so that the first group title lands on
                    // column 4, above the first N_Ed of the second header row.
                    wr.Cells.Add();
                    wr.Cells.Add();
                    wr.Cells.Add();
                    // MergeAcross = 3 lets this title span four columns, 4 to 7, over N_Ed, V_Ed,
                    // M_Ed and their ratio at the foot.
                    CarlosAg.ExcelXmlWriter.WorksheetCell wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("Unten", "Header1");
                    wc.MergeAcross = 3;
                    wr.Cells.Add(wc);

                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("Mitte", "Header1");
                    // Index sets the 1-based column of a cell and skips the columns in between:
                    // Mitte spans 9 to 12 over the middle actions, leaving column 8 as a spacer.
                    wc.Index = 9;
                    wc.MergeAcross = 3;
                    wr.Cells.Add(wc);

                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("Oben", "Header1");
                    // Oben spans 14 to 17 over the head actions, after spacer column 13.
                    wc.Index = 14;
                    wc.MergeAcross = 3;
                    wr.Cells.Add(wc);

                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("Unten", "Header1");
                    // This second Unten spans 19 and 20 over the foot resistances N_Rd and V_Rd;
                    // the Mitte at column 22 sits over the middle N_Rd.
                    wc.Index = 19;
                    wc.MergeAcross = 1;
                    wr.Cells.Add(wc);

                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("Mitte", "Header1");
                    wc.Index = 22;
                    wr.Cells.Add(wc);

                    // The second header row names every column of the data rows in order, so a
                    // cell added or removed here must be matched by the same change in the data
                    // row below, or every following title shifts by one column.
                    CarlosAg.ExcelXmlWriter.WorksheetRow wr1 = ws.Table.Rows.Add();
                    wr1.Cells.Add();
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("Komb", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("Wand", "Header1");
                    wr1.Cells.Add(wc);

                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("N_Ed", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("V_Ed", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("M_Ed", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("M_ed / N_Ed", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("", "Header1");
                    wr1.Cells.Add(wc);

                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("N_Ed", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("V_Ed", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("M_Ed", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("M_Ed / N_Ed", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("", "Header1");
                    wr1.Cells.Add(wc);

                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("N_Ed", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("V_Ed", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("M_Ed", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("M_Ed / N_Ed", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("", "Header1");
                    wr1.Cells.Add(wc);

                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("N_Rd", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("V_Rd", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("N_Rd.", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("", "Header1");
                    wr1.Cells.Add(wc);

                    // From column 24 on come intermediate values of the resistance calculation, in
                    // the same order as the Resistances_Wall fields written in each data row;
                    // titles ending in u. belong to the foot, m. to the middle.
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("lambda_v", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("phi_i u.", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("phi_i m.", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("phi_senkr", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("l_cal u.", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("l_cal m.", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("f_vd u.", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("f_vd m.", "Header1");
                    wr1.Cells.Add(wc);

                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("factor c", "Header1");
                    wr1.Cells.Add(wc);

                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("V_Rd19", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("V_Rd19 m.", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("V_Rd21", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("V_Rd21 m.", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("f_vlt1 u.", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("f_vlt1 m.", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("f_vlt2 u.", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("f_vlt2 m.", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("f_vk u.", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("f_vk m.", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("f_bt_cal", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("sigma_d u.", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("sigma_d n.", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("sigma_dd u.", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("sigma_dd n.", "Header1");
                    wr1.Cells.Add(wc);

                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("", "Header1");
                    wr1.Cells.Add(wc);
                    // After a spacer follow h_k, bLength and rho, which are taken from the wall's
                    // CalcVals rather than from the load case.
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("h_k", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("blength", "Header1");
                    wr1.Cells.Add(wc);
                    wc = new CarlosAg.ExcelXmlWriter.WorksheetCell("rho", "Header1");
                    wr1.Cells.Add(wc);

                    // Walls are counted in buildingForces[0].floorForces[forces.floor], so the
                    // floorForces list position must equal the floor number, and every set must
                    // hold the same walls in the same order, because each row reads wallForces[i]
                    // from set j.
                    for (int i = 0; i < buildingForces[0].floorForces[forces.floor].wallForces.Count; i++)
                    {
                        // Sets start at index 18 (9 * 2); the second column numbers them as j - 9,
                        // so set 18 appears as 9 and set 25 as 16. Sets 0 to 17 are not exported,
                        // and each wall gets one row per remaining set.
                        for (int j = 9 * 2; j < buildingForces.Count; j++)
                        {
                            CarlosAg.ExcelXmlWriter.WorksheetRow wr2 = ws.Table.Rows.Add();
                            // wallForces.loadCase must have been set by DoEvidence; a set that
                            // never ran through it makes the cast below fail, and the catch then
                            // drops the whole file.
                            WallForcesBase wallForces = buildingForces[j].floorForces[forces.floor].wallForces[i];
                            // The first three cells are the set description, the combination
                            // number and the wall number counted from one.
                            wr2.Cells.Add(buildingForces[j].desc);
                            wr2.Cells.Add((j - 9).ToString());
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell((wallForces.wall + 1).ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            LoadCase lc = (LoadCase)wallForces.loadCase;
                            // Foot, middle and head each get N_Ed, V_Ed, M_Ed and M_Ed / N_Ed
                            // followed by an empty spacer, filling columns 4 to 18 under the
                            // Unten, Mitte and Oben titles.
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(lc.RatedVals.NormalForceFoot.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(lc.RatedVals.ShearForceFoot.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(lc.RatedVals.MomentumFoot.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell((lc.RatedVals.MomentumFoot / lc.RatedVals.NormalForceFoot).ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            wr2.Cells.Add("");
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(lc.RatedVals.NormalForceMiddle.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(lc.RatedVals.ShearForceMiddle.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(lc.RatedVals.MomentumMiddle.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell((lc.RatedVals.MomentumMiddle / lc.RatedVals.NormalForceMiddle).ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            wr2.Cells.Add("");
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(lc.RatedVals.NormalForceHead.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(lc.RatedVals.ShearForceHead.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(lc.RatedVals.MomentumHead.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell((lc.RatedVals.MomentumHead / lc.RatedVals.NormalForceHead).ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            wr2.Cells.Add("");
                            // Columns 19 to 23 hold the foot N_Rd and V_Rd, a spacer, the middle
                            // N_Rd and another spacer.
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(lc.Resistances.MaxNormalForceFoot.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(lc.Resistances.MaxShearForceFoot.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            wr2.Cells.Add("");
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(lc.Resistances.MaxNormalForceMiddle.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            wr2.Cells.Add("");

                            // These cells copy the Resistances_Wall intermediate values one to one
                            // under the header titles; fields ending in _Foot and _Middle go under
                            // the titles marked u. and m.
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(lc.Resistances.lambda_v.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(lc.Resistances.phi_i_Foot.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(lc.Resistances.phi_i_Middle.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(lc.Resistances.phi_senkr.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(lc.Resistances.l_cal_Foot.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(lc.Resistances.l_cal_Middle.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(lc.Resistances.f_vd_Foot.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(lc.Resistances.f_vd_Middle.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(lc.Resistances.factor_c.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));

                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(lc.Resistances.V_Rdlt_NA19.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(lc.Resistances.V_Rdlt_NA19_Middle.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(lc.Resistances.V_Rdlt_NA21.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(lc.Resistances.V_Rdlt_NA21_Middle.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(lc.Resistances.f_vlt1_Foot.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(lc.Resistances.f_vlt1_Middle.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(lc.Resistances.f_vlt2_Foot.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(lc.Resistances.f_vlt2_Middle.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(lc.Resistances.f_vk_Foot.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(lc.Resistances.f_vk_Middle.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(lc.Resistances.f_bt_cal.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));

                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(lc.Resistances.sigma_d_Foot.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(lc.Resistances.sigma_d_Middle.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(lc.Resistances.sigma_Dd_Foot.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(lc.Resistances.sigma_Dd_Middle.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));

                            // The wall is looked up by the floor and wall numbers stored on the
                            // force record, and its CalcVals must be a
                            // DINCompSpecifics_Wall_3D_base, which CheckForCalcVals creates when a
                            // wall has none.
                            DINCompSpecifics_Wall_3D_base wcs = (DINCompSpecifics_Wall_3D_base)(b as Building).floors[wallForces.floor].walls[wallForces.wall].CalcVals;
                            wr2.Cells.Add("");
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(wcs.h_k.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(wcs.bLength.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                            wr2.Cells.Add(new CarlosAg.ExcelXmlWriter.WorksheetCell(wcs.rho.ToString(), CarlosAg.ExcelXmlWriter.DataType.String));
                        }
                        // An empty row separates the block of one wall from the next wall's block.
                        ws.Table.Rows.Add();
                    }
                }
                // The file is written only now, after all sheets are complete.
                book.Save(filename);
            }
            catch (Exception) { }
            /* Restores the previous culture to ensure no side effects. */
            finally
            {
                // Runs after both success and failure, so the caller's thread keeps its own number
                // formatting.
                Thread.CurrentThread.CurrentCulture = ci;
            }
        }

        /* Checks if calculated values exist, and if not, initializes them. */
        public void CheckForCalcVals()
        {
            // Walls without CalcVals get a DINCompSpecifics_Wall_3D_base, walls without NormVals
            // the 3D wall data type, slabs without NormVals the base slab data type; existing
            // objects stay untouched, so repeated calls are harmless. These are exactly the types
            // that CalcWallDimensioningResults, CalcSlabDimensioningResults and SaveEvidenceResult
            // cast to.
            try
            {
                foreach (Floor floor in (b as Building).floors)
                {
                    foreach (Wall wall in floor.walls)
                    {
                        /* Ensures values are initialized to avoid null reference exceptions. */
                        if (wall.CalcVals == null)
                        {
                            wall.CalcVals = new DINCompSpecifics_Wall_3D_base();
                        }
                        if (wall.NormVals == null)
                        {
                            wall.NormVals = new Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.DIN_EN_1998_NA_DE_DIN_1996_3D_WallData();
                        }
                    }
                    // The slab check runs once per floor, outside the wall loop; floor.slab itself
                    // must already exist, otherwise the loop stops at that floor through the
                    // catch.
                    if (floor.slab.NormVals == null)
                    {
                        floor.slab.NormVals = new BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_SlabData();
                    }
                }
            }
            catch (Exception) { }
        }

        /* Calculates wall dimensioning results based on certain parameters. */
        protected bool CalcWallDimensioningResults(WallDimensioningResults wdr, double gamma_c, double gamma_s)
        {
            // Returns true once every element of wdr is designed, false if the wall's material is
            // missing from Basics.matLists.materials or anything throws. The material is matched
            // by Id against that global list, so the properties of the list entry are used, not
            // those of the object on the wall.
            try
            {
                // NormVals must be the 3D wall data type that CheckForCalcVals creates; any other
                // type makes the cast throw and the method return false.
                Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.DIN_EN_1998_NA_DE_DIN_1996_3D_WallData DIN_sanier = (Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM.DIN_EN_1998_NA_DE_DIN_1996_3D_WallData)((Building)b).floors[wdr.floor].walls[wdr.wall].NormVals;

                /* Iterates through a list of materials to find the one matching a given ID. */
                MaterialWall m = null;
                foreach (Material mat in Basics.matLists.materials)
                {
                    if (mat.Id == ((Building)b).floors[wdr.floor].walls[wdr.wall].Material.Id)
                    {
                        m = (MaterialWall)mat;
                        break;
                    }
                }
                // Without a matching material nothing is designed and the element results keep
                // whatever they held before.
                if (m == null) { return false; }
                /* Calculating various parameters based on material properties. */
                double t = (double)m.Width / 1000.0; // Dicke
                double lb = pm.preparedBuilding.floors[wdr.floor].walls[wdr.wall].newlength / 100.0; // Länge
                double hg = pm.preparedBuilding.floors[wdr.floor].height / 100.0; // Höhe
                // The material properties are read through the indexer by name; a value that
                // cannot be converted to double throws, and the method returns false.
                double fck = Convert.ToDouble(m[Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit]);
                double Es = 2350.2;
                double fcd = 0.85;
                double fyk = Convert.ToDouble(m[Text_NoTranslation.MaterialProperty_Charakt_Zugfestigkeit_Stahl]);
                double mainAngle = DIN_sanier.Angle;
                double d1 = DIN_sanier.D1 / 1000.0; // Min Überdeckung
                double d2 = DIN_sanier.D2 / 1000.0; // Min Überdeckung
                double d1s = DIN_sanier.D1s / 1000.0; // Max Überdeckung
                double d2s = DIN_sanier.D2s / 1000.0; // Max Überdeckung


                /* Calculation of wall dimensioning results using material properties and parameters like gamma_c, gamma_s. */
                WandBemessung.WandBemessung wb = new WandBemessung.WandBemessung();
                // Init receives the strengths and the partial factors of this call once; the same
                // wb object then serves the wall's minimum reinforcement and every element of the
                // wall.
                wb.Init(fck, fyk, fcd, gamma_c, gamma_s);
                // The minimum reinforcement uses the wall's ned_bottom, which DimensioningComb
                // sums with the same factors as the element forces.
                wb.mindestbewehrung(wdr.ned_bottom, t, lb, hg);
                foreach (WallElementDimensioningResult wedr in wdr.elementResults)
                {
                    double n11 = wedr.wder.n11;
                    double n22 = wedr.wder.n22;
                    double n12 = wedr.wder.n12;
                    double alpha_x = wedr.wder.alpha_x;
                    // bemessung writes its results straight into the element through out
                    // arguments: the two reinforcement areas, the concrete and
                    // compression-reinforcement flags, the maximum-reinforcement flag and theta.
                    wb.bemessung(n11, n22, n12, t, mainAngle, alpha_x, norm.Globals.constantTheta, out wedr.asx, out wedr.asy, out wedr.betonreicht, out wedr.druckbew, out wedr.maxbeweingehalten, out wedr.theta);
                    /* Calculation of gztResult result. */
                    double[] vals = new double[] { wedr.wder.n22, wedr.wder.n11, wedr.wder.n12 };
                    // Inside this loop the name b means this local object, not the building field
                    // used earlier in the method.
                    Bemessung.Scheif b = new Bemessung.Scheif();
                    // The envelopes from GetEmptyDimensioningMaxRes hold three slots per wall
                    // element, and MaxInto compares only as many slots as both arrays have.
                    wedr.gztResult = b.scheiben(fck, Es, vals, t, mainAngle, gamma_c, gamma_s);
                }
                return true;
            }
            catch (Exception) { return false; }
        }

        /* Calculates joist dimensioning results. */
        protected bool CalcJoistDimensioningResults(JoistDimensioningResults jdr, double gamma_c, double gamma_s)
        {
            // Returns true after both ends of every joist element are designed, false when the
            // joist material is missing from Basics.matLists.materialsJoist or a call throws.
            // Cover, steel strength and both bar values are fixed numbers here; only flange width
            // and height come from the material.
            try
            {
                /* Finds the material used for joists based on its ID. */
                MaterialJoist m = null;
                foreach (Material mat in Basics.matLists.materialsJoist)
                {
                    if (mat.Id == ((Building)b).floors[jdr.floor].joists[jdr.joist].Material.Id)
                    {
                        m = (MaterialJoist)mat;
                        break;
                    }
                }
                if (m == null) { return false; }
                /* Calculation of parameters such as concrete cover, steel yield strength, concrete flange etc. */
                double cs = 25;//Betondeckung Unten
                double fyk = 500;//Steelstreckgrenze
                double bf = m.B0;//Mindestbreite der Decke
                double hf = m.D0;//Betonflansch Höhe
                double db1 = 10; //Verdichtungsstab 1
                double db2 = 10; //Verdichtungsstab 2



                /* Calculation of joist dimensioning results using the Balken dimensioning class. */
                BalkenBemessung.Balkena bb = new BalkenBemessung.Balkena();
                foreach (JoistElementDimensioningResult jedr in jdr.elementResults)
                {
                    // recba2 is called per element end with that end's normal force and moment;
                    // the first two entries of its result become A_S1 and A_S2 for end A.
                    double[] res = bb.recba2(
                        jedr.A_ned,
                        jedr.A_med,
                        cs,
                        fyk,
                        bf,
                        hf,
                        db1,
                        db2,
                        gamma_c,
                        gamma_s);
                    jedr.A_S1 = res[0];
                    jedr.A_S2 = res[1];
                    // The same object is reused for end B, and res is replaced by the new array,
                    // so end A's values must be copied out before this call.
                    res = bb.recba2(
                        jedr.B_ned,
                        jedr.B_med,
                        cs,
                        fyk,
                        bf,
                        hf,
                        db1,
                        db2,
                        gamma_c,
                        gamma_s);
                    jedr.B_S1 = res[0];
                    jedr.B_S2 = res[1];
                }
                return true;
            }
            catch (Exception) { return false; }
        }

        /* Calculates slab dimensioning results based on material properties and design parameters. */
        protected bool CalcSlabDimensioningResults(FloorDimensioningResults fdr)
        {
            // Returns true when every slab element of fdr has its ultimate, crack and robustness
            // results, false when the material or slab data is missing or any element throws. Roof
            // slabs take their material from materialsRoof, other slabs from materialsSlab, both
            // matched by material_id.
            try
            {
                /* Selects the appropriate material list (roof or slab) based on the roof status of the floor. */
                Material m = null;
                foreach (PrepareMesh_v2._floor floor in pm.preparedBuilding.floors)
                {
                    if (floor.slab.isRoof) // Es wird angenommen, dass alle Platten eines Kraftvektors gleich sind...
                    {
                        int index = -1;
                        foreach (Material mat in Basics.matLists.materialsRoof)
                        {
                            if (mat.Id == floor.slab.material_id)
                            {
                                index = Basics.matLists.materialsRoof.IndexOf(mat);
                            }
                        }
                        Debug.Assert(index >= 0);
                        Material roof = Basics.matLists.materialsRoof[index];
                        break;// Also passt die "floor gehobene von lastfall 0" zu allen anderen floors!
                    }
                }

                // The list searched depends on whether the slab of fdr.floor is a roof. The search
                // does not stop at a match, so when several entries share the Id the position of
                // the last one is used.
                if (pm.preparedBuilding.floors[fdr.floor].slab.isRoof) // Es wird angenommen, dass alle Platten eines Kraftvektors gleich sind...
                {
                    int index = -1;
                    foreach (Material mat in Basics.matLists.materialsRoof)
                    {
                        if (mat.Id == pm.preparedBuilding.floors[fdr.floor].slab.material_id)
                        {
                            index = Basics.matLists.materialsRoof.IndexOf(mat);
                        }
                    }
                    // Debug.Assert acts only in debug builds; in a release build an index of -1
                    // makes the list indexer throw, and the method returns false through the
                    // catch.
                    Debug.Assert(index >= 0);
                    m = (Material)Basics.matLists.materialsRoof[index];
                }
                else
                {
                    int index = -1;
                    foreach (Material mat in Basics.matLists.materialsSlab)
                    {
                        if (mat.Id == pm.preparedBuilding.floors[fdr.floor].slab.material_id)
                        {
                            index = Basics.matLists.materialsSlab.IndexOf(mat);
                        }
                    }
                    Debug.Assert(index >= 0);
                    m = (Material)Basics.matLists.materialsSlab[index];
                }
                // NormVals must be the base slab data type, which CheckForCalcVals creates when a
                // slab has none.
                BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_SlabData DIN_sanier = (BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)((Building)b).floors[fdr.floor].slab.NormVals;

                // The material must be a MaterialSlab for this cast; Thickness divided by 1000
                // turns 200 into 0.2.
                double h = ((MaterialSlab)m).Thickness / 1000.0; // Dicke

                double fyk = 500;   // Streckgrenze des Betonstahls            --> In Android ist Ast 500 fest eingestellt (Stand 04.02.2013)
                double fck = Convert.ToDouble(m[Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit]);

                // The four cover values are divided by 1000 and go unchanged into all three design
                // routines below.
                double d1 = DIN_sanier.D1 / 1000.0; // Min Überdeckung
                double d2 = DIN_sanier.D2 / 1000.0; // Min Überdeckung
                double d1s = DIN_sanier.D1s / 1000.0; // Max Überdeckung
                double d2s = DIN_sanier.D2s / 1000.0; // Max Überdeckung

                double mainAngle = DIN_sanier.Angle;


                // Elements are designed in parallel; each iteration creates its own plattf and
                // writes only to its own sedr, so the results do not depend on the order. An
                // exception in any element surfaces after the loop as an AggregateException and
                // the method returns false, while other elements may already hold new results.
                Parallel.ForEach(fdr.slabResults, sedr =>
                {
                    // The six element forces go in the order m11, m22, m12, n11, n22, n12, and the
                    // same array feeds both bemfig and asmin_riss.
                    double[] vals = new double[] { sedr.sder.m11, sedr.sder.m22,
                                                       sedr.sder.m12, sedr.sder.n11,
                                                       sedr.sder.n22, sedr.sder.n12 };
                    Plattenbemessung.plattf pf = new Plattenbemessung.plattf();
                    // bemfig gets 0 and mainAngle in the positions marked constantOmega and
                    // constantAlpha, then false and the element's own alpha_x.
                    sedr.gztResult = pf.bemfig(fyk, fck, 
                                                     h, d1, d2, d1s, d2s, vals, 
                                                     0,//constantOmega,
                                                     mainAngle,//constantAlpha,
                                                     false, sedr.sder.alpha_x);

                    sedr.rissResult = pf.asmin_riss(d1, d2, d1s, d2s, fyk, fck, 
                                                          h, vals, mainAngle, sedr.sder.alpha_x);

                    // The robustness minimum receives only covers, strengths and thickness, no
                    // element forces, so every element of the floor is given the same inputs.
                    sedr.robustResult = pf.asmin_robust(d1, d2, d1s, d2s, fyk, fck, h);

                });
                return true;
            }
            catch (Exception) { return false; }
        }

        /* Calculates slab dimensioning results for a specific floor. */
        public bool CalcSlabDimensioningResults_(FloorDimensioningResults fdr)
        {
            // Same material lookup, inputs and design as CalcSlabDimensioningResults, but the
            // elements are processed one after another on the calling thread, so the first failing
            // element ends the run and the later ones keep their previous results.
            try
            {
                Material m = null;
                foreach (PrepareMesh_v2._floor floor in pm.preparedBuilding.floors)
                {
                    if (floor.slab.isRoof) // Es wird angenommen, dass alle Platten eines Kraftvektors gleich sind...
                    {
                        int index = -1;
                        foreach (Material mat in Basics.matLists.materialsRoof)
                        {
                            if (mat.Id == floor.slab.material_id)
                            {
                                index = Basics.matLists.materialsRoof.IndexOf(mat);
                            }
                        }
                        Debug.Assert(index >= 0);
                        Material roof = Basics.matLists.materialsRoof[index];
                        break;// Also passt die "floor gehobene von lastfall 0" zu allen anderen floors!
                    }
                }

                if (pm.preparedBuilding.floors[fdr.floor].slab.isRoof) // Es wird angenommen, dass alle Platten eines Kraftvektors gleich sind...
                {
                    int index = -1;
                    foreach (Material mat in Basics.matLists.materialsRoof)
                    {
                        if (mat.Id == pm.preparedBuilding.floors[fdr.floor].slab.material_id)
                        {
                            index = Basics.matLists.materialsRoof.IndexOf(mat);
                        }
                    }
                    Debug.Assert(index >= 0);
                    m = (Material)Basics.matLists.materialsRoof[index];
                }
                else
                {
                    int index = -1;
                    foreach (Material mat in Basics.matLists.materialsSlab)
                    {
                        if (mat.Id == pm.preparedBuilding.floors[fdr.floor].slab.material_id)
                        {
                            index = Basics.matLists.materialsSlab.IndexOf(mat);
                        }
                    }
                    Debug.Assert(index >= 0);
                    m = (Material)Basics.matLists.materialsSlab[index];
                }
                BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_SlabData DIN_sanier = (BuildingDIN_EN_1998_NA_DE_base.DIN_EN_1998_NA_DE_DIN_1996_base_SlabData)((Building)b).floors[fdr.floor].slab.NormVals;

                double h = ((MaterialSlab)m).Thickness / 1000.0; // Dicke

                double fyk = 500;   // Streckgrenze des Betonstahls            --> In Android ist Ast 500 fest eingestellt (Stand 04.02.2013)
                double fck = Convert.ToDouble(m[Text_NoTranslation.MaterialProperty_Zylinderdruckfestigkeit]);

                double d1 = DIN_sanier.D1 / 1000.0; // Min Überdeckung
                double d2 = DIN_sanier.D2 / 1000.0; // Min Überdeckung
                double d1s = DIN_sanier.D1s / 1000.0; // Max Überdeckung
                double d2s = DIN_sanier.D2s / 1000.0; // Max Überdeckung

                double mainAngle = DIN_sanier.Angle;

                // Elements are taken by index in list order.
                for (int i = 0; i < fdr.slabResults.Count; i++)
                {
                    SlabElementDimensioningResult sedr = fdr.slabResults[i];
                    double[] vals = new double[] { sedr.sder.m11, sedr.sder.m22,
                                                       sedr.sder.m12, sedr.sder.n11,
                                                       sedr.sder.n22, sedr.sder.n12 };
                    Plattenbemessung.plattf pf = new Plattenbemessung.plattf();
                    sedr.gztResult = pf.bemfig(fyk, fck, 
                                                     h, d1, d2, d1s, d2s, vals, 
                                                     0,//constantOmega,
                                                     mainAngle,//constantAlpha,
                                                     false, sedr.sder.alpha_x);

                    sedr.rissResult = pf.asmin_riss(d1, d2, d1s, d2s, fyk, fck, 
                                                          h, vals, mainAngle, sedr.sder.alpha_x);

                    sedr.robustResult = pf.asmin_robust(d1, d2, d1s, d2s, fyk, fck, h);

                }
                return true;
            }
            catch (Exception) { return false; }
        }

        /* Calculates wind dimensioning results by iterating through floors and performing slab and joist dimensioning calculations. */
        public void CalcDimensioningWind_optimized()
        {
            // Designs slabs and joists of the linear result sets, then builds one wind envelope
            // from windCombList and the rare combinations and appends it to
            // maxDimensioningResults. An exception anywhere skips both the append and the closing
            // message.
            try
            {
                /* Prepares and sends a dimensioning message. */
                Message(Text_DIN_EN_3D.MeshEvid_Msg_BemessungLastfallStaendigVoruebergehend);
                // The number of linear sets designed is 8 + floor count + 2; with 3 floors that is
                // 13, indices 0 to 12, so linearDimensioningResults must hold at least that many
                // entries. Walls are not designed in this step.
                for (int i = 0; i < 8 + (b as Building).floors.Count + 2; i++)
                {
                    for (int floor = 0; floor < linearDimensioningResults[i].floorResults.Count; floor++)
                    {
                        // The slab design's boolean result is not looked at; a floor that fails
                        // simply keeps its previous slab results. Joists use the wind partial
                        // factors.
                        CalcSlabDimensioningResults(linearDimensioningResults[i].floorResults[floor]);
                        for (int joist = 0; joist < linearDimensioningResults[i].floorResults[floor].joistResults.Count; joist++)
                        {
                            CalcJoistDimensioningResults(linearDimensioningResults[i].floorResults[floor].joistResults[joist], norm.Globals.Gamma_C_Wind, norm.Globals.Gamma_S_Wind);
                        }
                        // und wande bleiben, da sie unabhängig vom Level sind...
                    }
                }
                /* Create empty evidence results and iterate through wind combinations to calculate and update max values. */
                BuildingDimensioningResults thisisMax = GetEmptyDimensioningMaxRes();
                // thisisMax starts at double.MinValue in every slot, so the first merged
                // combination sets each value.
                thisisMax.desc = Text_DIN_EN_3D.MeshEvid_maxWind_Desc_MaxLfStVor;
                foreach (DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence.WindComb wc in this.windCombList)
                {
                    // Each wind combination is evaluated twice, once with wind in x only and once
                    // with wind in y only, both merged into the same envelope.
                    this.GetDimensioningMaxWindResult(wc, 1, 0, thisisMax);
                    this.GetDimensioningMaxWindResult(wc, 0, 1, thisisMax);
                }
                // Merging the design combinations also filled the crack values, so they are reset
                // to double.MinValue here; afterwards only the rare combinations below set
                // rissResult, while gztResult and robustResult keep the design maxima.
                for (int floor = 0; floor < pm.preparedBuilding.floors.Count; floor++) // Decken auf Rissbreite zurücksetzen
                {
                    for (int slab = 0; slab < thisisMax.floorResults[floor].slabResults.Count; slab++)
                    {
                        thisisMax.floorResults[floor].slabResults[slab].rissResult[0] = double.MinValue;
                        thisisMax.floorResults[floor].slabResults[slab].rissResult[1] = double.MinValue;
                        thisisMax.floorResults[floor].slabResults[slab].rissResult[2] = double.MinValue;
                        thisisMax.floorResults[floor].slabResults[slab].rissResult[3] = double.MinValue;
                    }
                }

                /* Calculate dimensioning rare max values for various load combinations and store the results. */
                this.CalcDimensioningRareMax(Text_DIN_EN_3D.MeshEvid_rareCombDesc_LeWindXVerk1Verk2, true, false, false, 1.0, 0.0, thisisMax);
                this.CalcDimensioningRareMax(Text_DIN_EN_3D.MeshEvid_rareCombDesc_LeWindYVerk1Verk2, true, false, false, 0.0, 1.0, thisisMax);
                this.CalcDimensioningRareMax(Text_DIN_EN_3D.MeshEvid_rareCombDesc_WindXLeVerk1Verk2, false, true, false, 1.0, 0.0, thisisMax);
                this.CalcDimensioningRareMax(Text_DIN_EN_3D.MeshEvid_rareCombDesc_WindYLeVerk1Verk2, false, true, false, 0.0, 1.0, thisisMax);
                this.CalcDimensioningRareMax(Text_DIN_EN_3D.MeshEvid_rareCombDesc_WindXVerk1LeVerk2, false, false, true, 1.0, 0.0, thisisMax);
                this.CalcDimensioningRareMax(Text_DIN_EN_3D.MeshEvid_rareCombDesc_WindYVerk1LeVerk2, false, false, true, 0.0, 1.0, thisisMax);

                this.CalcDimensioningRareMax(Text_DIN_EN_3D.MeshEvid_rareCombDesc_minusLeWindXVerk1Verk2, true, false, false, -1.0, 0.0, thisisMax);
                this.CalcDimensioningRareMax(Text_DIN_EN_3D.MeshEvid_rareCombDesc_minusLeWindYVerk1Verk2, true, false, false, 0.0, -1.0, thisisMax);
                this.CalcDimensioningRareMax(Text_DIN_EN_3D.MeshEvid_rareCombDesc_minusWindXLeVerk1Verk2, false, true, false, -1.0, 0.0, thisisMax);
                this.CalcDimensioningRareMax(Text_DIN_EN_3D.MeshEvid_rareCombDesc_minusWindYLeVerk1Verk2, false, true, false, 0.0, -1.0, thisisMax);
                this.CalcDimensioningRareMax(Text_DIN_EN_3D.MeshEvid_rareCombDesc_minusWindXVerk1LeVerk2, false, false, true, -1.0, 0.0, thisisMax);
                this.CalcDimensioningRareMax(Text_DIN_EN_3D.MeshEvid_rareCombDesc_minusWindYVerk1LeVerk2, false, false, true, 0.0, -1.0, thisisMax);

                // CalcDimensioningTotalMax reads maxDimensioningResults[3] as the wind envelope,
                // so this entry must land at position 3.
                this.maxDimensioningResults.Add(thisisMax);
                /* Sends a message indicating the completion of the dimensioning calculation. */
                Message(Text_DIN_EN_3D.MeshEvid_Msg_CalcDimensioningWind_Fertig);
            }
            catch (Exception) { }
        }

        /* Calculates dimensioning results by performing multiple operations and storing the results. */
        public void CalcDimensioning_optimized()
        {
            // Builds three earthquake envelopes and appends them in the order XY, X, Y;
            // CalcDimensioningTotalMax picks one of them by b.srssComb. Each
            // GetDimensioningMaxResult call adds the statics to the two SRSS sets at the given
            // factors, designs slabs and walls, and merges the design values into the envelope.
            try
            {
                /* Sends a message indicating the start of a dimensioning calculation. */
                Message(Text_DIN_EN_3D.MeshEvid_Msg_BemessungLastfallErdbeben);
                BuildingDimensioningResults thisisMax = GetEmptyDimensioningMaxRes();
                thisisMax.desc = Text_DIN_EN_3D.MeshEvid_maxEqDesc_MaxLfErdbebenXY;
                // The XY envelope merges eight splits: x at ±1 with y at ±0.3, and x at ±0.3 with
                // y at ±1, in every sign pairing.
                GetDimensioningMaxResult(1, 0.3, thisisMax);
                GetDimensioningMaxResult(-1, -0.3, thisisMax);
                GetDimensioningMaxResult(-1, 0.3, thisisMax);
                GetDimensioningMaxResult(1, -0.3, thisisMax);
                GetDimensioningMaxResult(0.3, 1, thisisMax);
                GetDimensioningMaxResult(-0.3, -1, thisisMax);
                GetDimensioningMaxResult(-0.3, 1, thisisMax);
                GetDimensioningMaxResult(0.3, -1, thisisMax);
                this.maxDimensioningResults.Add(thisisMax);

                thisisMax = GetEmptyDimensioningMaxRes();
                thisisMax.desc = Text_DIN_EN_3D.MeshEvid_maxEqDesc_MaxLfErdbebenX;
                // The X envelope keeps y at 0 and merges x at +1, -1, -0.3 and +0.3.
                GetDimensioningMaxResult(1, 0, thisisMax);
                GetDimensioningMaxResult(-1, 0, thisisMax);
                GetDimensioningMaxResult(-0.3, 0, thisisMax);
                GetDimensioningMaxResult(0.3, 0, thisisMax);
                this.maxDimensioningResults.Add(thisisMax);

                thisisMax = GetEmptyDimensioningMaxRes();
                thisisMax.desc = Text_DIN_EN_3D.MeshEvid_maxEqDesc_MaxLfErdbebenY;
                // The Y envelope keeps x at 0 and merges y at +1, -1, +0.3 and -0.3.
                GetDimensioningMaxResult(0, 1, thisisMax);
                GetDimensioningMaxResult(0, -1, thisisMax);
                GetDimensioningMaxResult(0, 0.3, thisisMax);
                GetDimensioningMaxResult(0, -0.3, thisisMax);
                this.maxDimensioningResults.Add(thisisMax);

                /* Clears all building dimensioning results. */
                buildingDimensioningResults.Clear();
                // The list is cleared only after all three envelopes, because every
                // GetDimensioningMaxResult call reads buildingDimensioningResults[0] and [1];
                // afterwards methods that index it, such as CalcDimensioningMaxComb, throw and
                // stop in their catch.
                Message(Text_DIN_EN_3D.MeshEvid_Msg_CalcDimensioning_Fertig);
            }
            catch (Exception) { }
        }

        /* Calculates maximum dimensioning results by comparing values from two different buildings and assigning the maximum values to a third building. */
        private void CalcDimensioningMax(BuildingDimensioningResults max1, BuildingDimensioningResults max2, BuildingDimensioningResults max)
        {
            // The loop bounds come from max1, so max1, max2 and max must share one floor, slab,
            // wall and element layout, as envelopes from GetEmptyDimensioningMaxRes do. Each slot
            // takes the larger input: gztResult values 2.5 and 3.1 give 3.1. alpha_x is copied
            // from linearDimensioningResults[0], not from either input.
            for (int floor = 0; floor < max1.floorResults.Count; floor++)
            {
                for (int slab = 0; slab < max1.floorResults[floor].slabResults.Count; slab++)
                {
                    max.floorResults[floor].slabResults[slab].sder.alpha_x = linearDimensioningResults[0].floorResults[floor].slabResults[slab].sder.alpha_x;
                    max.floorResults[floor].slabResults[slab].gztResult[0] = Math.Max(
                        max1.floorResults[floor].slabResults[slab].gztResult[0],
                        max2.floorResults[floor].slabResults[slab].gztResult[0]);
                    max.floorResults[floor].slabResults[slab].gztResult[1] = Math.Max(
                        max1.floorResults[floor].slabResults[slab].gztResult[1],
                        max2.floorResults[floor].slabResults[slab].gztResult[1]);
                    max.floorResults[floor].slabResults[slab].gztResult[2] = Math.Max(
                        max1.floorResults[floor].slabResults[slab].gztResult[2],
                        max2.floorResults[floor].slabResults[slab].gztResult[2]);
                    max.floorResults[floor].slabResults[slab].gztResult[3] = Math.Max(
                        max1.floorResults[floor].slabResults[slab].gztResult[3],
                        max2.floorResults[floor].slabResults[slab].gztResult[3]);

                    // Crack values are combined the same way, all four slots per slab element.
                    max.floorResults[floor].slabResults[slab].rissResult[0] = Math.Max(
                        max1.floorResults[floor].slabResults[slab].rissResult[0],
                        max2.floorResults[floor].slabResults[slab].rissResult[0]);
                    max.floorResults[floor].slabResults[slab].rissResult[1] = Math.Max(
                        max1.floorResults[floor].slabResults[slab].rissResult[1],
                        max2.floorResults[floor].slabResults[slab].rissResult[1]);
                    max.floorResults[floor].slabResults[slab].rissResult[2] = Math.Max(
                        max1.floorResults[floor].slabResults[slab].rissResult[2],
                        max2.floorResults[floor].slabResults[slab].rissResult[2]);
                    max.floorResults[floor].slabResults[slab].rissResult[3] = Math.Max(
                        max1.floorResults[floor].slabResults[slab].rissResult[3],
                        max2.floorResults[floor].slabResults[slab].rissResult[3]);

                    // Robustness values follow the same rule with four slots each.
                    max.floorResults[floor].slabResults[slab].robustResult[0] = Math.Max(
                        max1.floorResults[floor].slabResults[slab].robustResult[0],
                        max2.floorResults[floor].slabResults[slab].robustResult[0]);
                    max.floorResults[floor].slabResults[slab].robustResult[1] = Math.Max(
                        max1.floorResults[floor].slabResults[slab].robustResult[1],
                        max2.floorResults[floor].slabResults[slab].robustResult[1]);
                    max.floorResults[floor].slabResults[slab].robustResult[2] = Math.Max(
                        max1.floorResults[floor].slabResults[slab].robustResult[2],
                        max2.floorResults[floor].slabResults[slab].robustResult[2]);
                    max.floorResults[floor].slabResults[slab].robustResult[3] = Math.Max(
                        max1.floorResults[floor].slabResults[slab].robustResult[3],
                        max2.floorResults[floor].slabResults[slab].robustResult[3]);
                }
                for (int wall = 0; wall < max1.floorResults[floor].wallResults.Count; wall++)
                {
                    for (int element = 0; element < max1.floorResults[floor].wallResults[wall].elementResults.Count; element++)
                    {
                        // Wall elements carry three ultimate-limit slots and no crack or
                        // robustness arrays.
                        max.floorResults[floor].wallResults[wall].elementResults[element].wder.alpha_x = linearDimensioningResults[0].floorResults[floor].wallResults[wall].elementResults[element].wder.alpha_x;

                        max.floorResults[floor].wallResults[wall].elementResults[element].gztResult[0] = Math.Max(
                            max1.floorResults[floor].wallResults[wall].elementResults[element].gztResult[0],
                            max2.floorResults[floor].wallResults[wall].elementResults[element].gztResult[0]);
                        max.floorResults[floor].wallResults[wall].elementResults[element].gztResult[1] = Math.Max(
                            max1.floorResults[floor].wallResults[wall].elementResults[element].gztResult[1],
                            max2.floorResults[floor].wallResults[wall].elementResults[element].gztResult[1]);
                        max.floorResults[floor].wallResults[wall].elementResults[element].gztResult[2] = Math.Max(
                            max1.floorResults[floor].wallResults[wall].elementResults[element].gztResult[2],
                            max2.floorResults[floor].wallResults[wall].elementResults[element].gztResult[2]);
                    }
                }
            }
        }

        /* Combines the selected earthquake maximum with the wind maximum into a total maximum. */
        public void CalcDimensioningTotalMax()
        {
            // b.srssComb selects one earthquake envelope (0 XY, 1 X, 2 Y in the order
            // CalcDimensioning_optimized appends them), and index 3 is the wind envelope. The
            // total goes to index 4: appended when exactly four entries exist, otherwise written
            // over index 4, so a repeated call replaces the previous total. Unlike most methods
            // here, exceptions are rethrown to the caller.
            try
            {
                BuildingDimensioningResults thisisTotalMax = GetEmptyDimensioningMaxRes();
                thisisTotalMax.desc = Text_DIN_EN_3D.MeshEvid_maxDesc_Maximum;
                this.CalcDimensioningMax(this.maxDimensioningResults[this.b.srssComb], this.maxDimensioningResults[3], thisisTotalMax);
                if (maxDimensioningResults.Count == 4) { this.maxDimensioningResults.Add(thisisTotalMax); }
                else { this.maxDimensioningResults[4] = thisisTotalMax; }
            }
            catch (Exception) { throw; }
        }

        /* Creates an empty object representing a building dimensioning result with calculated values for each floor. */
        protected BuildingDimensioningResults GetEmptyDimensioningMaxRes()
        {
            // Returns an envelope shaped like linearDimensioningResults[0] with every slot at
            // double.MinValue, so the first Math.Max against real values, even negative ones,
            // takes those values. Floor count comes from pm.preparedBuilding, walls per floor from
            // nrwalls, slab and element counts from linear set 0; if these disagree the indexing
            // throws and null is returned.
            try
            {
                BuildingDimensioningResults thisisEmptyMax = new BuildingDimensioningResults();
                for (int floor = 0; floor < pm.preparedBuilding.floors.Count; floor++)
                {
                    FloorDimensioningResults thisisemptyMaxFloorRes = new FloorDimensioningResults();
                    thisisemptyMaxFloorRes.floor = floor;
                    for (int slab = 0; slab < linearDimensioningResults[0].floorResults[floor].slabResults.Count; slab++)
                    {
                        SlabElementDimensioningResult sedr = new SlabElementDimensioningResult();
                        sedr.sder = new SlabDimElementResult();
                        sedr.sder.alpha_x = linearDimensioningResults[0].floorResults[floor].slabResults[slab].sder.alpha_x;
                        sedr.sder.eleNumber = linearDimensioningResults[0].floorResults[floor].slabResults[slab].sder.eleNumber;
                        sedr.sder.floor = floor;
                        // Slab elements get four slots each for ultimate, crack and robustness
                        // values.
                        sedr.gztResult = new double[4] {
                            double.MinValue,
                            double.MinValue,
                            double.MinValue,
                            double.MinValue};
                        sedr.rissResult = new double[4] {
                            double.MinValue,
                            double.MinValue,
                            double.MinValue,
                            double.MinValue};
                        sedr.robustResult = new double[4] {
                            double.MinValue,
                            double.MinValue,
                            double.MinValue,
                            double.MinValue};
                        thisisemptyMaxFloorRes.slabResults.Add(sedr);
                    }
                    for (int wall = 0; wall < pm.preparedBuilding.floors[floor].nrwalls; wall++)
                    {
                        WallDimensioningResults wdr = new WallDimensioningResults();
                        wdr.floor = floor;
                        wdr.wall = wall;
                        for (int element = 0; element < linearDimensioningResults[0].floorResults[floor].wallResults[wall].elementResults.Count; element++)
                        {
                            WallElementDimensioningResult wedr = new WallElementDimensioningResult();
                            wedr.wder = new WallDimElementResult();
                            wedr.wder.alpha_x = linearDimensioningResults[0].floorResults[floor].wallResults[wall].elementResults[element].wder.alpha_x;
                            wedr.wder.eleNumber = linearDimensioningResults[0].floorResults[floor].wallResults[wall].elementResults[element].wder.eleNumber;
                            wedr.wder.floor = floor;
                            wedr.wder.wall = wall;
                            // Wall elements get three ultimate-limit slots only, matching what
                            // CalcWallDimensioningResults stores.
                            wedr.gztResult = new double[3] {
                            double.MinValue,
                            double.MinValue,
                            double.MinValue};
                            wdr.elementResults.Add(wedr);
                        }
                        thisisemptyMaxFloorRes.wallResults.Add(wdr);
                    }
                    thisisEmptyMax.floorResults.Add(thisisemptyMaxFloorRes);
                }
                /* Returns an empty maximum result container. */
                return thisisEmptyMax;
            }
            catch (Exception) { return null; }
        }

        /* Calculated the maximum dimensioning results based on building dimensioning results and maximum dimensioning results. */
        public void CalcDimensioningMaxComb()
        {
            // Rebuilds maxDimensioningResults from empty with three entries: the earthquake
            // maximum over a range of buildingDimensioningResults, the wind maximum over
            // windDimensioningResults, and the maximum of those two. Layout follows
            // buildingDimensioningResults[18]. Result arrays start at 0, not double.MinValue, so
            // no stored value is below 0: if every combination gives -5 the envelope holds 0.
            try
            {
                maxDimensioningResults.Clear();
                BuildingDimensioningResults thisisMax = new BuildingDimensioningResults();
                thisisMax.desc = Text_DIN_EN_3D.MeshEvid_maxEqDesc_MaximumLastfallErdbeben;
                int index1 = 0, index2 = 0; ;
                // srssComb picks the range: 0 gives sets 18 to 25, 1 gives 26 to 29 (9 * 2 + 8 up
                // to three more), 2 gives 30 to 33. Any other value leaves both indices at 0, and
                // only set 0 is read.
                if (b.srssComb == 0)
                {
                    index1 = 18;
                    index2 = 25;
                }
                else if (b.srssComb == 1)
                {
                    index1 = 9 * 2 + 8;
                    index2 = 9 * 2 + 8 + 4 - 1;
                }
                else if (b.srssComb == 2)
                {
                    index1 = 9 * 2 + 12;
                    index2 = 9 * 2 + 12 + 4 - 1;
                }

                for (int floor = 0; floor < pm.preparedBuilding.floors.Count; floor++)
                {
                    FloorDimensioningResults floordr = new FloorDimensioningResults();
                    for (int wall = 0; wall < buildingDimensioningResults[18].floorResults[floor].wallResults.Count; wall++)
                    {
                        WallDimensioningResults walldr = new WallDimensioningResults();
                        for (int element = 0; element < buildingDimensioningResults[18].floorResults[floor].wallResults[wall].elementResults.Count; element++)
                        {
                            WallElementDimensioningResult welementdr = new WallElementDimensioningResult();
                            welementdr.gztResult = new double[3];
                            welementdr.wder = new WallDimElementResult();
                            // Element identity is copied from the first set of the range; the loop
                            // then keeps the largest of each of the three values over the range.
                            welementdr.wder.alpha_x = buildingDimensioningResults[index1].floorResults[floor].wallResults[wall].elementResults[element].wder.alpha_x;
                            welementdr.wder.eleNumber = buildingDimensioningResults[index1].floorResults[floor].wallResults[wall].elementResults[element].wder.eleNumber;
                            welementdr.wder.floor = buildingDimensioningResults[index1].floorResults[floor].wallResults[wall].elementResults[element].wder.floor;
                            for (int combNr = index1; combNr <= index2; combNr++)
                            {
                                welementdr.gztResult[0] = Math.Max(buildingDimensioningResults[combNr].floorResults[floor].wallResults[wall].elementResults[element].gztResult[0], welementdr.gztResult[0]);
                                welementdr.gztResult[1] = Math.Max(buildingDimensioningResults[combNr].floorResults[floor].wallResults[wall].elementResults[element].gztResult[1], welementdr.gztResult[1]);
                                welementdr.gztResult[2] = Math.Max(buildingDimensioningResults[combNr].floorResults[floor].wallResults[wall].elementResults[element].gztResult[2], welementdr.gztResult[2]);
                            }
                            walldr.elementResults.Add(welementdr);
                        }
                        floordr.wallResults.Add(walldr);
                    }
                    for (int slab = 0; slab < buildingDimensioningResults[18].floorResults[floor].slabResults.Count; slab++)
                    {
                        SlabElementDimensioningResult selementResult = new SlabElementDimensioningResult();
                        // Crack and robustness arrays are allocated here but stay at 0; only the
                        // four ultimate values are filled.
                        selementResult.gztResult = new double[4];
                        selementResult.rissResult = new double[4];
                        selementResult.robustResult = new double[4];
                        selementResult.sder = new SlabDimElementResult();
                        selementResult.sder.alpha_x = buildingDimensioningResults[index1].floorResults[floor].slabResults[slab].sder.alpha_x;
                        selementResult.sder.eleNumber = buildingDimensioningResults[index1].floorResults[floor].slabResults[slab].sder.eleNumber;
                        selementResult.sder.floor = buildingDimensioningResults[index1].floorResults[floor].slabResults[slab].sder.floor;
                        for (int combNr = index1; combNr <= index2; combNr++)
                        {
                            selementResult.gztResult[0] = Math.Max(buildingDimensioningResults[combNr].floorResults[floor].slabResults[slab].gztResult[0], selementResult.gztResult[0]);
                            selementResult.gztResult[1] = Math.Max(buildingDimensioningResults[combNr].floorResults[floor].slabResults[slab].gztResult[1], selementResult.gztResult[1]);
                            selementResult.gztResult[2] = Math.Max(buildingDimensioningResults[combNr].floorResults[floor].slabResults[slab].gztResult[2], selementResult.gztResult[2]);
                            selementResult.gztResult[3] = Math.Max(buildingDimensioningResults[combNr].floorResults[floor].slabResults[slab].gztResult[3], selementResult.gztResult[3]);
                        }
                        floordr.slabResults.Add(selementResult);
                    }
                    thisisMax.floorResults.Add(floordr);
                }
                maxDimensioningResults.Add(thisisMax);

                BuildingDimensioningResults thisisMaxWind = new BuildingDimensioningResults();
                thisisMaxWind.desc = Text_DIN_EN_3D.MeshEvid_maxWindDesc_MaximumLastfallStaendigVoruebergehend;
                for (int floor = 0; floor < pm.preparedBuilding.floors.Count; floor++)
                {
                    FloorDimensioningResults floordr = new FloorDimensioningResults();
                    for (int wall = 0; wall < buildingDimensioningResults[18].floorResults[floor].wallResults.Count; wall++)
                    {
                        WallDimensioningResults walldr = new WallDimensioningResults();
                        for (int element = 0; element < buildingDimensioningResults[18].floorResults[floor].wallResults[wall].elementResults.Count; element++)
                        {
                            WallElementDimensioningResult welementdr = new WallElementDimensioningResult();
                            welementdr.gztResult = new double[3];
                            welementdr.wder = new WallDimElementResult();
                            welementdr.wder.alpha_x = buildingDimensioningResults[18].floorResults[floor].wallResults[wall].elementResults[element].wder.alpha_x;
                            welementdr.wder.eleNumber = buildingDimensioningResults[18].floorResults[floor].wallResults[wall].elementResults[element].wder.eleNumber;
                            welementdr.wder.floor = buildingDimensioningResults[18].floorResults[floor].wallResults[wall].elementResults[element].wder.floor;
                            // All 192 wind sets are scanned when the list has any; an empty
                            // windDimensioningResults leaves every value at 0, while a list with
                            // fewer than 192 entries throws and ends the method with only the
                            // earthquake entry stored.
                            for (int combNr = 0; combNr < 192; combNr++)
                            {
                                if (this.windDimensioningResults.Count != 0)
                                {
                                    welementdr.gztResult[0] = Math.Max(this.windDimensioningResults[combNr].floorResults[floor].wallResults[wall].elementResults[element].gztResult[0], welementdr.gztResult[0]);
                                    welementdr.gztResult[1] = Math.Max(this.windDimensioningResults[combNr].floorResults[floor].wallResults[wall].elementResults[element].gztResult[1], welementdr.gztResult[1]);
                                    welementdr.gztResult[2] = Math.Max(this.windDimensioningResults[combNr].floorResults[floor].wallResults[wall].elementResults[element].gztResult[2], welementdr.gztResult[2]);
                                }
                            }
                            walldr.elementResults.Add(welementdr);
                        }
                        floordr.wallResults.Add(walldr);
                    }
                    for (int slab = 0; slab < buildingDimensioningResults[18].floorResults[floor].slabResults.Count; slab++)
                    {
                        SlabElementDimensioningResult selementResult = new SlabElementDimensioningResult();
                        selementResult.gztResult = new double[4];
                        selementResult.rissResult = new double[4];
                        selementResult.robustResult = new double[4];
                        selementResult.sder = new SlabDimElementResult();
                        // Element identity here always comes from set 18, whatever srssComb is.
                        selementResult.sder.alpha_x = buildingDimensioningResults[18].floorResults[floor].slabResults[slab].sder.alpha_x;
                        selementResult.sder.eleNumber = buildingDimensioningResults[18].floorResults[floor].slabResults[slab].sder.eleNumber;
                        selementResult.sder.floor = buildingDimensioningResults[18].floorResults[floor].slabResults[slab].sder.floor;
                        for (int combNr = 0; combNr < 192; combNr++)
                        {
                            if (this.windDimensioningResults.Count != 0)
                            {
                                selementResult.gztResult[0] = Math.Max(this.windDimensioningResults[combNr].floorResults[floor].slabResults[slab].gztResult[0], selementResult.gztResult[0]);
                                selementResult.gztResult[1] = Math.Max(this.windDimensioningResults[combNr].floorResults[floor].slabResults[slab].gztResult[1], selementResult.gztResult[1]);
                                selementResult.gztResult[2] = Math.Max(this.windDimensioningResults[combNr].floorResults[floor].slabResults[slab].gztResult[2], selementResult.gztResult[2]);
                                selementResult.gztResult[3] = Math.Max(this.windDimensioningResults[combNr].floorResults[floor].slabResults[slab].gztResult[3], selementResult.gztResult[3]);
                            }
                        }
                        floordr.slabResults.Add(selementResult);
                    }
                    thisisMaxWind.floorResults.Add(floordr);
                }
                maxDimensioningResults.Add(thisisMaxWind);

                BuildingDimensioningResults thisisVerrutschschutzUndRiss = new BuildingDimensioningResults();
                thisisVerrutschschutzUndRiss.desc = Text_DIN_EN_3D.MeshEvid_maxBothDesc_MaximumLfErdbLfStVor;
                for (int floor = 0; floor < pm.preparedBuilding.floors.Count; floor++)
                {
                    FloorDimensioningResults floordr = new FloorDimensioningResults();
                    // The combined entry runs over every entry present at this point, the
                    // earthquake and the wind maximum just added, giving their element-wise
                    // maximum; the result is stored as the third entry.
                    for (int wall = 0; wall < this.maxDimensioningResults[0].floorResults[floor].wallResults.Count; wall++)
                    {
                        WallDimensioningResults walldr = new WallDimensioningResults();
                        for (int element = 0; element < this.maxDimensioningResults[0].floorResults[floor].wallResults[wall].elementResults.Count; element++)
                        {
                            WallElementDimensioningResult welementdr = new WallElementDimensioningResult();
                            welementdr.gztResult = new double[3];
                            welementdr.wder = new WallDimElementResult();
                            welementdr.wder.alpha_x = this.maxDimensioningResults[0].floorResults[floor].wallResults[wall].elementResults[element].wder.alpha_x;
                            welementdr.wder.eleNumber = this.maxDimensioningResults[0].floorResults[floor].wallResults[wall].elementResults[element].wder.eleNumber;
                            welementdr.wder.floor = this.maxDimensioningResults[0].floorResults[floor].wallResults[wall].elementResults[element].wder.floor;
                            for (int combNr = 0; combNr < this.maxDimensioningResults.Count; combNr++)
                            {
                                welementdr.gztResult[0] = Math.Max(this.maxDimensioningResults[combNr].floorResults[floor].wallResults[wall].elementResults[element].gztResult[0], welementdr.gztResult[0]);
                                welementdr.gztResult[1] = Math.Max(this.maxDimensioningResults[combNr].floorResults[floor].wallResults[wall].elementResults[element].gztResult[1], welementdr.gztResult[1]);
                                welementdr.gztResult[2] = Math.Max(this.maxDimensioningResults[combNr].floorResults[floor].wallResults[wall].elementResults[element].gztResult[2], welementdr.gztResult[2]);
                            }
                            walldr.elementResults.Add(welementdr);
                        }
                        floordr.wallResults.Add(walldr);
                    }
                    for (int slab = 0; slab < this.maxDimensioningResults[0].floorResults[floor].slabResults.Count; slab++)
                    {
                        SlabElementDimensioningResult selementResult = new SlabElementDimensioningResult();
                        selementResult.gztResult = new double[4];
                        selementResult.rissResult = new double[4];
                        selementResult.robustResult = new double[4];
                        selementResult.sder = new SlabDimElementResult();
                        selementResult.sder.alpha_x = this.maxDimensioningResults[0].floorResults[floor].slabResults[slab].sder.alpha_x;
                        selementResult.sder.eleNumber = this.maxDimensioningResults[0].floorResults[floor].slabResults[slab].sder.eleNumber;
                        selementResult.sder.floor = this.maxDimensioningResults[0].floorResults[floor].slabResults[slab].sder.floor;
                        for (int combNr = 0; combNr < this.maxDimensioningResults.Count; combNr++)
                        {
                            selementResult.gztResult[0] = Math.Max(this.maxDimensioningResults[combNr].floorResults[floor].slabResults[slab].gztResult[0], selementResult.gztResult[0]);
                            selementResult.gztResult[1] = Math.Max(this.maxDimensioningResults[combNr].floorResults[floor].slabResults[slab].gztResult[1], selementResult.gztResult[1]);
                            selementResult.gztResult[2] = Math.Max(this.maxDimensioningResults[combNr].floorResults[floor].slabResults[slab].gztResult[2], selementResult.gztResult[2]);
                            selementResult.gztResult[3] = Math.Max(this.maxDimensioningResults[combNr].floorResults[floor].slabResults[slab].gztResult[3], selementResult.gztResult[3]);
                        }
                        floordr.slabResults.Add(selementResult);
                    }
                    thisisVerrutschschutzUndRiss.floorResults.Add(floordr);
                }
                this.maxDimensioningResults.Add(thisisVerrutschschutzUndRiss);
            }
            catch (Exception) { }
        }

        /* Clears various data structures within an object. */
        public void Clear()
        {
            // Empties every result and force list of this object and of bwei, then forces a
            // garbage collection to release the large result graphs. windCombList is cleared too,
            // so CalcDimensioningWind_optimized finds no wind combinations until it is filled
            // again.
            try
            {
                buildingDimensioningResults.Clear();
                buildingForces.Clear();
                bwei.floorRes.Clear();
                dynamicDimensioningResults.Clear();
                dynamicForces.Clear();
                linearDimensioningResults.Clear();
                linearForces.Clear();
                maxDimensioningResults.Clear();
                windBuildingForces.Clear();
                windCombList.Clear();
                windDimensioningResults.Clear();
                minMaxForces.Clear();
                verformData.Clear();
                GC.Collect();
            }
            catch (Exception) { }
        }

        /* Creates an empty object 'm' of type 'BuildingForces' and initializes its floor forces, wall forces, and support forces. Once created it returns the 'm'. */
        protected BuildingForces GetEmptyMaxForces()
        {
            // Seeds every wall force and both support normal forces at double.MinValue, so the
            // first Math.Max in CalcGradientMaxForces takes the real value. Wall counts per floor
            // come from nrwalls and support counts from nrsupports, the same counts the gradient
            // methods loop over.
            BuildingForces m = new BuildingForces();
            for (int floor = 0; floor < pm.preparedBuilding.floors.Count; floor++)
            {
                FloorForces floorForces = new FloorForces();
                floorForces.floor = floor;
                for (int wall = 0; wall < pm.preparedBuilding.floors[floor].nrwalls; wall++)
                {
                    WallForcesBase wallForces = GetEmptyWallForces();
                    wallForces.floor = floor;
                    wallForces.wall = wall;
                    wallForces.F_bottom = double.MinValue;
                    wallForces.F_middle = double.MinValue;
                    wallForces.F_top = double.MinValue;
                    wallForces.Q_bottom = double.MinValue;
                    wallForces.Q_middle = double.MinValue;
                    wallForces.Q_top = double.MinValue;
                    wallForces.M_bottom = double.MinValue;
                    wallForces.M_middle = double.MinValue;
                    wallForces.M_top = double.MinValue;
                    floorForces.wallForces.Add(wallForces);
                }
                for (int support = 0; support < pm.preparedBuilding.floors[floor].nrsupports; support++)
                {
                    SupportForcesBase sfd = GetEmptySupportForces();
                    sfd.floor = floor;
                    sfd.support = support;
                    sfd.Nx_bottom = double.MinValue;
                    sfd.Nx_top = double.MinValue;
                    floorForces.supportForces.Add(sfd);
                }
                m.floorForces.Add(floorForces);
            }

            return m;
        }

        /* Creates an empty object 'm' of type 'BuildingForces' and iterates over floors and walls to set default force values. Once initialized it returns the 'm'. */
        protected BuildingForces GetEmptyMinForces()
        {
            // Mirror of GetEmptyMaxForces with double.MaxValue, so the first Math.Min in
            // CalcGradientMinForces takes the real value.
            BuildingForces m = new BuildingForces();
            for (int floor = 0; floor < pm.preparedBuilding.floors.Count; floor++)
            {
                FloorForces floorForces = new FloorForces();
                floorForces.floor = floor;
                for (int wall = 0; wall < pm.preparedBuilding.floors[floor].nrwalls; wall++)
                {
                    WallForcesBase wallForces = GetEmptyWallForces();
                    wallForces.floor = floor;
                    wallForces.wall = wall;
                    wallForces.F_bottom = double.MaxValue;
                    wallForces.F_middle = double.MaxValue;
                    wallForces.F_top = double.MaxValue;
                    wallForces.Q_bottom = double.MaxValue;
                    wallForces.Q_middle = double.MaxValue;
                    wallForces.Q_top = double.MaxValue;
                    wallForces.M_bottom = double.MaxValue;
                    wallForces.M_middle = double.MaxValue;
                    wallForces.M_top = double.MaxValue;
                    floorForces.wallForces.Add(wallForces);
                }
                for (int support = 0; support < pm.preparedBuilding.floors[floor].nrsupports; support++)
                {
                    SupportForcesBase sfd = GetEmptySupportForces();
                    sfd.floor = floor;
                    sfd.support = support;
                    sfd.Nx_bottom = double.MaxValue;
                    sfd.Nx_top = double.MaxValue;
                    floorForces.supportForces.Add(sfd);
                }
                m.floorForces.Add(floorForces);
            }

            return m;
        }

        /* Calculates gradient-based maximum forces by comparing current forces with maximum forces across floors and walls. */
        protected void CalcGradientMaxForces(int lc, BuildingForces maxRes)
        {
            // Compares signed values, not magnitudes: with F_bottom of -120 in one set and -80 in
            // another, the maximum is -80 and CalcGradientMinForces yields -120. Floor and wall
            // lists of buildingForces[lc] are indexed by position, so they must be in floor and
            // wall order; an index error stops the update silently with maxRes partly updated.
            try
            {
                for (int floor = 0; floor < pm.preparedBuilding.floors.Count; floor++)
                {
                    for (int wall = 0; wall < pm.preparedBuilding.floors[floor].nrwalls; wall++)
                    {
                        maxRes.floorForces[floor].wallForces[wall].F_bottom = Math.Max(maxRes.floorForces[floor].wallForces[wall].F_bottom, this.buildingForces[lc].floorForces[floor].wallForces[wall].F_bottom);
                        maxRes.floorForces[floor].wallForces[wall].F_middle = Math.Max(maxRes.floorForces[floor].wallForces[wall].F_middle, this.buildingForces[lc].floorForces[floor].wallForces[wall].F_middle);
                        maxRes.floorForces[floor].wallForces[wall].F_top = Math.Max(maxRes.floorForces[floor].wallForces[wall].F_top, this.buildingForces[lc].floorForces[floor].wallForces[wall].F_top);
                        maxRes.floorForces[floor].wallForces[wall].Q_bottom = Math.Max(maxRes.floorForces[floor].wallForces[wall].Q_bottom, this.buildingForces[lc].floorForces[floor].wallForces[wall].Q_bottom);
                        maxRes.floorForces[floor].wallForces[wall].Q_middle = Math.Max(maxRes.floorForces[floor].wallForces[wall].Q_middle, this.buildingForces[lc].floorForces[floor].wallForces[wall].Q_middle);
                        maxRes.floorForces[floor].wallForces[wall].Q_top = Math.Max(maxRes.floorForces[floor].wallForces[wall].Q_top, this.buildingForces[lc].floorForces[floor].wallForces[wall].Q_top);
                        maxRes.floorForces[floor].wallForces[wall].M_bottom = Math.Max(maxRes.floorForces[floor].wallForces[wall].M_bottom, this.buildingForces[lc].floorForces[floor].wallForces[wall].M_bottom);
                        maxRes.floorForces[floor].wallForces[wall].M_middle = Math.Max(maxRes.floorForces[floor].wallForces[wall].M_middle, this.buildingForces[lc].floorForces[floor].wallForces[wall].M_middle);
                        maxRes.floorForces[floor].wallForces[wall].M_top = Math.Max(maxRes.floorForces[floor].wallForces[wall].M_top, this.buildingForces[lc].floorForces[floor].wallForces[wall].M_top);
                    }
                }
            }
            catch (Exception) { }
        }

        /* Calculates the minimum forces acting on walls for each floor by updating the minimum force values for each wall. */
        protected void CalcGradientMinForces(int lc, BuildingForces minRes)
        {
            // Same walk as CalcGradientMaxForces with Math.Min; both are called on the same set
            // one after the other.
            try
            {
                for (int floor = 0; floor < pm.preparedBuilding.floors.Count; floor++)
                {
                    for (int wall = 0; wall < pm.preparedBuilding.floors[floor].nrwalls; wall++)
                    {
                        minRes.floorForces[floor].wallForces[wall].F_bottom = Math.Min(minRes.floorForces[floor].wallForces[wall].F_bottom, this.buildingForces[lc].floorForces[floor].wallForces[wall].F_bottom);
                        minRes.floorForces[floor].wallForces[wall].F_middle = Math.Min(minRes.floorForces[floor].wallForces[wall].F_middle, this.buildingForces[lc].floorForces[floor].wallForces[wall].F_middle);
                        minRes.floorForces[floor].wallForces[wall].F_top = Math.Min(minRes.floorForces[floor].wallForces[wall].F_top, this.buildingForces[lc].floorForces[floor].wallForces[wall].F_top);

                        minRes.floorForces[floor].wallForces[wall].Q_bottom = Math.Min(minRes.floorForces[floor].wallForces[wall].Q_bottom, this.buildingForces[lc].floorForces[floor].wallForces[wall].Q_bottom);
                        minRes.floorForces[floor].wallForces[wall].Q_middle = Math.Min(minRes.floorForces[floor].wallForces[wall].Q_middle, this.buildingForces[lc].floorForces[floor].wallForces[wall].Q_middle);
                        minRes.floorForces[floor].wallForces[wall].Q_top = Math.Min(minRes.floorForces[floor].wallForces[wall].Q_top, this.buildingForces[lc].floorForces[floor].wallForces[wall].Q_top);

                        minRes.floorForces[floor].wallForces[wall].M_bottom = Math.Min(minRes.floorForces[floor].wallForces[wall].M_bottom, this.buildingForces[lc].floorForces[floor].wallForces[wall].M_bottom);
                        minRes.floorForces[floor].wallForces[wall].M_middle = Math.Min(minRes.floorForces[floor].wallForces[wall].M_middle, this.buildingForces[lc].floorForces[floor].wallForces[wall].M_middle);
                        minRes.floorForces[floor].wallForces[wall].M_top = Math.Min(minRes.floorForces[floor].wallForces[wall].M_top, this.buildingForces[lc].floorForces[floor].wallForces[wall].M_top);
                    }
                }
            }
            catch (Exception) { }
        }

        /* Calculates the maximum and minimum forces acting on a building structure in both the x-direction and y-direction. */
        protected void CalcGradientMinMaxForces()
        {
            try
            {
                // minMaxForces is rebuilt from empty and ends with six entries in the order max
                // XY, min XY, max X, min X, max Y, min Y.
                this.minMaxForces.Clear();
                BuildingForces maxRes = GetEmptyMaxForces();
                BuildingForces minRes = GetEmptyMinForces();
                maxRes.desc = Text_DIN_EN_3D.MeshEvid_maxXY_Desc_MaxXY;
                minRes.desc = Text_DIN_EN_3D.MeshEvid_minXY_Desc_MinXY;

                // Sets 18 to 25 form the XY group, 26 to 29 the X group and 30 to 33 the Y group,
                // the same ranges CalcDimensioningMaxComb uses for srssComb 0, 1 and 2.
                for (int i = 9 * 2 + 0; i < 9 * 2 + 8; i++)
                {
                    this.CalcGradientMaxForces(i, maxRes);
                    this.CalcGradientMinForces(i, minRes);
                }
                minMaxForces.Add(maxRes);
                minMaxForces.Add(minRes);

                maxRes = GetEmptyMaxForces();
                minRes = GetEmptyMinForces();
                maxRes.desc = Text_DIN_EN_3D.MeshEvid_maxX_Desc_MaxX;
                minRes.desc = Text_DIN_EN_3D.MeshEvid_minX_Desc_MinX;
                for (int i = 9 * 2 + 8; i < 9 * 2 + 12; i++)
                {
                    this.CalcGradientMaxForces(i, maxRes);
                    this.CalcGradientMinForces(i, minRes);
                }
                minMaxForces.Add(maxRes);
                minMaxForces.Add(minRes);

                maxRes = GetEmptyMaxForces();
                minRes = GetEmptyMinForces();
                maxRes.desc = Text_DIN_EN_3D.MeshEvid_maxY_Desc_MaxY;
                minRes.desc = Text_DIN_EN_3D.MeshEvid_minY_Desc_MinY;
                for (int i = 9 * 2 + 12; i < 9 * 2 + 16; i++)
                {
                    this.CalcGradientMaxForces(i, maxRes);
                    this.CalcGradientMinForces(i, minRes);
                }
                minMaxForces.Add(maxRes);
                minMaxForces.Add(minRes);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Serializes the whole object with XmlSerializer into filename, replacing any existing
        /// file, and returns false on any error. FileMode.Create empties the file first, so a
        /// failure during serialization leaves a partial file. The finally block closes the stream
        /// again, which FileStream allows, so the handle is released on every path.
        /// </summary>
        public static bool SaveToFile(string filename, DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence me)
        {
            FileStream fs = null;
            try
            {
                fs = new FileStream(filename, FileMode.Create, FileAccess.Write);
                XmlSerializer xs = new XmlSerializer(typeof(DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence));
                xs.Serialize(fs, me);
                fs.Flush();
                fs.Close();
                return true;
            }
            catch (Exception) { return false; }
            finally
            {
                if (fs != null) { fs.Close(); }
            }
        }

        /// <summary>
        /// Returns false without touching me when the file is missing, cannot be opened or does not
        /// deserialize; only full success replaces me. The reference is swapped rather than filled,
        /// so other references to the old object still see the old data.
        /// </summary>
        public static bool ReadFromFile(string filename, ref DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence me)
        {
            FileStream fs = null;
            try
            {
                if (!File.Exists(filename)) { return false; }
                fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
                XmlSerializer xs = new XmlSerializer(typeof(DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence));
                me = (DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence)xs.Deserialize(fs);
                fs.Close();
                return true;
            }
            catch (Exception) { return false; }
            finally
            {
                if (fs != null) { fs.Close(); }
            }
        }

        /* Envelope of one seismic design combination: statics (as GetStaticComb) + xfactor·SRSS x + yfactor·SRSS y, designed with the earthquake safety factors. */
        protected void GetDimensioningMaxResult(double xfactor, double yfactor, BuildingDimensioningResults max)
        {
            // The SRSS sets are buildingDimensioningResults 0 (x) and 1 (y) of
            // CalcDimensioningSRSS_optimized.
            List<BuildingDimensioningResults> lcs = new List<BuildingDimensioningResults>();
            // The combination is the statics from AddStaticDimensioningCases plus the two SRSS
            // sets scaled by xfactor and yfactor; with three floors that makes 6 + 2 = 8 sets.
            // Slabs and walls are designed with the earthquake partial factors.
            List<double> factors = new List<double>();
            AddStaticDimensioningCases(lcs, factors);
            lcs.Add(buildingDimensioningResults[0]); factors.Add(xfactor);
            lcs.Add(buildingDimensioningResults[1]); factors.Add(yfactor);
            BuildingDimensioningResults comb = DimensioningComb(lcs, factors);
            CalcCombDimensioning(comb, norm.Globals.Gamma_C_EQ, norm.Globals.Gamma_S_EQ, true);
            // false merges ultimate, robustness and crack values of slabs as well as the wall
            // values.
            MergeDimensioningMax(comb, max, false);
        }

        /* Envelope of one wind combination of windCombList with the wind in x (xfactor) or y (yfactor), designed with the wind safety factors. */
        public void GetDimensioningMaxWindResult(WindComb wc, double xfactor, double yfactor, BuildingDimensioningResults max)
        {
            // The wind factor is gamma4 times 1.0 when psi0_4 is set, otherwise times psi0Wind:
            // with gamma4 = 1.5 and psi0Wind = 0.6 it is 0.9. xfactor and yfactor route it to one
            // direction, so wind in x gives windX = 0.9 and windY = 0.
            double wind = wc.gamma4 * (wc.psi0_4 ? 1.0 : psi0Wind);
            // psi0_2 and psi0_3 are passed as the leading flags, so a set flag takes that live
            // load at full gamma instead of reducing it by psi0.
            BuildingDimensioningResults comb = GetLinearDimensioningComb(wc.gamma1, wc.gamma2, wc.psi0_2, wc.gamma3, wc.psi0_3, wind * xfactor, wind * yfactor);
            CalcCombDimensioning(comb, norm.Globals.Gamma_C_Wind, norm.Globals.Gamma_S_Wind, true);
            MergeDimensioningMax(comb, max, false);
        }

        /* Rare combination (1,0·G + leading action + psi0·others) for the crack width of the slabs: only rissResult enters the envelope. */
        public void CalcDimensioningRareMax(string desc, bool leadWind, bool leadV1, bool leadV2, double xfactor, double yfactor, BuildingDimensioningResults max)
        {
            // All partial factors are 1.0; the leading action enters at 1.0 and the others at
            // their psi0 values, through the flags and the wind factor chosen here.
            double wind = leadWind ? 1.0 : psi0Wind;
            BuildingDimensioningResults comb = GetLinearDimensioningComb(1.0, 1.0, leadV1, 1.0, leadV2, wind * xfactor, wind * yfactor);
            comb.desc = desc;
            // The concrete and steel factors given here reach only CalcWallDimensioningResults,
            // which walls = false skips, so only slab design values exist for this merge.
            CalcCombDimensioning(comb, norm.Globals.Gamma_C_Wind, norm.Globals.Gamma_S_Wind, false);
            MergeDimensioningMax(comb, max, true);
        }

        /* Quasi-permanent statics as in GetStaticComb: linear results 1 + 2, phi·psi2 of the roof times result 4, phi·psi2 of each floor times its live load result 9 + i. */
        protected void AddStaticDimensioningCases(List<BuildingDimensioningResults> lcs, List<double> factors)
        {
            // psi2Roof starts at 0, phiRoof at 1 and phiLive at 0; GetPsi2PhiRoof and
            // GetPsi2PhiSlab overwrite them through ref before they are used as factors.
            double psi2Roof = 0.0, phiRoof = 1.0;
            GetPsi2PhiRoof(ref psi2Roof, ref phiRoof);
            lcs.Add(linearDimensioningResults[0]); factors.Add(1.0);
            lcs.Add(linearDimensioningResults[1]); factors.Add(1.0);
            lcs.Add(linearDimensioningResults[3]); factors.Add(phiRoof * psi2Roof);
            // One live load set per floor, from index 8 on: floor 0 uses set 8, floor 2 set 10.
            for (int i = 0; i < pm.preparedBuilding.floors.Count; i++)
            {
                double psi2Live = 0.0, phiLive = 0.0;
                GetPsi2PhiSlab(ref psi2Live, ref phiLive, i);
                lcs.Add(linearDimensioningResults[8 + i]); factors.Add(phiLive * psi2Live);
            }
        }

        /* The linear dimensioning results combined with the factors of GetLinearComb (a negative wind factor takes the reverse wind result). */
        protected BuildingDimensioningResults GetLinearDimensioningComb(double gammaG, double gammaV1, bool leadV1, double gammaV2, bool leadV2, double windX, double windY)
        {
            // Wind in x takes set 6 when windX is negative, otherwise set 4; wind in y takes set 7
            // or 5 the same way. A zero factor still adds a set, which then contributes nothing.
            List<BuildingDimensioningResults> lcs = new List<BuildingDimensioningResults>() {
                linearDimensioningResults[0], linearDimensioningResults[1], linearDimensioningResults[3],
                linearDimensioningResults[windX < 0 ? 6 : 4], linearDimensioningResults[windY < 0 ? 7 : 5] };
            // The wind factors are magnitudes, so windX = -0.9 takes set 6 at 0.9. Set 3 is scaled
            // by gammaV2 and each set 8 + i by gammaV1, at full value when leading, otherwise
            // times psi0: gammaV1 = 1.5, leadV1 false and GetPsi0Slab(0) = 0.7 give 1.05 for floor
            // 0.
            List<double> factors = new List<double>() { gammaG, gammaG, gammaV2 * (leadV2 ? 1.0 : GetPsi0Roof()), Math.Abs(windX), Math.Abs(windY) };
            for (int i = 0; i < pm.preparedBuilding.floors.Count; i++)
            {
                lcs.Add(linearDimensioningResults[8 + i]);
                factors.Add(gammaV1 * (leadV1 ? 1.0 : GetPsi0Slab(i)));
            }
            return DimensioningComb(lcs, factors);
        }

        /* Sum of factors[k]·lcs[k] over the wall and slab element forces in the layout of lcs[0]; a set that lacks an entry adds nothing there. The envelopes hold no joists. */
        protected BuildingDimensioningResults DimensioningComb(List<BuildingDimensioningResults> lcs, List<double> factors)
        {
            // Forces add linearly: two sets with factors 1.35 and 1.5 and n11 of 10 and 4 give
            // 13.5 + 6 = 19.5. Element identity and alpha_x come from lcs[0]; the design arrays
            // stay unset until CalcCombDimensioning fills them. lcs and factors must have the same
            // length, and every set needs at least as many floors as lcs[0].
            BuildingDimensioningResults comb = new BuildingDimensioningResults();
            for (int i = 0; i < lcs[0].floorResults.Count; i++)
            {
                FloorDimensioningResults fdr = new FloorDimensioningResults();
                fdr.floor = lcs[0].floorResults[i].floor;
                for (int s = 0; s < lcs[0].floorResults[i].slabResults.Count; s++)
                {
                    SlabDimElementResult s0 = lcs[0].floorResults[i].slabResults[s].sder;
                    SlabElementDimensioningResult sedr = new SlabElementDimensioningResult();
                    sedr.sder = new SlabDimElementResult() { eleNumber = s0.eleNumber, floor = s0.floor, alpha_x = s0.alpha_x };
                    for (int k = 0; k < lcs.Count; k++)
                    {
                        // A set with fewer slabs on this floor adds nothing at the missing
                        // positions instead of throwing.
                        if (lcs[k].floorResults[i].slabResults.Count <= s) continue;
                        SlabDimElementResult r = lcs[k].floorResults[i].slabResults[s].sder;
                        sedr.sder.n11 += factors[k] * r.n11; sedr.sder.n22 += factors[k] * r.n22; sedr.sder.n12 += factors[k] * r.n12;
                        sedr.sder.m11 += factors[k] * r.m11; sedr.sder.m22 += factors[k] * r.m22; sedr.sder.m12 += factors[k] * r.m12;
                    }
                    fdr.slabResults.Add(sedr);
                }
                for (int w = 0; w < lcs[0].floorResults[i].wallResults.Count; w++)
                {
                    WallDimensioningResults w0 = lcs[0].floorResults[i].wallResults[w];
                    // ned_bottom is summed with the same factors, giving
                    // CalcWallDimensioningResults the combined value for its minimum
                    // reinforcement.
                    WallDimensioningResults wdr = new WallDimensioningResults() { floor = w0.floor, wall = w0.wall };
                    for (int k = 0; k < lcs.Count; k++)
                        if (lcs[k].floorResults[i].wallResults.Count > w)
                            wdr.ned_bottom += factors[k] * lcs[k].floorResults[i].wallResults[w].ned_bottom;
                    for (int e = 0; e < w0.elementResults.Count; e++)
                    {
                        WallDimElementResult e0 = w0.elementResults[e].wder;
                        WallElementDimensioningResult wedr = new WallElementDimensioningResult();
                        wedr.wder = new WallDimElementResult() { eleNumber = e0.eleNumber, floor = e0.floor, wall = e0.wall, alpha_x = e0.alpha_x };
                        for (int k = 0; k < lcs.Count; k++)
                        {
                            if (lcs[k].floorResults[i].wallResults.Count <= w || lcs[k].floorResults[i].wallResults[w].elementResults.Count <= e) continue;
                            WallDimElementResult r = lcs[k].floorResults[i].wallResults[w].elementResults[e].wder;
                            wedr.wder.n11 += factors[k] * r.n11; wedr.wder.n22 += factors[k] * r.n22; wedr.wder.n12 += factors[k] * r.n12;
                            wedr.wder.m11 += factors[k] * r.m11; wedr.wder.m22 += factors[k] * r.m22; wedr.wder.m12 += factors[k] * r.m12;
                        }
                        wdr.elementResults.Add(wedr);
                    }
                    fdr.wallResults.Add(wdr);
                }
                comb.floorResults.Add(fdr);
            }
            return comb;
        }

        /* Designs the slabs and, with walls, the walls of a combination. */
        protected void CalcCombDimensioning(BuildingDimensioningResults comb, double gamma_c, double gamma_s, bool walls)
        {
            // The boolean results of the design methods are ignored; a slab or wall that fails
            // keeps its design arrays null, and MaxInto then skips it while merging. On each floor
            // slabs are designed before walls.
            foreach (FloorDimensioningResults fdr in comb.floorResults)
            {
                CalcSlabDimensioningResults(fdr);
                if (!walls) continue;
                foreach (WallDimensioningResults wdr in fdr.wallResults)
                    CalcWallDimensioningResults(wdr, gamma_c, gamma_s);
            }
        }

        /* Takes the element-wise maximum of the design values of res into max (same layout); with rissOnly only the slab crack values. Missing design values leave max as it is. */
        protected void MergeDimensioningMax(BuildingDimensioningResults res, BuildingDimensioningResults max, bool rissOnly)
        {
            // At every level the loops stop at the shorter of the two layouts, so results of
            // unequal size merge only their common part.
            for (int floor = 0; floor < max.floorResults.Count && floor < res.floorResults.Count; floor++)
            {
                for (int slab = 0; slab < max.floorResults[floor].slabResults.Count && slab < res.floorResults[floor].slabResults.Count; slab++)
                {
                    SlabElementDimensioningResult m = max.floorResults[floor].slabResults[slab], r = res.floorResults[floor].slabResults[slab];
                    if (!rissOnly)
                    {
                        // With rissOnly false, ultimate and robustness values merge here and wall
                        // values below; crack values merge in both cases.
                        MaxInto(m.gztResult, r.gztResult);
                        MaxInto(m.robustResult, r.robustResult);
                    }
                    MaxInto(m.rissResult, r.rissResult);
                }
                if (rissOnly) continue;
                for (int wall = 0; wall < max.floorResults[floor].wallResults.Count && wall < res.floorResults[floor].wallResults.Count; wall++)
                    for (int e = 0; e < max.floorResults[floor].wallResults[wall].elementResults.Count && e < res.floorResults[floor].wallResults[wall].elementResults.Count; e++)
                        MaxInto(max.floorResults[floor].wallResults[wall].elementResults[e].gztResult, res.floorResults[floor].wallResults[wall].elementResults[e].gztResult);
            }
        }

        private static void MaxInto(double[] max, double[] res)
        {
            // Null on either side leaves max unchanged, and only the slots both arrays have are
            // compared: max = {1, 5, 2} and res = {3, 4} give {3, 5, 2}.
            if (max == null || res == null) return;
            for (int k = 0; k < max.Length && k < res.Length; k++)
                max[k] = Math.Max(max[k], res[k]);
        }

        /// <summary>
        /// Filled by DoWindEvidence through FillWindEvidenceInfo and emptied by Clear; as a public
        /// field it is written by the XML serializer together with the rest of the object.
        /// </summary>
        public BuildingWindEvidenceInfo bwei = new BuildingWindEvidenceInfo();
        /* A nested class containing wind evidence information for a building, including lists of FloorWindEvidenceInfo objects. */

        public class BuildingWindEvidenceInfo
        {
            /* Fills wind evidence information for each wall in a building based on calculated structural properties. */
            public void FillWindEvidenceInfo(Building_DIN_EN_1998_NA_DE_DIN_1996_3D_EasyFEM building, DIN_EN_1998_NA_DE_DIN_1996_3D_Evidence me)
            {
                try
                {
                    // floorRes is emptied first, so each call replaces the summary. For every wall
                    // it records the failing and the governing combinations for the foot normal
                    // force, the foot shear, the middle normal force and the border strain. An
                    // exception ends the fill, keeping the floors finished so far.
                    this.floorRes.Clear();
                    for (int i = 0; i < (building as Building).floors.Count; i++)
                    {
                        FloorWindEvidenceInfo floorR = new FloorWindEvidenceInfo();
                        floorR.floor = i;
                        // Floors are counted on the building and walls on pm.preparedBuilding;
                        // every wind set must hold a LoadCase at these positions, which
                        // DoWindEvidence attaches.
                        for (int j = 0; j < building.pm.preparedBuilding.floors[i].nrwalls; j++)
                        {
                            WallWindEvidenceInfo wallR = new WallWindEvidenceInfo();
                            wallR.wall = j;

                            // Ratios start at negative infinity, so the first ratio that is a
                            // number becomes governing.
                            double normalForceMaxRatioFoot = Double.NegativeInfinity;
                            double shearForceMaxRatioFoot = Double.NegativeInfinity;
                            double normalForceMaxRatioMiddle = Double.NegativeInfinity;

                            double borderMaxRatio;

                            // The ultimate checks run over all wind sets except the last twelve;
                            // the border loop below starts at set 192.
                            for (int k = 0; k < me.windBuildingForces.Count - 3 * 4; k++)
                            {
                                LoadCase lc = (LoadCase)me.windBuildingForces[k].floorForces[i].wallForces[j].loadCase;
                                // A combination fails when the resistance is NaN or smaller than
                                // the action, and it is listed even when it is not the governing
                                // one.
                                if (Double.IsNaN(lc.Resistances.MaxNormalForceFoot) || (lc.Resistances.MaxNormalForceFoot < lc.RatedVals.NormalForceFoot))
                                {
                                    wallR.bottomNormalForce.failComb.Add(k);
                                }
                                // The governing combination has the largest action to resistance
                                // ratio. A NaN ratio, such as 0 / 0, takes over at once and stays,
                                // because every later comparison with NaN is false and this branch
                                // is skipped once the maximum is NaN: ratios 0.5, NaN, 0.9 in sets
                                // 0, 1, 2 make set 1 governing. A positive action over zero
                                // resistance gives positive infinity, which beats every finite
                                // ratio.
                                if (!Double.IsNaN(lc.RatedVals.NormalForceFoot / lc.Resistances.MaxNormalForceFoot))
                                {
                                    if (lc.RatedVals.NormalForceFoot / lc.Resistances.MaxNormalForceFoot > normalForceMaxRatioFoot)
                                    {
                                        normalForceMaxRatioFoot = lc.RatedVals.NormalForceFoot / lc.Resistances.MaxNormalForceFoot;
                                        wallR.bottomNormalForce.authoritativeComb = k;
                                    }
                                }
                                else if (!Double.IsNaN(normalForceMaxRatioFoot))
                                {
                                    normalForceMaxRatioFoot = Double.NaN;
                                    wallR.bottomNormalForce.authoritativeComb = k;
                                }
                                // The foot shear follows the same fail and governing rules as the
                                // foot normal force.
                                if (Double.IsNaN(lc.Resistances.MaxShearForceFoot) || lc.Resistances.MaxShearForceFoot < lc.RatedVals.ShearForceFoot)
                                {
                                    wallR.bottomShearForce.failComb.Add(k);
                                }
                                if (!Double.IsNaN(lc.RatedVals.ShearForceFoot / lc.Resistances.MaxShearForceFoot))
                                {
                                    if (lc.RatedVals.ShearForceFoot / lc.Resistances.MaxShearForceFoot > shearForceMaxRatioFoot)
                                    {
                                        shearForceMaxRatioFoot = lc.RatedVals.ShearForceFoot / lc.Resistances.MaxShearForceFoot;
                                        wallR.bottomShearForce.authoritativeComb = k;
                                    }
                                }
                                else if (!Double.IsNaN(shearForceMaxRatioFoot))
                                {
                                    shearForceMaxRatioFoot = Double.NaN;
                                    wallR.bottomShearForce.authoritativeComb = k;
                                }
                                // The middle check covers the normal force only; middle shear does
                                // not enter the summary.
                                if (Double.IsNaN(lc.Resistances.MaxNormalForceMiddle) || lc.Resistances.MaxNormalForceMiddle < lc.RatedVals.NormalForceMiddle)
                                {
                                    wallR.middle.failComb.Add(k);
                                }
                                if (!Double.IsNaN(lc.RatedVals.NormalForceMiddle / lc.Resistances.MaxNormalForceMiddle))
                                {
                                    if (lc.RatedVals.NormalForceMiddle / lc.Resistances.MaxNormalForceMiddle > normalForceMaxRatioMiddle)
                                    {
                                        normalForceMaxRatioMiddle = lc.RatedVals.NormalForceMiddle / lc.Resistances.MaxNormalForceMiddle;
                                        wallR.middle.authoritativeComb = k;
                                    }
                                }
                                else if (!Double.IsNaN(normalForceMaxRatioMiddle))
                                {
                                    normalForceMaxRatioMiddle = Double.NaN;
                                    wallR.middle.authoritativeComb = k;
                                }
                            }
                            borderMaxRatio = Double.NegativeInfinity;
                            // Border strains are read from wind sets 192 up to the end of the
                            // list.
                            for (int k = 192; k < me.windBuildingForces.Count; k++)
                            {
                                LoadCase lc = (LoadCase)me.windBuildingForces[k].floorForces[i].wallForces[j].loadCase;
                                // A set fails the border check only when eps_D is a number and
                                // eps_R is above 0.0001 or NaN; with eps_D NaN it is never listed.
                                if (!Double.IsNaN(lc.Resistances.eps_D))
                                {
                                    if (lc.Resistances.eps_R > 0.0001 || Double.IsNaN(lc.Resistances.eps_R))
                                    {
                                        wallR.border.failComb.Add(k);
                                    }
                                }
                                // The governing border set has the largest eps_R, with the same
                                // sticky NaN rule as the ratios above.
                                if (!Double.IsNaN(lc.Resistances.eps_R))
                                {
                                    if (lc.Resistances.eps_R > borderMaxRatio)
                                    {
                                        borderMaxRatio = lc.Resistances.eps_R;
                                        wallR.border.authoritativeComb = k;
                                    }
                                }
                                else if (!Double.IsNaN(borderMaxRatio))
                                {
                                    borderMaxRatio = Double.NaN;
                                    wallR.border.authoritativeComb = k;
                                }
                            }
                            floorR.wallRes.Add(wallR);
                        }
                        floorRes.Add(floorR);
                    }
                }
                catch (Exception) { }
            }

            /// <summary>
            /// One entry per floor in floor order, rebuilt by each call of FillWindEvidenceInfo.
            /// </summary>
            public List<FloorWindEvidenceInfo> floorRes = new List<FloorWindEvidenceInfo>();
        }

        /* A nested class containing information about wind evidence for a floor, including a list of WallWindEvidenceInfo objects. */
        public class FloorWindEvidenceInfo
        {
            /// <summary>
            /// Walls are added in wall order; floor stays -1 until FillWindEvidenceInfo sets it.
            /// </summary>
            public List<WallWindEvidenceInfo> wallRes = new List<WallWindEvidenceInfo>();
            public int floor = -1;
        }

        /* A nested class containing wind evidence information for a wall, including the wall number and WindEvidenceInfo instances for bottom normal force, bottom shear force, middle and border. */
        public class WallWindEvidenceInfo
        {
            /// <summary>
            /// wall is the 0-based position within the floor; the four info objects are created
            /// with the instance and never start out null.
            /// </summary>
            public int wall = -1;
            public WindEvidenceInfo bottomNormalForce = new WindEvidenceInfo();
            public WindEvidenceInfo bottomShearForce = new WindEvidenceInfo();
            public WindEvidenceInfo middle = new WindEvidenceInfo();
            public WindEvidenceInfo border = new WindEvidenceInfo();
        }

        /* A nested class representing information about wind evidence, including a list of failed combinations and an authoritative combination. */
        public class WindEvidenceInfo
        {
            public string List2String()
            {
                // Numbers are printed 1-based with the governing combination first: failComb {3,
                // 7, 12} and authoritativeComb 7 give "8, 4, 13". With no failures only the
                // governing number is returned, which is "0" at the default of -1.
                if (failComb.Count == 0)
                {
                    return (authoritativeComb + 1).ToString();
                }
                string toRet = "";
                // A copy is edited so failComb keeps its order. Remove drops only the first match,
                // and a governing set that is not among the failures is simply put in front:
                // failComb {3} with authoritativeComb 5 gives "6, 4".
                List<int> temp = new List<int>(failComb);
                temp.Remove(authoritativeComb);
                temp.Insert(0, authoritativeComb);
                for (int i = 0; i < temp.Count; i++)
                {
                    toRet += (temp[i] + 1).ToString();
                    if (i != temp.Count - 1)
                    {
                        toRet += ", ";
                    }
                }
                return toRet;
            }
            /// <summary>
            /// -1 means no combination has been chosen; FillWindEvidenceInfo sets it as soon as a
            /// set yields a ratio or a NaN.
            /// </summary>
            public int authoritativeComb = -1;
            /// <summary>
            /// 0-based positions in windBuildingForces, in the order the loop found them.
            /// </summary>
            public List<int> failComb = new List<int>();
        }
    }
}
