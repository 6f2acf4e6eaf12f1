/*
 * Evaluates a building model against a set of seismic design conditions and returns a
 * ConditionResult for each one. Each result carries a pass flag, a ReportOutputIndex that selects
 * a report template, and a ReportOutputValues array that fills that template. Each public check
 * takes a Building and reads plan geometry and walls from floor 0; several checks cast it to
 * BuildingDIN_base to reach zone, significance and soil data and the shared DIN4149_base.dinParams
 * tables. Two static fields, set through write-only properties, are shared state: maxFloorHeight
 * reads the single-plan flag, and pointDistance asks the norm object for its distance dialog, so
 * both should be assigned before those checks run. wallArea weighs wall areas by stone strength
 * against minimum ratios from the nested AreaRatioMinValues table. Every check catches any
 * exception, shows its message in a message box and returns ConditionResult.condFailed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using ZALRINIX.Properties;
using DevExpress.XtraEditors;

namespace ZALRINIX {
    /// <summary>
    /// Stellt Methoden zur Prüfung der Bedingungen nach DIN 4149 zur Verfügung, die in die in Expression Solvers implementiert werden müssen.
    /// </summary>
    public static class SEConditionsDIN4149 {

        /// <summary>
        /// Stays false until SingleFloorPlan is set. While false, maxFloorHeight checks and lists
        /// every distinct floor height instead of only floor 0.
        /// </summary>
        private static bool sfp;
        /// <summary>
        /// Stays null until UsedNorm is assigned. pointDistance calls GetPointDistanceDialog on it,
        /// so a missing assignment ends in an exception that the catch block turns into condFailed.
        /// </summary>
        private static DIN4149_base usedNorm;

        /// <summary>
        /// Gibt an, ob Gebäude mit einem (true) oder mehreren Grundrisstypen (false) geprüft werden sollen.
        /// </summary>
        public static bool SingleFloorPlan {
            // Write-only: the value stays in effect for every later call until it is set again.
            set { sfp = value; }
        }

        /// <summary>
        /// Die dem Modul zugrunde liegende Norm.
        /// </summary>
        public static DIN4149_base UsedNorm {
            // Write-only and shared by every later call to pointDistance.
            set { usedNorm = value; }
        }

        /// <summary>
        /// Prüft, ob die maximale Anzahl der Geschosse nicht überschritten wird.
        /// </summary>
        public static ConditionResult maxFloors(Building b) {
            // The result starts as failed, and Passed is set only when zone, significance and
            // floor count together fit one of the rules below. The five report slots hold the
            // floor count, the permitted maximum (or a not-permitted text), the zone, the
            // significance and the comparison sign.
            try {
                BuildingDIN_base dinBuilding = (BuildingDIN_base)b;
                ConditionResult result = new ConditionResult(false);
                result.ReportOutputValues = new object[5];
                ((object[])result.ReportOutputValues)[0] = dinBuilding.floors.Count;
                ((object[])result.ReportOutputValues)[1] = Text_DIN4149_basics.SECond_maxFloors_OutputVal_nicht_zulaessig;
                ((object[])result.ReportOutputValues)[2] = dinBuilding.EQZone;

                // A category above zero is shown as a Roman numeral with report template 0.
                // Otherwise the building carries its own numeric factor, which is shown
                // unconverted with template 1.
                if (dinBuilding.SignificanceCategory > 0) {
                    result.ReportOutputIndex = 0;
                    ((object[])result.ReportOutputValues)[3] = DIN4149_base.signiLantatra2Roman(dinBuilding.SignificanceCategory);
                }
                else {
                    result.ReportOutputIndex = 1;
                    ((object[])result.ReportOutputValues)[3] = dinBuilding.SignificanceFactor;
                }

                // Zones other than 1, 2 and 3 match no case, so the check fails and slot 1 keeps
                // the not-permitted text.
                switch (dinBuilding.EQZone) {
                    // Zone 1 allows four floors for categories 1 to 3. Without a category, it
                    // allows four floors when the factor is no larger than the third entry of
                    // signiLantatraFactors, which under the category−1 indexing used in wallArea
                    // is the entry for category 3.
                    case 1:
                        //Maximale Anzahl von Geschossen, sofern SFK 3 oder kleiner
                        if (dinBuilding.SignificanceCategory > 0 && dinBuilding.SignificanceCategory <= 3) {
                            ((object[])result.ReportOutputValues)[1] = 4;
                            if (b.floors.Count <= 4) {
                                result.Passed = true;
                            }
                        }
                        else if (dinBuilding.SignificanceCategory == 0 && dinBuilding.SignificanceFactor <= DIN4149_base.dinParams.signiLantatraFactors[2].value1) {
                            ((object[])result.ReportOutputValues)[1] = 4;
                            if (b.floors.Count <= 4) {
                                result.Passed = true;
                            }
                        }
                        break;
                    // Zone 2 example: category 2 with 3 floors sets the limit to 3 and passes.
                    // Category 3 matches neither branch, so the check fails whatever the floor
                    // count.
                    case 2:
                        //Maximale Anzahl von Geschossen, sofern SFK 2 oder kleiner
                        if (dinBuilding.SignificanceCategory > 0 && dinBuilding.SignificanceCategory <= 2) {
                            ((object[])result.ReportOutputValues)[1] = 3;
                            if (b.floors.Count <= 3) {
                                result.Passed = true;
                            }
                        }
                        else if (dinBuilding.SignificanceCategory == 0 && dinBuilding.SignificanceFactor <= DIN4149_base.dinParams.signiLantatraFactors[1].value1) {
                            ((object[])result.ReportOutputValues)[1] = 3;
                            if (b.floors.Count <= 3) {
                                result.Passed = true;
                            }
                        }
                        break;
                    // Zone 3 uses the same category and factor bounds as zone 2 (up to category 2,
                    // or up to the second table entry) but lowers the limit to two floors.
                    case 3:
                        //Maximale Anzahl von Geschossen, sofern SFK 2 oder kleiner
                        if (dinBuilding.SignificanceCategory > 0 && dinBuilding.SignificanceCategory <= 2) {
                            ((object[])result.ReportOutputValues)[1] = 2;
                            if (b.floors.Count <= 2) {
                                result.Passed = true;
                            }
                        }
                        else if (dinBuilding.SignificanceCategory == 0 && dinBuilding.SignificanceFactor <= DIN4149_base.dinParams.signiLantatraFactors[1].value1) {
                            ((object[])result.ReportOutputValues)[1] = 2;
                            if (b.floors.Count <= 2) {
                                result.Passed = true;
                            }
                        }
                        break;
                }

                // The sign depends only on Passed, so a building rejected because of its zone or
                // category also shows ">".
                if (result.Passed) {
                    ((object[])result.ReportOutputValues)[4] = "≤";
                }
                else {
                    ((object[])result.ReportOutputValues)[4] = ">";
                }

                return result;
            }
            catch (Exception ex) {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Any exception returns condFailed, including the cast failing for a building that
                // is not a BuildingDIN_base.
                return ConditionResult.condFailed;
            }
        }

        /// <summary>
        /// Prüft, ob die maximale Geschoßhöhe nicht überschritten wird.
        /// </summary>
        public static ConditionResult maxFloorHeight(Building b) {
            // The result starts as passed; in the multi-plan branch each floor can only clear the
            // flag. Heights are compared against 350 and divided by 100 for display, which matches
            // the printed limit of 3,50 m.
            try {
                ConditionResult result = new ConditionResult(true);

                StringBuilder str = new StringBuilder();
                if (sfp) {
                    result.ReportOutputIndex = 0;
                    // Example: a floor 0 height of 320 gives "3.20 m ≤ 3,50 m", with the decimal
                    // separator of the current culture. Other floors are not looked at in this
                    // branch.
                    str.AppendFormat("{0:f} m", b.floors[0].Height / 100d);

                    if (b.floors[0].Height <= 350) {
                        result.Passed = true;
                        str.Append(" ≤ ");
                    }
                    else {
                        result.Passed = false;
                        str.Append(" > ");
                    }
                    str.Append("3,50 m");

                    result.ReportOutputValues = new object[] { str.ToString() };
                }
                else {
                    // Collects distinct display heights; duplicates are detected by exact double
                    // equality after the division by 100.
                    List<double> heights = new List<double>(b.floors.Count);
                    foreach (Floor f in b.floors) {
                        // Because of the AND, the result stays false once any floor exceeds 350.
                        result.Passed &= (f.Height <= 350 ? true : false);
                        if (!heights.Contains(f.Height / 100d)) {
                            heights.Add(f.Height / 100d);
                        }
                    }

                    // Ascending order lets the last two heights be joined with "und" below.
                    heights.Sort();

                    if (heights.Count > 1) {
                        // Writes every height except the last two, each followed by a comma.
                        // Example: heights 2.80, 3.00 and 3.60 produce "2.80 m ≤ 3,50 m, " here,
                        // then "3.00 m ≤ 3,50 m und 3.60 m > 3,50 m" on the next line.
                        for (int i = 0; i < (heights.Count - 2); i++) {
                            str.AppendFormat("{0:f} m {1} 3,50 m, ", heights[i], (heights[i] <= 3.5 ? "≤" : ">"));
                        }
                        str.AppendFormat("{0:f} m {1} 3,50 m und {2:f} m {3} 3,50 m", heights[heights.Count - 2], (heights[heights.Count - 2] <= 3.5 ? "≤" : ">"), heights[heights.Count - 1], (heights[heights.Count - 1] <= 3.5 ? "≤" : ">"));
                    }
                    else {
                        // With a single distinct height only one clause is written. An empty floor
                        // list makes heights[0] throw, which ends in condFailed.
                        str.AppendFormat("{0:f} m {1} 3,50 m", heights[0], (heights[0] <= 3.5 ? "≤" : ">"));
                    }

                    result.ReportOutputValues = new object[] { str.ToString() };
                }

                return result;
            }
            catch (Exception ex) {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ConditionResult.condFailed;
            }
        }

        /// <summary>
        /// Prüft, ob es sich um einen kompakten Grundriss handelt.
        /// </summary>
        public static ConditionResult compactFloorPlan(Building b) {
            // Takes the axis-aligned bounding box of floor 0's slab outline and passes when the
            // shorter side is at least a quarter of the longer one. Slot 0 holds the ratio with
            // three decimals and slot 1 holds the comparison sign.
            try {
                ConditionResult result = new ConditionResult(true);
                result.ReportOutputValues = new object[2];

                double ratio;
                // Minima start at double.MaxValue, so the first point sets them; maxima start at
                // 0.
                double max_x = 0, max_y = 0;
                double min_x = double.MaxValue, min_y = double.MaxValue;

                // The cast requires edgePolygon to be a List<PointF>; any other type throws and
                // the check returns condFailed.
                foreach (PointF p in (List<PointF>)b.floors[0].slab.edgePolygon) {
                    max_x = Math.Max(max_x, p.X);
                    max_y = Math.Max(max_y, p.Y);
                    min_x = Math.Min(min_x, p.X);
                    min_y = Math.Min(min_y, p.Y);
                }

                double width = max_x - min_x;
                double height = max_y - min_y;

                // Dividing the shorter side by the longer keeps the ratio between 0 and 1 whatever
                // the orientation. Example: a 1200 by 400 box gives 400/1200 = 0.333, which
                // passes.
                if (width < height) {
                    ratio = width / height;
                }
                else {
                    ratio = height / width;
                }

                ((object[])result.ReportOutputValues)[0] = String.Format("{0:f3}", ratio);

                // A limit of 0.25 means the longer side may be at most four times the shorter. A
                // zero-size box gives 0/0 = NaN, which fails this comparison.
                if (ratio >= 0.25) {
                    result.Passed = true;
                    ((object[])result.ReportOutputValues)[1] = "≥";
                }
                else {
                    result.Passed = false;
                    ((object[])result.ReportOutputValues)[1] = "<";
                }

                return result;
            }
            catch (Exception ex) {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ConditionResult.condFailed;
            }
        }

        /// <summary>
        /// Prüft, ob der Abstand aussteifender Wände eingehalten wird.
        /// </summary>
        public static ConditionResult pointDistance(Building b) {
            // Asks the user instead of computing anything. A question dialog answers directly with
            // Yes or No, or with OK opens the norm's distance dialog. Both dialogs are declared
            // outside the try block so the catch block can dispose whichever ones were created.
            PointQuestionDialog dd = null; PointDistanceDialog pd = null;
            try {
                BuildingDIN_base dinBuilding = (BuildingDIN_base)b;
                ConditionResult result = new ConditionResult(false);
                result.ReportOutputIndex = 0;
                // An empty value array is used, so the report template for this check is filled
                // with no values.
                result.ReportOutputValues = new object[0];
                dd = new PointQuestionDialog();
                // When the evidence dialog is active, the question dialog is placed over that
                // dialog's current grid cell and takes the cell's height unless that height is
                // zero. Otherwise it opens centred on its parent.
                if (null != Form.ActiveForm && Form.ActiveForm is SimpleEvidenceDialog) {
                    Rectangle cellBounds = ((SimpleEvidenceDialog)Form.ActiveForm).curCellBounds;
                    dd.Location = cellBounds.Location;
                    if (0 != cellBounds.Height) {
                        dd.Height = cellBounds.Height;
                    }
                }
                else {
                    dd.StartPosition = FormStartPosition.CenterParent;
                }

                bool done = false;
                // Repeats until a definite answer arrives. Any result other than Yes, No or OK,
                // such as closing the dialog, shows the question again.
                while (!done) {
                    switch (dd.ShowDialog()) {
                        case DialogResult.Yes:
                            result.Passed = true;
                            done = true;
                            break;
                        case DialogResult.No:
                            done = true;
                            break;
                        case DialogResult.OK:
                            // The distance dialog is created from usedNorm only on the first OK
                            // and is reused if the user comes back through the question, so its
                            // state carries over between openings.
                            if (null == pd) {
                                pd = usedNorm.GetPointDistanceDialog(dinBuilding);
                            }
                            // Yes or No from the distance dialog ends the loop. Any other result
                            // returns to the question dialog.
                            DialogResult dr = pd.ShowDialog();
                            if (DialogResult.Yes == dr) {
                                result.Passed = true;
                                done = true;
                            }
                            if (DialogResult.No == dr) {
                                done = true;
                            }
                            break;
                    }
                }

                // Disposal waits until after the loop because either dialog may be shown several
                // times.
                if (null != pd) {
                    pd.Dispose();
                }
                if (null != dd) {
                    dd.Dispose();
                }

                return result;
            }
            catch (Exception ex) {
                if (null != pd) {
                    pd.Dispose();
                }
                if (null != dd) {
                    dd.Dispose();
                }
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);

                return ConditionResult.condFailed;
            }
        }

        /// <summary>
        /// Prüft, ob das Gebäude in zwei senkrecht zueinander stehenden Richtungen lange, aussteifende Wände enthält.
        /// </summary>
        public static ConditionResult longWalls(Building b) {
            // Counts supporting walls on floor 0 whose X or Y extent reaches 199. A diagonal wall
            // long enough in both axes counts in both directions. Passing needs at least two such
            // walls in each direction.
            try {
                ConditionResult result = new ConditionResult(true);
                int hWalls = 0, vWalls = 0;
                String hWallsDesc, vWallsDesc;

                foreach (Wall w in b.floors[0].walls) {
                    if (w.IsSupporting) {
                        if (Math.Abs(w.X2 - w.X1) >= 199) {
                            ++hWalls;
                        }
                        if (Math.Abs(w.Y2 - w.Y1) >= 199) {
                            ++vWalls;
                        }
                    }
                }

                // Example: three walls with X extent 500 and one with Y extent 300 give hWalls 3
                // and vWalls 1, so the check fails.
                result.Passed = (hWalls >= 2 && vWalls >= 2);

                // Exactly one wall uses the singular text. Zero and every larger count go through
                // the plural format string.
                if (1 == hWalls) {
                    hWallsDesc = Text_DIN4149_basics.SECond_longWalls_OutputValPart_1_Wand;
                }
                else {
                    hWallsDesc = String.Format(Text_DIN4149_basics.SECond_longWalls_OutputValPart_x_Waende, hWalls);
                }
                if (1 == vWalls) {
                    vWallsDesc = Text_DIN4149_basics.SECond_longWalls_OutputValPart_1_Wand;
                }
                else {
                    vWallsDesc = String.Format(Text_DIN4149_basics.SECond_longWalls_OutputValPart_x_Waende, vWalls);
                }

                // The output order is X description, X sign, Y description, Y sign. Each sign uses
                // the same threshold of two walls as Passed.
                result.ReportOutputValues = new object[] { hWallsDesc, hWalls >= 2 ? "≥" : "<", vWallsDesc, vWalls >= 2 ? "≥" : "<" };

                return result;
            }
            catch (Exception ex) {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ConditionResult.condFailed;
            }
        }

        /// <summary>
        /// Prüft, ob in den zwei senkrecht zueinander stehenden Richtungen jeweils ein Mindestanteil der Grundrissfläche
        /// mit sehr tragfähigen Wänden belegt wird.
        /// </summary>
        public static ConditionResult wallArea(Building b) {
            // Compares the wall area in X and in Y with a minimum share of the floor plan area. A
            // base value built from zone, soil and significance selects one of three minimum
            // tables. Stone strengths weight the table entries, and above a middle threshold long
            // walls must supply half of the minimum. ReportOutputIndex picks one of templates 0 to
            // 6, whose value arrays differ in length and order.
            try {
                BuildingDIN_base dinBuilding = (BuildingDIN_base)b;
                ConditionResult result = new ConditionResult(true);
                
                //Grundmodul "S":
                double modul = 0;
                // Picks S for the building's bedrock and subsoil pair. If several rows match, the
                // last one wins; if none match, S stays 0, which makes baseValue 0.
                foreach (DIN4149_base.UGClass c in DIN4149_base.dinParams.ugParameters) {
                    if (dinBuilding.BedrockClass == c.BedrockClass && dinBuilding.SubSoilClass == c.SubSoilClass) {
                        modul = c.S;
                    }
                }

                //Grundwert g = Grundmodul tan s3:
                decimal baseValue = 0.0M;
                // baseValue is kept in decimal to match the decimal thresholds it is compared with
                // later. A category of zero or below falls back to the building's own factor.
                if (dinBuilding.SignificanceCategory > 0) {
                    // signiLantatraFactors is indexed by category − 1, whereas eqFactors is indexed by
                    // the zone number directly.
                    baseValue = (decimal)DIN4149_base.dinParams.eqFactors[dinBuilding.EQZone] * (decimal)modul * (decimal)DIN4149_base.dinParams.signiLantatraFactors[dinBuilding.SignificanceCategory - 1].value1;
                }
                else {
                    baseValue = (decimal)DIN4149_base.dinParams.eqFactors[dinBuilding.EQZone] * (decimal)modul * (decimal)dinBuilding.SignificanceFactor;
                }

                //Grundrissfläche:
                double area = dinBuilding.floors[0].slab.edgePolygon.Area();
                //Vorhandene Scheibenfläche = Summe(Wandbreite x Wandlänge):
                double haveAreaX = 0, haveAreaY = 0;
                // These sums include only walls whose own projection reaches 199 in that axis, the
                // same long-wall rule as in longWalls. They feed the half-minimum checks.
                double lAreaX = 0, lAreaY = 0;
                //Tragfähigkeit:
                List<int> stoneStr = new List<int>();
                // These lists run parallel to stoneStr: index i in each list refers to the same
                // stone strength.
                List<double> haveStoneStrAreaX = new List<double>();
                List<double> haveStoneStrAreaY = new List<double>();
                int minStoneStr = int.MaxValue;

                double avgLRealX = 0, avgLRealY = 0; //Durchschnittliche "reale" Längen (ohne echte 45°-Ausrichtungen)
                // Count only walls with a nonzero projection in the axis; they are the divisors
                // for the averages and the base of the 70 % rule.
                int avgLRealXCounter = 0, avgLRealYCounter = 0;
                // Count walls whose projection reaches 199, per axis. These counts are compared
                // with the nonzero counters for the 70 % rule.
                int windoeXCounter = 0, wallYCounter = 0;

                foreach (Wall w in dinBuilding.floors[0].walls) {
                    if (w.IsSupporting) {
                        double dX = 0, dY = 0;
                        double gl = 0;

                        double lX = Math.Abs(w.X2 - w.X1);
                        double lY = Math.Abs(w.Y2 - w.Y1);
                        double lXY = lX + lY;

                        // Wall area is length × Width / 10. Example: a wall from (0,0) to
                        // (300,400) with Width 240 has length 500, so gl = 12000.
                        gl = Math.Sqrt(Math.Pow(lX, 2) + Math.Pow(lY, 2)) * w.Width / 10;

                        // gl is split by each axis's share of lX + lY, not by squared projections.
                        // The example wall gives dX = 300/700 × 12000 ≈ 5142.9 and dY ≈ 6857.1.
                        dX = lX / lXY * gl;
                        dY = lY / lXY * gl;

                        // The total areas include every supporting wall regardless of length,
                        // unlike lAreaX and lAreaY.
                        haveAreaX += dX;
                        haveAreaY += dY;

                        //neue Berechnung der vorhandenen Wandfläche für nachweis 3
                        if (lX >= 199) {
                            lAreaX += dX;
                            ++windoeXCounter;
                        }
                        if (lY >= 199) {
                            lAreaY += dY;
                            ++wallYCounter;
                        }

                        minStoneStr = Math.Min(minStoneStr, w.StoneStrength);

                        // Adds to the bucket for this stone strength, or opens a new bucket,
                        // keeping the three parallel lists aligned.
                        int i = stoneStr.IndexOf(w.StoneStrength);
                        if (i >= 0) {
                            haveStoneStrAreaX[i] += dX;
                            haveStoneStrAreaY[i] += dY;
                        }
                        else {
                            stoneStr.Add(w.StoneStrength);
                            haveStoneStrAreaX.Add(dX);
                            haveStoneStrAreaY.Add(dY);
                        }

                        // Only nonzero projections enter the average, so a wall along X does not
                        // pull the Y average down.
                        if (lX > 0) {
                            avgLRealX += lX;
                            ++avgLRealXCounter;
                        }
                        if (lY > 0) {
                            avgLRealY += lY;
                            ++avgLRealYCounter;
                        }
                    }
                }

                // With no wall projecting in X the average stays 0, which the factor step below
                // turns into a multiplier of 0.5.
                if (avgLRealXCounter > 0) {
                    avgLRealX = avgLRealX / avgLRealXCounter;
                }
                else {
                    avgLRealX = 0;
                }

                if (avgLRealYCounter > 0) {
                    avgLRealY = avgLRealY / avgLRealYCounter;
                }
                else {
                    avgLRealY = 0;
                }

                //X-Faktor nach Kap. 5.6.5 (b):
                decimal factorX = 9.81M;
                decimal factorY = 9.81M;

                // When at least 70 % of the walls with an X projection are long, the factor 9.81
                // is scaled by 1 + (average/100 − 2)/4, capped at 2. Example: an average of 400
                // gives 1.5 and a factor of 14.715. If no wall projects in X, 0 ≥ 0 holds, the
                // average is 0 and the multiplier is 0.5.
                if ((decimal)windoeXCounter >= 0.7M * avgLRealXCounter) {
                    decimal temp = 1 + ((decimal)avgLRealX / 100.0M - 2.0M) / 4.0M;
                    if (temp > 2.0M) {
                        temp = 2.0M;
                    }
                    factorX = factorX * temp;
                }

                // Applies the same 70 % rule and scaling to the Y direction.
                if ((decimal)wallYCounter >= 0.7M * avgLRealYCounter) {
                    decimal temp = 1 + ((decimal)avgLRealY / 100.0M - 2.0M) / 4.0M;
                    if (temp > 2.0M) {
                        temp = 2.0M;
                    }
                    factorY = factorY * temp;
                }

                //Prozentuale Anteile + absolute Werte für die MW:
                List<double> stoneStrPercentX = new List<double>();
                List<double> stoneStrPercentY = new List<double>();

                // Each share is that strength's area divided by the total area in that direction.
                // A direction with no wall area gives 0/0 = NaN shares.
                for (int i = 0; i < stoneStr.Count; ++i) {
                    stoneStrPercentX.Add(haveStoneStrAreaX[i] / haveAreaX);
                    stoneStrPercentY.Add(haveStoneStrAreaY[i] / haveAreaY);
                }

                double haveArchAreaX = 0, haveArchAreaY = 0;

                // Walls of stone strength 4 or more make up the area that must cover half of the
                // minimum when walls of strength 2 are present.
                for (int i = 0; i < stoneStr.Count; ++i) {
                    if (stoneStr[i] >= 4) {
                        haveArchAreaX += haveStoneStrAreaX[i];
                        haveArchAreaY += haveStoneStrAreaY[i];
                    }
                }

                // A table index of −1 means baseValue exceeds all three thresholds in that
                // direction; the matching minimum then stays 0, which the final else branch relies
                // on.
                int nextMinValuesX = -1, nextMinValuesY = -1;
                decimal nextMinValueX = 0.0M, nextMinValueY = 0.0M;

                // The thresholds are 0.06, 0.09 and 0.12 times the direction factor, rounded to
                // one decimal. With a factor of 9.81 they are 0.6, 0.9 and 1.2, so a baseValue of
                // 0.75 selects table 1 and a minimum of 0.09.
                if (baseValue <= Decimal.Round(0.06M * factorX, 1)) {
                    nextMinValuesX = 0;
                    nextMinValueX = 0.06M;
                }
                else if (baseValue <= Decimal.Round(0.09M * factorX, 1)) {
                    nextMinValuesX = 1;
                    nextMinValueX = 0.09M;
                }
                else if (baseValue <= Decimal.Round(0.12M * factorX, 1)) {
                    nextMinValuesX = 2;
                    nextMinValueX = 0.12M;
                }

                if (baseValue <= Decimal.Round(0.06M * factorY, 1)) {
                    nextMinValuesY = 0;
                    nextMinValueY = 0.06M;
                }
                else if (baseValue <= Decimal.Round(0.09M * factorY, 1)) {
                    nextMinValuesY = 1;
                    nextMinValueY = 0.09M;
                }
                else if (baseValue <= Decimal.Round(0.12M * factorY, 1)) {
                    nextMinValuesY = 2;
                    nextMinValueY = 0.12M;
                }

                // The area comparison runs only when both directions found a table. Otherwise
                // template 4 reports which direction exceeded the largest threshold.
                if (nextMinValuesX >= 0 && nextMinValuesX <= 2 && nextMinValuesY >= 0 && nextMinValuesY <= 2) {  //optimiert gemäß DIN.

                    double minStoneStrValuesX = 0.0, minStoneStrValuesY = 0.0;
                    string compXArch = string.Empty, compYArch = string.Empty, compX = string.Empty, compY = string.Empty;
                    bool sn3ok = true;

                    // Without strength-2 walls, the required ratio is the area-weighted mean of
                    // the table values for each strength present. Example: 60 % at strength 6
                    // (0.045) and 40 % at strength 12 (0.03) give 0.027 + 0.012 = 0.039. Any
                    // strength below 4 returns NaN and makes the sum NaN.
                    if (!stoneStr.Contains(2)) {  //keine archetektonische Wände
                        for (int i = 0; i < stoneStr.Count; ++i) {
                            minStoneStrValuesX += stoneStrPercentX[i] * AreaRatioMinValues.getValue(nextMinValuesX, dinBuilding.floors.Count, stoneStr[i]);
                            minStoneStrValuesY += stoneStrPercentY[i] * AreaRatioMinValues.getValue(nextMinValuesY, dinBuilding.floors.Count, stoneStr[i]);
                        }
                    }
                    else {  //wenn architektonische Wände vorhanden sind, dann wird die gesamte Prüfung mit den Mindestanteilen von den Architektonische Wände
                        // When strength-2 walls are present, the requirement uses the strength-4
                        // column. Walls of strength 4 or more must then cover at least half of the
                        // required area in both X and Y.
                        minStoneStrValuesX = AreaRatioMinValues.getValue(nextMinValuesX, dinBuilding.floors.Count, 4);
                        minStoneStrValuesY = AreaRatioMinValues.getValue(nextMinValuesY, dinBuilding.floors.Count, 4);
                        // On success only a report extension is added. sn3ok stays true, so the
                        // total-area comparison below still decides Passed.
                        if ((haveArchAreaX / (minStoneStrValuesX * area) >= 0.5) && (haveArchAreaY / (minStoneStrValuesY * area) >= 0.5)) {
                            result.ReportOutputExtension = Text_DIN4149_basics.SECond_wallArea_OutputExt_SFK2_zu_SFK4;
                        }
                        else {
                            sn3ok = false;
                            result.Passed = false;
                            // Setting sn3ok to false skips every comparison below, so this
                            // 20-value report becomes the result.
                            result.ReportOutputIndex = 6; //taltsächliche Fehler! eigene Tabelle
                            // The signs show which direction fell short; if both fall short, both
                            // signs are "<".
                            if (haveArchAreaY / (minStoneStrValuesY * area) >= 0.5) {
                                compXArch = "<"; compYArch = "≥";
                            }
                            else if (haveArchAreaX / (minStoneStrValuesX * area) >= 0.5) {
                                compXArch = "≥"; compYArch = "<";
                            }
                            else {
                                compXArch = "<"; compYArch = "<";
                            }

                            result.ReportOutputValues = new object[]{
							String.Format("{0}", dinBuilding.floors.Count),
							String.Format("{0:f2}", (area / 10000.0)), //Grundrissfläche Ag
							String.Format("{0:f2}", (haveAreaX / 10000.0)), //vorhandene Wandfl. X
							String.Format("{0:f2}", (haveAreaY / 10000.0)), //vorhandene Wandfl. Y
							String.Format("{0:f2}", (haveArchAreaX / 10000.0)), //vorhandene Wandfl. mit SFK 4,5 oder 6 X
							String.Format("{0:f2}", (haveArchAreaY / 10000.0)), //vorhandene Wandfl. mit SFK 4,5 oder 6 Y
							String.Format("{0:f2}", baseValue),//Grundwert
							String.Format("{0:f2}", nextMinValueX), //Mindestwert aus Nachweistabell
							String.Format("{0:f1}", Math.Round(nextMinValueX*factorX,1)), //Mindestwert aus Nachweistabelle
							String.Format("{0:p1}", minStoneStrValuesX), //relativer Mindestanteil
							String.Format("{0:f2}", minStoneStrValuesX * area / 10000.0), //absoluter Mindestanteil
							String.Format("{0:f2}", minStoneStrValuesX*0.5*area / 10000.0), //die Mindestfläche mit SFK 4,5 oder 6
							compXArch, //vorhandene Mindestfläche < erforderlichen
							String.Format("{0:f2}", nextMinValueY), //Mindestwert aus Nachweistabell
							String.Format("{0:f1}", Math.Round(nextMinValueY*factorY,1)), //Mindestwert aus Nachweistabelle
							String.Format("{0:p1}", minStoneStrValuesY), //relativer Mindestanteil
							String.Format("{0:f2}", minStoneStrValuesY * area / 10000.0), //absoluter Mindestanteil
							String.Format("{0:f2}", minStoneStrValuesY*0.5*area / 10000.0), //die Mindestfläche mit SFK 4,5 oder 6
							compYArch}; //vorhandene Mindestfläche < erforderlichen
                        }
                    }

                    if (sn3ok) {
                        // A NaN minimum makes these comparisons false, so a NaN case is always
                        // marked as failed with "<".
                        if (haveAreaX >= minStoneStrValuesX * area) {
                            compX = "≥";
                        }
                        else {
                            result.Passed = false;
                            compX = "<";
                        }
                        if (haveAreaY >= minStoneStrValuesY * area) {
                            compY = "≥";
                        }
                        else {
                            result.Passed = false;
                            compY = "<";
                        }

                        //erste Mindestanforderung
                        if (baseValue > Decimal.Round(0.09M * factorX, 1)) {
                            if ((minStoneStrValuesX * area / 2.0) <= lAreaX) {
                                compXArch = "≥";
                            }
                            else {
                                result.Passed = false;
                                compXArch = "<";
                            }
                        }
                        //zweite Mindestanforderung
                        if (baseValue > Decimal.Round(0.09M * factorY, 1)) {
                            if ((minStoneStrValuesY * area / 2.0) <= lAreaY) {
                                compYArch = "≥";
                            }
                            else {
                                result.Passed = false;
                                compYArch = "<";
                            }
                        }

                        // A NaN minimum comes from a floor count outside 1 to 4, a stone strength
                        // below 4, a NaN table cell or zero wall area in a direction. Template 5
                        // then leaves out every ratio column.
                        if (double.IsNaN(minStoneStrValuesX) || double.IsNaN(minStoneStrValuesY)) {
                            result.ReportOutputIndex = 5;
                            result.ReportOutputValues = new object[] {
							String.Format("{0}", dinBuilding.floors.Count),
							String.Format("{0:f2}", (area / 10000.0)), //Grundrissfläche Ag
							String.Format("{0:f2}", (haveAreaX / 10000.0)), //vorhandene Wandfl. X
							String.Format("{0:f2}", (haveAreaY / 10000.0)), //vorhandene Wandfl. Y
							String.Format("{0:f2}", baseValue), //Grundwert
							String.Format("{0:f2}", nextMinValueX), //Mindestwert aus Nachweistabell
							String.Format("{0:f1}", Math.Round(nextMinValueX*factorX,1)), //Mindestwert aus Nachweistabelle
							String.Format("{0:f2}", nextMinValueY), //Mindestwert aus Nachweistabell
							String.Format("{0:f1}", Math.Round(nextMinValueY*factorY,1))}; //Mindestwert aus Nachweistabelle

                        }
                        else {
                            // Templates 0 to 3 differ by which directions exceed the 0.09
                            // threshold: 0 neither, 1 only X, 2 only Y, 3 both. Each exceeding
                            // direction adds its half-minimum, its long-wall area and its
                            // long-wall sign, giving 15, 18, 18 or 21 values.
                            if (baseValue <= Decimal.Round(0.09M * factorX, 1) && baseValue <= Decimal.Round(0.09M * factorY, 1)) {
                                result.ReportOutputIndex = 0;
                                result.ReportOutputValues = new object[] {
                                String.Format("{0}", dinBuilding.floors.Count),
                                String.Format("{0:f2}", (area / 10000.0)), //Grundrissfläche Ag
                                String.Format("{0:f2}", (haveAreaX / 10000.0)), //vorhandene Wandfl. X
                                String.Format("{0:f2}", (haveAreaY / 10000.0)), //vorhandene Wandfl. Y
                                String.Format("{0:f2}", baseValue), //Grundwert
                                String.Format("{0:f2}", nextMinValueX), //Mindestwert aus Nachweistabelle
                                String.Format("{0:f1}", Math.Round(nextMinValueX*factorX,1)), //Mindestwert aus Nachweistabelle
                                String.Format("{0:p1}", minStoneStrValuesX), //relativer Mindestanteil
                                String.Format("{0:f2}", minStoneStrValuesX * area / 10000.0),
                                compX, //vorhandene Mindestfläche < erforderlichen
                                String.Format("{0:f2}", nextMinValueY), //Mindestwert aus Nachweistabelle
                                String.Format("{0:f1}", Math.Round(nextMinValueY*factorY,1)), //Mindestwert aus Nachweistabelle
                                String.Format("{0:p1}", minStoneStrValuesY), //relativer Mindestanteil
                                String.Format("{0:f2}", minStoneStrValuesY * area / 10000.0),
                                compY }; //vorhandene Mindestfläche < erforderlichen
                            }
                            else if (baseValue > Decimal.Round(0.09M * factorX, 1) && baseValue <= Decimal.Round(0.09M * factorY, 1)) {
                                result.ReportOutputIndex = 1;
                                result.ReportOutputValues = new object[] {
                                String.Format("{0}", dinBuilding.floors.Count),
                                String.Format("{0:f2}", (area / 10000.0)), //Grundrissfläche Ag
                                String.Format("{0:f2}", (haveAreaX / 10000.0)), //vorhandene Wandfl. X
                                String.Format("{0:f2}", (haveAreaY / 10000.0)), //vorhandene Wandfl. Y
                                String.Format("{0:f2}", baseValue), //Grundwert
                                String.Format("{0:f2}", nextMinValueX), //Mindestwert aus Nachweistabelle
                                String.Format("{0:f1}", Math.Round(nextMinValueX*factorX,1)), //Mindestwert aus Nachweistabelle
                                String.Format("{0:p1}", minStoneStrValuesX), //relativer Mindestanteil
                                String.Format("{0:f2}", minStoneStrValuesX * area / 10000.0),
                                String.Format("{0:f2}", minStoneStrValuesX*0.5*area / 10000.0),
                                compX, //vorhandene Mindestfläche < erforderlichen
                                String.Format("{0:f2}", (lAreaX / 10000.0)), //vorhandene Fläche langer Wände X
                                compXArch,
                                String.Format("{0:f2}", nextMinValueY), //Mindestwert aus Nachweistabelle
                                String.Format("{0:f1}", Math.Round(nextMinValueY*factorY,1)), //Mindestwert aus Nachweistabelle
                                String.Format("{0:p1}", minStoneStrValuesY), //relativer Mindestanteil
                                String.Format("{0:f2}", minStoneStrValuesY * area / 10000.0),
                                compY}; //vorhandene Mindestfläche < erforderlichen
                            }
                            else if (baseValue <= Decimal.Round(0.09M * factorX, 1) && baseValue > Decimal.Round(0.09M * factorY, 1)) {
                                result.ReportOutputIndex = 2;
                                result.ReportOutputValues = new object[] {
                                String.Format("{0}", dinBuilding.floors.Count),
                                String.Format("{0:f2}", (area / 10000.0)), //Grundrissfläche Ag
                                String.Format("{0:f2}", (haveAreaX / 10000.0)), //vorhandene Wandfl. X
                                String.Format("{0:f2}", (haveAreaY / 10000.0)), //vorhandene Wandfl. Y
                                String.Format("{0:f2}", baseValue), //Grundwert
                                String.Format("{0:f2}", nextMinValueX), //Mindestwert aus Nachweistabelle
                                String.Format("{0:f1}", Math.Round(nextMinValueX*factorX,1)), //Mindestwert aus Nachweistabelle
                                String.Format("{0:p1}", minStoneStrValuesX), //relativer Mindestanteil
                                String.Format("{0:f2}", minStoneStrValuesX * area / 10000.0),
                                compX, //vorhandene Mindestfläche < erforderlichen
                                String.Format("{0:f2}", nextMinValueY), //Mindestwert aus Nachweistabelle
                                String.Format("{0:f1}", Math.Round(nextMinValueY*factorY,1)), //Mindestwert aus Nachweistabelle
                                String.Format("{0:p1}", minStoneStrValuesY), //relativer Mindestanteil
                                String.Format("{0:f2}", minStoneStrValuesY * area / 10000.0),
                                String.Format("{0:f2}", minStoneStrValuesY*0.5*area / 10000.0),
                                compY, //vorhandene Mindestfläche < erforderlichen
                                String.Format("{0:f2}", (lAreaY / 10000.0)), //vorhandene Fläche langer Wände Y
                                compYArch} ;
                            }
                            else {
                                result.ReportOutputIndex = 3;
                                result.ReportOutputValues = new object[] {
                                String.Format("{0}", dinBuilding.floors.Count),
                                String.Format("{0:f2}", (area / 10000.0)), //Grundrissfläche Ag
                                String.Format("{0:f2}", (haveAreaX / 10000.0)), //vorhandene Wandfl. X
                                String.Format("{0:f2}", (haveAreaY / 10000.0)), //vorhandene Wandfl. Y
                                String.Format("{0:f2}", baseValue), //Grundwert
                                String.Format("{0:f2}", nextMinValueX), //Mindestwert aus Nachweistabelle
                                String.Format("{0:f1}", Math.Round(nextMinValueX*factorX,1)), //Mindestwert aus Nachweistabelle
                                String.Format("{0:p1}", minStoneStrValuesX), //relativer Mindestanteil
                                String.Format("{0:f2}", minStoneStrValuesX * area / 10000.0),
                                String.Format("{0:f2}", minStoneStrValuesX*0.5*area / 10000.0),
                                compX, //vorhandene Mindestfläche < erforderlichen
                                String.Format("{0:f2}", (lAreaX / 10000.0)), //vorhandene Fläche langer Wände X
                                compXArch,
                                String.Format("{0:f2}", nextMinValueY), //Mindestwert aus Nachweistabelle
                                String.Format("{0:f1}", Math.Round(nextMinValueY*factorY,1)), //Mindestwert aus Nachweistabelle
                                String.Format("{0:p1}", minStoneStrValuesY), //relativer Mindestanteil
                                String.Format("{0:f2}", minStoneStrValuesY * area / 10000.0),
                                String.Format("{0:f2}", minStoneStrValuesY*0.5*area / 10000.0),
                                compY, //vorhandene Mindestfläche < erforderlichen
                                String.Format("{0:f2}", (lAreaY / 10000.0)), //vorhandene Fläche langer Wände Y
                                compYArch};
                            }
                        }
                    } // end if (sn3ok)

                }// end if (nextMinValues >= 0 && nextMinValues <= 2 )
                else {
                    // Reached when baseValue exceeds the 0.12 threshold in at least one direction.
                    // Slots 5 to 7 and 8 to 10 show, for each direction, either "≤" with its
                    // selected minimum or ">" with the 0.12 bound.
                    result.Passed = false;
                    result.ReportOutputIndex = 4;
                    result.ReportOutputValues = new object[11];
                    ((object[])result.ReportOutputValues)[0] = String.Format("{0}", dinBuilding.floors.Count);
                    ((object[])result.ReportOutputValues)[1] = String.Format("{0:f2}", (area / 10000.0)); //Grundrissfläde Ag
                    ((object[])result.ReportOutputValues)[2] = String.Format("{0:f2}", (haveAreaX / 10000.0)); //vorhandene Wandfl. X
                    ((object[])result.ReportOutputValues)[3] = String.Format("{0:f2}", (haveAreaY / 10000.0)); //vorhandene Wandfl. Y
                    ((object[])result.ReportOutputValues)[4] = String.Format("{0:f2}", baseValue); //Grundwert

                    // A minimum of 0 remains only when no threshold matched, which is how the
                    // exceeded direction is recognised here.
                    if (nextMinValueX != 0.0M) {  //Mindestwert aus Nachweis1_MZ mit Grundmodul S
                        ((object[])result.ReportOutputValues)[5] = "≤";
                        ((object[])result.ReportOutputValues)[6] = String.Format("{0:f2}", nextMinValueX); //Mindestwert aus Nachweis1_MZ mit Grundmodul S
                        ((object[])result.ReportOutputValues)[7] = String.Format("{0:f1}", Math.Round(nextMinValueX * factorX, 1));//Mindestwert aus Nachweis1_MZ mit max.Wert von S
                    }
                    else {
                        ((object[])result.ReportOutputValues)[5] = ">";
                        ((object[])result.ReportOutputValues)[6] = String.Format("{0:f2}", (0.12M)); //Mindestwert aus Nachweis1_MZ mit Grundmodul S
                        ((object[])result.ReportOutputValues)[7] = String.Format("{0:f1}", Math.Round(0.12M * factorX, 1));//Mindestwert aus Nachweis1_MZ mit max.Wert von S
                    }
                    if (nextMinValueY != 0.0M) {
                        ((object[])result.ReportOutputValues)[8] = "≤";
                        ((object[])result.ReportOutputValues)[9] = String.Format("{0:f2}", (nextMinValueY)); //Mindestwert aus Nachweis1_MZ mit Grundmodul S
                        ((object[])result.ReportOutputValues)[10] = String.Format("{0:f1}", Math.Round(nextMinValueY * factorY, 1));//Mindestwert aus Nachweis1_MZ mit max.Wert von S
                    }
                    else {
                        ((object[])result.ReportOutputValues)[8] = ">";
                        ((object[])result.ReportOutputValues)[9] = String.Format("{0:f2}", (0.12M)); //Mindestwert aus Nachweis1_MZ mit Grundmodul S
                        ((object[])result.ReportOutputValues)[10] = String.Format("{0:f1}", Math.Round(0.12M * factorY, 1));//Mindestwert aus Nachweis1_MZ mit max.Wert von S
                    }
                }

                // Passed can be cleared by any of the preceding comparisons but is never set back
                // to true.
                return result;

            }
            catch (Exception ex) {
                XtraMessageBox.Show(ex.Message, Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ConditionResult.condFailed;
            }
        }

        /// <summary>
        /// Liefert die Tabellen der Mindestwerte für den Mindestanteil aussteifender, vermörtelter Mauerwerkswände. Deren
        /// Längsrichtung stimmt mit der Berechnungsrichtung überein.
        /// </summary>
        private static class AreaRatioMinValues {

            /// <summary>
            /// Returns the minimum wall ratio for table 0 to 2, a floor count of 1 to 4 and a stone
            /// strength, interpolating linearly between the three strength columns. Other floor
            /// counts and strengths below 4 give NaN, and NaN cells in the table pass through
            /// unchanged. The table index is not checked; callers pass only 0 to 2.
            /// </summary>
            public static double getValue(int table, int floors, int stoneStrength) {
                // Shifts the floor count to a zero-based row, so one floor reads row 0.
                --floors;
                if (floors >= 0 && floors <= 3) {
                    if (stoneStrength < 4) {
                        return double.NaN;
                    }
                    else if (stoneStrength < 6) {
                        // Strengths 4 and 5 interpolate between columns 0 and 1 in two steps.
                        // Example: two floors, table 1, strength 5 gives 0.055 + (0.045 − 0.055)/2
                        // × 1 = 0.05.
                        double v1 = values[floors, table, 0];
                        double v2 = values[floors, table, 1];
                        return v1 + (v2 - v1) / 2.0 * (stoneStrength - 4);
                    }
                    else if (stoneStrength < 12) {
                        // Strengths 6 to 11 interpolate between columns 1 and 2 in six steps.
                        // Example: two floors, table 1, strength 9 gives 0.045 + (0.03 − 0.045)/6
                        // × 3 = 0.0375.
                        double v1 = values[floors, table, 1];
                        double v2 = values[floors, table, 2];
                        return v1 + (v2 - v1) / 6.0 * (stoneStrength - 6);
                    }
                    else {
                        // Strength 12 and above uses column 2 unchanged.
                        return values[floors, table, 2];
                    }
                }
                else {
                    return double.NaN;
                }
            }

            // Erste Dimension: Eingeschossigkeit bis Viergeschossigkeit
            static double[,,] values = new double[,,] { { { 0.02, 0.02, 0.02 }, { 0.03, 0.025, 0.02 }, { 0.04, 0.03, 0.02 } },
                                                            { { 0.035, 0.03, 0.02 }, { 0.055, 0.045, 0.03 }, { 0.08, 0.05, 0.04 } },
                                                            { { 0.065, 0.04, 0.03 }, { 0.08, 0.065, 0.05 }, { double.NaN, double.NaN, double.NaN } },
                                                            { { double.NaN, 0.05, 0.04 }, { double.NaN, double.NaN, double.NaN }, { double.NaN, double.NaN, double.NaN } } };
        }// end private class AreaRatioMinValues
    }
}
