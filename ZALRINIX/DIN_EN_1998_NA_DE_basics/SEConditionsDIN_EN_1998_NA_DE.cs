/*
 * Runs a set of building rule checks. Each check is a static method that takes a Building and
 * fills a ConditionResult for a report: the Passed flag, a ReportOutputIndex that picks a report
 * variant, and a ReportOutputValues array of formatted numbers and comparison symbols. Most
 * geometric checks read only floors[0]: the bounding box of its slab edge polygon, its supporting
 * walls and its floor height. The UsedNorm setter must be given a norm before wallArea,
 * effectiveThickness or effectiveLength run, because they read its SeConditions and dialog
 * factories. Every check catches any exception, shows its message in an error box and returns
 * ConditionResult.condFailed; rowHouseCheckNeeded returns false instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data;
using ZALRINIX;
using DevExpress.XtraEditors;
using ZALRINIX.SplinedLine;
using System.Drawing;
using System.Windows.Forms;

namespace ZALRINIX
{
    public static class SEConditionsDIN_EN_1998_NA_DE
    {
        /// <summary>
        /// Holds whatever was last written through SingleFloorPlan. There is no getter, so callers
        /// can only set it.
        /// </summary>
        static bool sfp;
        /// <summary>
        /// Shared by all checks and set through UsedNorm. It is null until a caller assigns it, and
        /// in that state the checks that read it fall into their catch block.
        /// </summary>
        static DIN_EN_1998_NA_DE_basics usedNorm;

        public static bool SingleFloorPlan
        {
            set
            {
                sfp = value;
            }
        }
        public static DIN_EN_1998_NA_DE_basics UsedNorm
        {
            set
            {
                usedNorm = value;
            }
        }

        /// <summary>
        /// Looks up minimum ratios of wall area to floor area for wallArea. The columns stand for
        /// stone strength 4, 6 and 12, as the spans 2 and 6 used in getValue show. NaN marks a
        /// combination that has no value.
        /// </summary>
        static class AreaRatioMinValues
        {
            /// <summary>
            /// The first index is the storey count minus one (1 to 4 storeys), the second is the
            /// table (0 to 2) that wallArea picks from rf, and the third is the strength column.
            /// </summary>
            static double[,,] values = new double[4, 3, 3]
            {
                { {0.02, 0.02, 0.02},
                      {0.03, 0.025, 0.02},
                      {0.04, 0.03, 0.02} },
                { {0.035, 0.03, 0.02},
                      {0.055, 0.045, 0.03} ,
                      {0.08, 0.05, 0.04} },
                { {0.065, 0.04, 0.03},
                      {0.08, 0.065, 0.05},
                      {double.NaN, double.NaN, double.NaN} },
                { {double.NaN, 0.05, 0.04},
                      {double.NaN, double.NaN, double.NaN},
                       {double.NaN, double.NaN, double.NaN} }
            };
            /// <summary>
            /// Gets the ratio for strengths between the columns by straight-line interpolation.
            /// Below strength 4, and for storey counts outside 1 to 4, the result is NaN, and that
            /// NaN carries through every sum that uses it.
            /// </summary>
            public static double getValue(int table, int floors, int stoneStrength)
            {
                // Turns the 1-based storey count into the first array index, so a one-storey
                // building reads row 0.
                floors--;
                if (floors >= 0 && floors <= 3)
                {
                    // Strengths 0 to 3 have no column, so the result is NaN. wallArea later sees
                    // this through double.IsNaN.
                    if (stoneStrength < 4)
                    {
                        return double.NaN;
                    }
                    // Interpolates between column 0 (strength 4) and column 1 (strength 6). For
                    // two floors and table 1, strength 5 gives 0.055 + (0.045 − 0.055) / 2 × 1 =
                    // 0.050. Strength 4 returns column 0 exactly.
                    if (stoneStrength < 6)
                    {
                        double v1 = values[floors, table, 0];
                        double v2 = values[floors, table, 1];
                        return v1 + (v2 - v1) / 2.0 * (stoneStrength - 4);
                    }
                    // Interpolates between column 1 (strength 6) and column 2 (strength 12) across
                    // 6 steps. For the same row, strength 8 gives 0.045 + (0.03 − 0.045) / 6 × 2 =
                    // 0.040. Strength 6 returns column 1 exactly.
                    if (stoneStrength < 12)
                    {
                        double v2 = values[floors, table, 1];
                        double v3 = values[floors, table, 2];
                        return v2 + (v3 - v2) / 6.0 * (stoneStrength - 6);
                    }
                    // Strength 12 and above stays flat at the last column, for example 0.03 in
                    // that row.
                    return values[floors, table, 2];
                }
                // Reached for 0 floors or for 5 and more, so that check gets NaN.
                return double.NaN;
            }
        }

        /// <summary>
        /// Compares the number of floors with a limit that depends on EQZone and on either the
        /// significance category or the significance factor. Any zone or category that no branch
        /// covers leaves the result failed.
        /// </summary>
        public static ConditionResult maxFloors(Building b)
        {
            try
            {
                BuildingDIN_EN_1998_NA_DE_base bldg = (BuildingDIN_EN_1998_NA_DE_base)b;
                // Starts as failed, so only the zone branches below can set Passed, and only when
                // the floor count fits their limit.
                ConditionResult result = new ConditionResult(false);
                // Report slots: 0 is the floor count, 1 is the allowed maximum or the "not
                // allowed" text, 2 is the zone, 3 is the category or factor, and 4 is the
                // comparison symbol.
                result.ReportOutputValues = new object[5];
                result.ReportOutputValues[0] = bldg.floors.Count;
                result.ReportOutputValues[1] = Properties.Text_DIN_EN_1998_NA_DE_basics.SECond_maxFloors_OutputVal_nicht_zulaessig;
                result.ReportOutputValues[2] = bldg.EQZone;
                // A positive category is shown through signiLantatra2Roman with report variant 0.
                // Category 0 or below shows the raw SignificanceFactor with variant 1.
                if (bldg.SignificanceCategory > 0)
                {
                    result.ReportOutputIndex = 0;
                    result.ReportOutputValues[3] = DIN_EN_1998_basics.signiLantatra2Roman(bldg.SignificanceCategory);
                }
                else
                {
                    result.ReportOutputIndex = 1;
                    result.ReportOutputValues[3] = bldg.SignificanceFactor;
                }
                // For a zone other than 1, 2 or 3, slot 1 keeps the "not allowed" text and Passed
                // stays false.
                switch (bldg.EQZone)
                {
                    case 1:
                        // Zone 1 allows 4 floors for categories 1 to 3. In the factor path
                        // (category 0), the factor must not exceed signiLantatraFactors[2], the
                        // entry that wallArea reads for category 3. Five floors in this zone fail,
                        // and the limit is still shown as 4.
                        if (bldg.SignificanceCategory > 0 && bldg.SignificanceCategory <= 3)
                        {
                            result.ReportOutputValues[1] = 4;
                            if (b.floors.Count <= 4)
                                result.Passed = true;
                        }
                        else if (bldg.SignificanceCategory == 0 &&
                            bldg.SignificanceFactor <= DIN_EN_1998_NA_DE_basics.ec8nadeParams.signiLantatraFactors[2])
                        {
                            result.ReportOutputValues[1] = 4;
                            if (b.floors.Count <= 4)
                                result.Passed = true;
                        }
                        break;
                    case 2:
                        // Zone 2 allows 3 floors for categories 1 and 2, or for a factor up to
                        // signiLantatraFactors[1], the entry that wallArea reads for category 2.
                        // Category 3 or higher matches neither path and fails.
                        if (bldg.SignificanceCategory > 0 && bldg.SignificanceCategory <= 2)
                        {
                            result.ReportOutputValues[1] = 3;
                            if (b.floors.Count <= 3)
                                result.Passed = true;
                        }
                        else if (bldg.SignificanceCategory == 0 &&
                            bldg.SignificanceFactor <= DIN_EN_1998_NA_DE_basics.ec8nadeParams.signiLantatraFactors[1])
                        {
                            result.ReportOutputValues[1] = 3;
                            if (b.floors.Count <= 3)
                                result.Passed = true;
                        }
                        break;
                    case 3:
                        // Zone 3 uses the same category and factor limits as zone 2 but allows
                        // only 2 floors.
                        if (bldg.SignificanceCategory > 0 && bldg.SignificanceCategory <= 2)
                        {
                            result.ReportOutputValues[1] = 2;
                            if (b.floors.Count <= 2)
                                result.Passed = true;
                        }
                        else if (bldg.SignificanceCategory == 0 &&
                            bldg.SignificanceFactor <= DIN_EN_1998_NA_DE_basics.ec8nadeParams.signiLantatraFactors[1])
                        {
                            result.ReportOutputValues[1] = 2;
                            if (b.floors.Count <= 2)
                                result.Passed = true;
                        }
                        break;
                }
                // The symbol follows Passed alone. A case without a limit therefore shows ">" next
                // to the "not allowed" text.
                if (result.Passed)
                    result.ReportOutputValues[4] = "≤";
                else
                    result.ReportOutputValues[4] = ">";
                return result;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ConditionResult.condFailed;
            }
        }
        /// <summary>
        /// Checks how compact the floor plan is. The ratio of the shorter to the longer side of the
        /// bounding box of the first floor's slab must be at least 0.25.
        /// </summary>
        public static ConditionResult compactFloorPlan(Building b)
        {
            try
            {
                ConditionResult result = new ConditionResult(true);
                result.ReportOutputValues = new object[2];

                double a;
                // maxX/maxY start at 0 and minX/minY at double.MaxValue. The loop narrows them to
                // the bounding box of the slab edge polygon.
                double maxX = 0, maxY = 0, minX = double.MaxValue, minY = double.MaxValue;
                foreach (PointF p in b.floors[0].slab.edgePolygon)
                {
                    maxX = Math.Max(maxX, p.X);
                    maxY = Math.Max(maxY, p.Y);
                    minX = Math.Min(minX, p.X);
                    minY = Math.Min(minY, p.Y);
                }
                double xLength = maxX - minX;
                double yLength = maxY - minY;
                // Always divides the shorter side by the longer, so a lies between 0 and 1. A plan
                // of 800 × 2400 gives 0.333 and passes. A plan of 500 × 2400 gives 0.208 and
                // fails.
                if (xLength < yLength)
                    a = xLength / yLength;
                else
                    a = yLength / xLength;
                result.ReportOutputValues[0] = string.Format("{0:f3}", a);
                // A side of zero gives 0, and two zero sides give NaN. Both fail this test,
                // because any comparison with NaN is false.
                if (a >= 0.25)
                {
                    result.Passed = true;
                    result.ReportOutputValues[1] = "≥";
                }
                else
                {
                    result.Passed = false;
                    result.ReportOutputValues[1] = "<";
                }
                return result;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ConditionResult.condFailed;
            }
        }
        /// <summary>
        /// Checks that each plan direction has at least two long supporting walls whose positions
        /// are spread far enough apart. If too few single walls qualify, collinear shorter walls
        /// are merged into wall lines and used instead.
        /// </summary>
        public static ConditionResult parallelWalls(Building b)
        {
            try
            {
                ConditionResult result = new ConditionResult(true);
                // Report slots: 0 and 1 are the plan extents; 2 to 7 cover walls running along X
                // (count, symbol, minimum length, spread, symbol, maximum distance); 8 to 13 cover
                // walls along Y in the same order; 14 and 15 hold the merged-wall notes; 16 holds
                // the extra note.
                result.ReportOutputValues = new object[17];

                double maxX = 0, maxY = 0, minX = double.MaxValue, minY = double.MaxValue;
                foreach (PointF p in b.floors[0].slab.edgePolygon)
                {
                    maxX = Math.Max(maxX, p.X);
                    maxY = Math.Max(maxY, p.Y);
                    minX = Math.Min(minX, p.X);
                    minY = Math.Min(minY, p.Y);
                }
                // For a plan of 1000 × 800 these give minYWallLength 300 and minXWallLength 240.
                // They also give the distance limits maxYDistance 600 and maxXDistance 750. Each
                // length limit depends on the extent along the wall's own direction. Each distance
                // limit depends on the perpendicular extent, across which the walls are spread.
                double minYWallLength = 0.30 * (maxX - minX);
                double minXWallLength = 0.30 * (maxY - minY);
                double maxYDistance = 0.75 * (maxY - minY);
                double maxXDistance = 0.75 * (maxX - minX);

                // Extents and limits are divided by 100 only for display. All comparisons use the
                // raw values.
                result.ReportOutputValues[0] = string.Format("{0:f3}", (maxX - minX) / 100);
                result.ReportOutputValues[1] = string.Format("{0:f3}", (maxY - minY) / 100);
                result.ReportOutputValues[4] = string.Format("{0:f3}", minYWallLength / 100);
                result.ReportOutputValues[10] = string.Format("{0:f3}", minXWallLength / 100);
                result.ReportOutputValues[7] = string.Format("{0:f3}", maxYDistance / 100);
                result.ReportOutputValues[13] = string.Format("{0:f3}", maxXDistance / 100);
                // Slot 16 is preset to an empty string, so the report always has a value there
                // even when no note is added.
                result.ReportOutputValues[16] = "";

                // Despite the names, xWalls collects the Y positions of walls that run along X (Y1
                // == Y2), and yWalls collects the X positions of walls that run along Y.
                List<double> xWalls = new List<double>();
                List<double> yWalls = new List<double>();
                // fitting1 and fitting2 record whether at least one wall counted in that direction
                // reaches a length-to-height ratio of 0.54.
                bool fitting1 = false, fitting2 = false;


                // Horizontal walls (Y1 == Y2) are grouped into yWallsSplitted and vertical walls
                // into xWallsSplitted. The matching position lists hold each group's rounded
                // centre, so the same line is not stored twice.
                List<SplitWall> xWallsSplitted = new List<SplitWall>();
                List<double> xWallsSplittedPositions = new List<double>();
                List<SplitWall> yWallsSplitted = new List<SplitWall>();
                List<double> yWallsSplittedPositions = new List<double>();

                foreach (Wall w in b.floors[0].walls)
                {
                    // A seed wall must be horizontal and supporting, with Length / floor Height of
                    // at least 0.27. Shorter walls never start or join a group.
                    if (w.Y1 == w.Y2 && w.IsSupporting && w.Length / b.floors[0].Height >= 0.27)
                    {
                        SplitWall oneXWall = new SplitWall();
                        oneXWall.walls.Add(w);
                        // plus is the lower and minus the upper edge of the band. They sit at half
                        // the thickness around Y1, with Width / 10 as the thickness on the
                        // coordinate scale. A wall at Y = 500 with Width 240 gives the band 488 to
                        // 512.
                        double plus = w.Y1 - w.Width / 10 / 2;
                        double minus = w.Y1 + w.Width / 10 / 2;
                        double gesamtlaenge = w.Length;
                        // Runs the inner scan once for each wall on the floor. A wall that only
                        // touches the band after it has widened still joins: if A overlaps B and B
                        // overlaps C, then C is picked up on a later pass even if it came first in
                        // the list.
                        foreach (Wall w2Pass in b.floors[0].walls)
                        {
                            foreach (Wall w3 in b.floors[0].walls)
                            {
                                if (w3.IsSupporting && w3.Y1 == w3.Y2 &&
                                    w3 != w && w3.Length / b.floors[0].Height >= 0.27)
                                {
                                    // Both edges of the candidate are offset by half the seed
                                    // wall's width, not w3's own. A candidate at Y = 510 in the
                                    // example above gives 498 to 522.
                                    double w3Y1 = w3.Y1 - w.Width / 10 / 2;
                                    double w3Y2 = w3.Y1 + w.Width / 10 / 2;
                                    // The candidate joins when either of its edges lies inside the
                                    // current band. Touching edges count, because both bounds are
                                    // inclusive.
                                    if ((w3Y1 >= plus && w3Y1 <= minus) ||
                                        (w3Y2 >= plus && w3Y2 <= minus))
                                    {
                                        // The Contains check stops a wall found again on a later
                                        // pass from being added or counted in gesamtlaenge a
                                        // second time.
                                        if (!oneXWall.walls.Contains(w3))
                                        {
                                            oneXWall.walls.Add(w3);
                                            gesamtlaenge += w3.Length;
                                            // The band grows to cover the joined wall. After 498
                                            // to 522 joins 488 to 512, the band is 488 to 522.
                                            plus = Math.Min(plus, w3Y1);
                                            minus = Math.Max(minus, w3Y2);
                                        }
                                    }
                                }
                            }
                        }
                        // The group position is the band centre rounded to one decimal: (522 −
                        // 488) / 2 + 488 = 505.0.
                        double y1 = Math.Round((minus - plus) / 2 + plus, 1);
                        // Every member wall rebuilds its own group, which usually has the same
                        // band. Only the first group with a given rounded centre is kept.
                        if (!yWallsSplittedPositions.Contains(y1))
                        {
                            yWallsSplittedPositions.Add(y1);
                            oneXWall.length = gesamtlaenge;
                            oneXWall.pos = y1;
                            yWallsSplitted.Add(oneXWall);
                        }
                    }
                }

                // Does the same grouping for vertical walls, using X coordinates, and stores the
                // groups in xWallsSplitted.
                foreach (Wall w in b.floors[0].walls)
                {
                    if (w.X1 == w.X2 && w.IsSupporting && w.Length / b.floors[0].Height >= 0.27)
                    {
                        SplitWall oneYWall = new SplitWall();
                        oneYWall.walls.Add(w);
                        double plus = w.X1 - w.Width / 10 / 2;
                        double minus = w.X1 + w.Width / 10 / 2;
                        double gesamtlaenge = w.Length;
                        foreach (Wall w2Pass in b.floors[0].walls)
                        {
                            foreach (Wall w3 in b.floors[0].walls)
                            {
                                if (w3.IsSupporting && w3.X1 == w3.X2 &&
                                    w3 != w && w3.Length / b.floors[0].Height >= 0.27)
                                {
                                    double w3X1 = w3.X1 - w.Width / 10 / 2;
                                    double w3X2 = w3.X1 + w.Width / 10 / 2;
                                    if ((w3X1 >= plus && w3X1 <= minus) ||
                                        (w3X2 >= plus && w3X2 <= minus))
                                    {
                                        if (!oneYWall.walls.Contains(w3))
                                        {
                                            oneYWall.walls.Add(w3);
                                            gesamtlaenge += w3.Length;
                                            plus = Math.Min(plus, w3X1);
                                            minus = Math.Max(minus, w3X2);
                                        }
                                    }
                                }
                            }
                        }
                        double x1 = Math.Round((minus - plus) / 2 + plus, 1);
                        if (!xWallsSplittedPositions.Contains(x1))
                        {
                            xWallsSplittedPositions.Add(x1);
                            oneYWall.length = gesamtlaenge;
                            oneYWall.pos = x1;
                            xWallsSplitted.Add(oneYWall);
                        }
                    }
                }

                yWallsSplittedPositions.Clear();
                xWallsSplittedPositions.Clear();

                // Drops groups with a single wall, since they are not a merged line. Also drops
                // groups whose summed length does not exceed the 30% limit, so only merged lines
                // longer than that limit are left as fallback.
                List<SplitWall> removeThese = new List<SplitWall>();
                foreach (SplitWall sw in yWallsSplitted)
                {
                    if (sw.walls.Count == 1)
                    {
                        removeThese.Add(sw);
                        continue;
                    }
                    if (sw.length <= minYWallLength)
                        removeThese.Add(sw);
                }
                foreach (SplitWall sw in removeThese)
                {
                    yWallsSplitted.Remove(sw);
                }
                removeThese = new List<SplitWall>();
                foreach (SplitWall sw in xWallsSplitted)
                {
                    if (sw.walls.Count == 1)
                    {
                        removeThese.Add(sw);
                        continue;
                    }
                    if (sw.length <= minXWallLength)
                        removeThese.Add(sw);
                }
                foreach (SplitWall sw in removeThese)
                {
                    xWallsSplitted.Remove(sw);
                }

                // A single supporting wall counts when it is longer than the 30% limit for its
                // direction. Its fixed coordinate goes into the list used for the spread.
                foreach (Wall w in b.floors[0].walls)
                {
                    if (w.IsSupporting)
                    {
                        if (w.Y1 == w.Y2)
                        {
                            if (w.Length > minYWallLength)
                            {
                                xWalls.Add(w.Y1);
                                // 0.54 is twice the 0.27 ratio that walls need to join a group.
                                if (w.Length / b.floors[0].Height >= 0.54)
                                    fitting1 = true;
                            }
                        }
                        else if (w.X1 == w.X2)
                        {
                            if (w.Length > minXWallLength)
                            {
                                yWalls.Add(w.X1);
                                if (w.Length / b.floors[0].Height >= 0.54)
                                    fitting2 = true;
                            }
                        }
                    }
                }

                // Used only when fewer than two single walls qualify along X. The centres of all
                // remaining groups are then added, and fitting1 is judged by a group's summed
                // length.
                if (xWalls.Count < 2 && yWallsSplitted.Count != 0)
                {
                    foreach (SplitWall sw in yWallsSplitted)
                    {
                        xWalls.Add(sw.pos);
                        foreach (Wall w in sw.walls)
                        {
                            if (sw.length / b.floors[0].Height >= 0.54)
                                fitting1 = true;
                        }
                    }
                    // Marks in the report that merged walls were used for this direction.
                    result.ReportOutputValues[14] = Properties.Text_DIN_EN_1998_NA_DE_basics.SECond_parallelWalls_OutputVal_discontinuedWalls;
                }
                if (yWalls.Count < 2 && xWallsSplitted.Count != 0)
                {
                    foreach (SplitWall sw in xWallsSplitted)
                    {
                        yWalls.Add(sw.pos);
                        foreach (Wall w in sw.walls)
                        {
                            if (sw.length / b.floors[0].Height >= 0.54)
                                fitting2 = true;
                        }
                    }
                    result.ReportOutputValues[15] = Properties.Text_DIN_EN_1998_NA_DE_basics.SECond_parallelWalls_OutputVal_discontinuedWalls;
                }

                // Writes the singular text for exactly one wall. Any other count, including 0, is
                // formatted into the plural text.
                string w1 = xWalls.Count == 1 ? Properties.Text_DIN_EN_1998_NA_DE_basics.SECond_parallelWalls_OutputValPart_1_Wand : string.Format(Properties.Text_DIN_EN_1998_NA_DE_basics.SECond_parallelWalls_OutputValPart_x_Waende, xWalls.Count);
                result.ReportOutputValues[2] = w1;
                string w2 = yWalls.Count == 1 ? Properties.Text_DIN_EN_1998_NA_DE_basics.SECond_parallelWalls_OutputValPart_1_Wand : string.Format(Properties.Text_DIN_EN_1998_NA_DE_basics.SECond_parallelWalls_OutputValPart_x_Waende, yWalls.Count);
                result.ReportOutputValues[8] = w2;

                // The spread is the largest distance between any two positions in a direction,
                // which is the same as max minus min. For positions 0, 450 and 900 it is 900. It
                // stays 0 when fewer than two positions exist.
                double x = 0, y = 0;
                if (xWalls.Count >= 2)
                {
                    for (int ix = 0; ix < xWalls.Count; ix++)
                    {
                        for (int jx = ix + 1; jx < xWalls.Count; jx++)
                        {
                            x = Math.Max(x, Math.Abs(xWalls[ix] - xWalls[jx]));
                        }
                    }
                }
                if (yWalls.Count >= 2)
                {
                    for (int iy = 0; iy < yWalls.Count; iy++)
                    {
                        for (int jy = iy + 1; jy < yWalls.Count; jy++)
                        {
                            y = Math.Max(y, Math.Abs(yWalls[iy] - yWalls[jy]));
                        }
                    }
                }

                result.ReportOutputValues[5] = string.Format("{0:f3}", x / 100);
                result.ReportOutputValues[6] = x <= maxYDistance ? "≤" : ">";

                result.ReportOutputValues[11] = string.Format("{0:f3}", y / 100);
                result.ReportOutputValues[12] = y <= maxXDistance ? "≤" : ">";

                // A direction fails when it has fewer than two walls or none reaches 0.54. Slots 3
                // and 9 show "<" for that case.
                if (xWalls.Count < 2 || !fitting1)
                {
                    result.Passed = false;
                    result.ReportOutputValues[3] = "<";
                }
                else
                {
                    result.ReportOutputValues[3] = "≥";
                }
                if (yWalls.Count < 2 || !fitting2)
                {
                    result.Passed = false;
                    result.ReportOutputValues[9] = "<";
                }
                else
                {
                    result.ReportOutputValues[9] = "≥";
                }
                // Passed is set false when either spread stays within 75% of the plan extent. The
                // report symbols in slots 6 and 12 use the same comparisons.
                if ((x <= maxYDistance || y <= maxXDistance))
                {
                    result.Passed = false;
                }

                // The note is added only when a direction has two or more walls but none of them
                // reaches the 0.54 ratio.
                if (((xWalls.Count > 1) && (!fitting1)) || ((yWalls.Count > 1) && (!fitting2)))
                    result.ReportOutputValues[16] = "\nNicht jede Richtung weist eine Schubwand der Länge l_W auf, die dem doppelten Mindestwert von l_W/h = 0,27 entspricht.";

                return result;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ConditionResult.condFailed;
            }
        }
        /// <summary>
        /// Compares the mass of the top floor with that of the first floor. Both use the first
        /// floor's walls, supports, height and net slab area, and differ only in the slab
        /// SelfWeight. A relative difference above 20% fails.
        /// </summary>
        public static ConditionResult massDiff(Building b)
        {
            try
            {
                ConditionResult result = new ConditionResult(true);
                double wallWeight = 0;
                double resultFloorWeight = 0;
                double floor0Weight = 0;
                // With a single floor the check passes, using report variant 1 and no values.
                if (b.floors.Count > 1)
                {
                    result.ReportOutputIndex = 0;
                    result.ReportOutputValues = new object[6];
                    result.ReportOutputValues[0] = b.floors.Count;
                    result.ReportOutputValues[2] = b.floors.Count - 1;

                    // Berücksichtigt werden Eigengewicht von Wänden und Deckenplatte abzüglich Öffnungen
                    foreach (Wall w in b.floors[0].walls)
                    {
                        // Wall volume times density, divided by 1000. For Length 500, Width 240,
                        // Height 275 and density 1800: 5 × 0.24 × 2.75 × 1.8 = 5.94.
                        wallWeight += w.Length / 100 * (w.Width / 1000.0) * (b.floors[0].Height / 100) *
                            Convert.ToDouble(w.Material[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]) / 1000.0;
                    }
                    foreach (Support s in b.floors[0].supports)
                    {
                        // Supports use their cross-section Area divided by 1,000,000 in place of
                        // length × width.
                        wallWeight += (s.Area / 1000000) * (b.floors[0].Height / 100) *
                            Convert.ToDouble(s.Material[Properties.Text_NoTranslation.MaterialProperty_Rohdichte]) / 1000.0;
                    }
                    // Opening areas are subtracted from the slab polygon before the slab weight is
                    // added.
                    double area = b.floors[0].slab.edgePolygon.Area();
                    foreach (Polygon hole in b.floors[0].slab.openings)
                        area -= hole.Area();
                    // SelfWeight is divided by 9.81 and multiplied by the net area divided by
                    // 10000. The top floor takes its own slab material, but every other term comes
                    // from floors[0].
                    resultFloorWeight = wallWeight + b.floors[b.floors.Count - 1].slab.Material.SelfWeight / 9.81 * (area / 10000);
                    floor0Weight = wallWeight + b.floors[0].slab.Material.SelfWeight / 9.81 * (area / 10000);
                    // The difference is relative to the first floor. For a first floor of 100 and
                    // a top floor of 125, the factor is 0.25, which is above 0.2 and fails. A top
                    // floor of 115 gives 0.15 and passes.
                    double diffFactor = Math.Abs(resultFloorWeight - floor0Weight) / floor0Weight;
                    result.ReportOutputValues[1] = string.Format("{0:f3}", resultFloorWeight);
                    result.ReportOutputValues[3] = string.Format("{0:f3}", floor0Weight);
                    result.ReportOutputValues[4] = string.Format("{0:p2}", diffFactor);
                    if (diffFactor > 0.2)
                    {
                        result.ReportOutputValues[5] = ">";
                        result.Passed = false;
                    }
                    else
                    {
                        result.ReportOutputValues[5] = "≤";
                        result.Passed = true;
                    }
                }
                else
                {
                    result.ReportOutputIndex = 1;
                    result.ReportOutputValues = new object[0];
                }
                return result;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ConditionResult.condFailed;
            }
        }
        /// <summary>
        /// Checks that the supporting wall area in each plan direction reaches a minimum share of
        /// the slab area. rf picks one of three tables, and the share is a weighted mix of
        /// AreaRatioMinValues entries by stone strength.
        /// </summary>
        public static ConditionResult wallArea(Building b)
        {
            try
            {
                BuildingDIN_EN_1998_NA_DE_base bldg = (BuildingDIN_EN_1998_NA_DE_base)b;
                ConditionResult result = new ConditionResult(true);
                double S = 0;
                // S comes from the ugParameters entry whose bedrock and subsoil classes both
                // match. If several match, the last one wins. If none match, S stays 0, which
                // makes rf 0 and always selects the first table.
                foreach (DIN_EN_1998_basics.UGClass ugc in DIN_EN_1998_NA_DE_basics.ec8nadeParams.ugParameters)
                {
                    if (bldg.BedrockClass == ugc.BedrockClass && bldg.SubSoilClass == ugc.SubSoilClass)
                        S = ugc.S;
                }

                // Calculate dwelling area and wall areas

                decimal rf = 0.1M;

                // The category path indexes signiLantatraFactors with category - 1. The factor path
                // multiplies by the user's factor directly.
                if (bldg.SignificanceCategory > 0)
                    rf = (decimal)DIN_EN_1998_NA_DE_basics.ec8nadeParams.eqFactors[bldg.EQZone] * (decimal)S *
                        (decimal)DIN_EN_1998_NA_DE_basics.ec8nadeParams.signiLantatraFactors[bldg.SignificanceCategory - 1];
                else
                    rf = (decimal)DIN_EN_1998_NA_DE_basics.ec8nadeParams.eqFactors[bldg.EQZone] * (decimal)S *
                        (decimal)bldg.SignificanceFactor;
                // rf is the decimal product of eqFactors[EQZone], S and the significance value, to
                // match the decimal limits it is compared with below. This area is the full slab
                // polygon, with openings not subtracted.
                double area = bldg.floors[0].slab.edgePolygon.Area();
                double usedWallAreaX = 0, usedWallAreaY = 0;
                List<int> wallTypes = new List<int>();
                List<double> usedWallAreaXTypes = new List<double>();
                List<double> usedWallAreaYTypes = new List<double>();
                int minStrength = int.MaxValue;
                double avgWallLengthX = 0, avgWallLengthY = 0;
                int countWallLengthX = 0, countWallLengthY = 0;
                int count200X = 0;
                int count200Y = 0;
                // Only supporting walls are counted. Each one adds its plan cross-section to the X
                // and Y totals and to the totals for its stone strength.
                foreach (Wall w in bldg.floors[0].walls)
                {
                    if (w.IsSupporting)
                    {
                        double wallAreaX = 0, wallAreaY = 0, totalWallArea = 0;
                        // wx and wy are the wall's extents along X and Y, so a diagonal wall
                        // contributes to both directions.
                        double wx = Math.Abs(w.X2 - w.X1);
                        double wy = Math.Abs(w.Y2 - w.Y1);
                        double sumLengths = wx + wy;
                        // The cross-section is the true length times Width / 10. Area is split in
                        // proportion to the extents: for wx 300, wy 400 and Width 240 it is 500 ×
                        // 24 = 12000, giving 300/700 × 12000 ≈ 5142.9 for X and 6857.1 for Y.
                        totalWallArea = Math.Sqrt(Math.Pow(wx, 2) + Math.Pow(wy, 2)) * w.Width / 10.0;
                        wallAreaX = wx / sumLengths * totalWallArea;
                        wallAreaY = wy / sumLengths * totalWallArea;

                        usedWallAreaX += wallAreaX;
                        usedWallAreaY += wallAreaY;
                        // Counts walls whose extent in that direction reaches 199 or more, for the
                        // long-wall factor below.
                        if (wx >= 199)
                            count200X++;
                        if (wy >= 199)
                            count200Y++;
                        minStrength = Math.Min(minStrength, w.StoneStrength);
                        // wallTypes, usedWallAreaXTypes and usedWallAreaYTypes are parallel lists.
                        // The same index refers to one stone strength and its X and Y area totals.
                        int idx = wallTypes.IndexOf(w.StoneStrength);
                        if (idx >= 0)
                        {
                            usedWallAreaXTypes[idx] += wallAreaX;
                            usedWallAreaYTypes[idx] += wallAreaY;
                        }
                        else
                        {
                            wallTypes.Add(w.StoneStrength);
                            usedWallAreaXTypes.Add(wallAreaX);
                            usedWallAreaYTypes.Add(wallAreaY);
                        }
                        // The average length per direction includes only walls with a nonzero
                        // extent along it.
                        if (wx > 0)
                        {
                            avgWallLengthX += wx;
                            countWallLengthX++;
                        }
                        if (wy > 0)
                        {
                            avgWallLengthY += wy;
                            countWallLengthY++;
                        }
                    }
                }
                // When no wall has an extent in a direction, the average is set to 0 to avoid
                // dividing by zero.
                if (countWallLengthX > 0)
                    avgWallLengthX /= countWallLengthX;
                else
                    avgWallLengthX = 0;
                if (countWallLengthY > 0)
                    avgWallLengthY /= countWallLengthY;
                else
                    avgWallLengthY = 0;


                // Coefficients for low count of long walls //

                decimal factorX = 10.0M;
                decimal factorY = 10.0M;
                // Applies when at least 70% of the walls with an X extent reach 199. The helper is
                // 1 + (average / 100 − 2) / 4, capped at 2. An average of 400 gives 1.5 and a
                // factor of 15, and 1000 gives 2 and a factor of 20. With no X walls, 0 ≥ 0 holds
                // and the helper of 0.5 halves the factor to 5.
                if (count200X >= 0.7M * countWallLengthX)
                {
                    decimal helper;
                    helper = 1 + ((decimal)avgWallLengthX / 100.0M - 2.0M) / (4.0M);
                    if (helper > 2)
                        helper = 2;
                    factorX *= helper;
                }
                if (count200Y >= 0.7M * countWallLengthY)
                {
                    decimal helper;
                    helper = 1 + ((decimal)avgWallLengthY / 100.0M - 2.0M) / (4.0M);
                    if (helper > 2)
                        helper = 2;
                    factorY *= helper;
                }

                List<double> percentageX = new List<double>();
                List<double> percentageY = new List<double>();
                // The share of each strength in the total area of its direction. These shares
                // weight the table values below.
                for (int i = 0; i < wallTypes.Count; i++)
                {
                    percentageX.Add(usedWallAreaXTypes[i] / usedWallAreaX);
                    percentageY.Add(usedWallAreaYTypes[i] / usedWallAreaY);
                }

                // Totals the area of every strength of 4 or more. The strength-2 rule below
                // compares these totals with the required area.
                double sumSofterThanKSTE = 0;
                double sumSofterThanKSTO = 0;
                for (int i = 0; i < wallTypes.Count; i++)
                {
                    if (wallTypes[i] >= 4)
                    {
                        sumSofterThanKSTE += usedWallAreaXTypes[i];
                        sumSofterThanKSTO += usedWallAreaYTypes[i];
                    }
                }

                // Check which table to use //

                int tableXWithLiftUsed = -1;
                // −1 means no table fits. A direction left at −1 sends the method into the failure
                // branch.
                int tableYWithLiftUsed = -1;
                decimal usedValueX = 0.0M, usedValueY = 0.0M;
                decimal liftUsageFactor = 1.0M;

                //Use the same area ration requirements for MFH/AB as for RH if possible (-> DIN 4149 supplement 1 sentence 5)
                string reportMFHAB = "";
                // rowHouseCheckNeeded must return true and the condition at index 11 of the norm's
                // SeConditions must be answered yes as a no-fail question. Only then is the factor
                // raised to 1.25 and a note added to the report.
                if (rowHouseCheckNeeded(b) && usedNorm.SeConditions.Count > 10)
                {
                    if (usedNorm.SeConditions[11].NoFailQuestion && usedNorm.SeConditions[11].QuestionResult)
                    {
                        liftUsageFactor = 1.25M;
                        reportMFHAB = "\r\nDas Gebäude ist ein Reihenhaus und es wurde mit k_r = 1,25 gerechnet.\r\n";
                    }
                }

                // The limits are k × value × factor, rounded to one decimal using the default
                // to-even rule of decimal Math.Round. With a factor of 10 and k 1 they are 0.6,
                // 0.9 and 1.2, so rf 0.8 picks table 1. With k 1.25 they become 0.8, 1.1 and 1.5,
                // so rf 0.8 picks table 0.
                if (rf <= Math.Round((decimal)liftUsageFactor * (decimal)0.06 * factorX, 1))
                {
                    tableXWithLiftUsed = 0;
                    usedValueX = 0.06M;
                }
                else if (rf <= Math.Round((decimal)liftUsageFactor * (decimal)0.09 * factorX, 1))
                {
                    tableXWithLiftUsed = 1;
                    usedValueX = 0.09M;
                }
                else if (rf <= Math.Round((decimal)liftUsageFactor * (decimal)0.12 * factorX, 1))
                {
                    tableXWithLiftUsed = 2;
                    usedValueX = 0.12M;
                }
                // The Y direction picks its table on its own, using factorY.
                if (rf <= Math.Round((decimal)liftUsageFactor * (decimal)0.06 * factorY, 1))
                {
                    tableYWithLiftUsed = 0;
                    usedValueY = 0.06M;
                }
                else if (rf <= Math.Round((decimal)liftUsageFactor * (decimal)0.09 * factorY, 1))
                {
                    tableYWithLiftUsed = 1;
                    usedValueY = 0.09M;
                }
                else if (rf <= Math.Round((decimal)liftUsageFactor * (decimal)0.12 * factorY, 1))
                {
                    tableYWithLiftUsed = 2;
                    usedValueY = 0.12M;
                }

                // Both directions need a table. Otherwise the else branch reports which direction
                // exceeded the largest limit.
                if (tableXWithLiftUsed >= 0 && tableXWithLiftUsed <= 2 &&
                    tableYWithLiftUsed >= 0 && tableYWithLiftUsed <= 2)
                {
                    double minRatioX = 0, minRatioY = 0;
                    string ratioMinX = string.Empty, ratioMinX05 = string.Empty,
                        ratioMinY = string.Empty, ratioMinY05 = string.Empty;
                    bool enoughStrongWalls = true;
                    // Without strength 2, the required ratio is the area-weighted mix. For two
                    // floors and table 1, 60% strength 4 (0.055) and 40% strength 12 (0.03) give
                    // 0.033 + 0.012 = 0.045. Any strength below 4 makes the sum NaN.
                    if (!wallTypes.Contains(2))
                    {
                        for (int i = 0; i < wallTypes.Count; i++)
                        {
                            minRatioX += percentageX[i] * AreaRatioMinValues.getValue(tableXWithLiftUsed, bldg.floors.Count, wallTypes[i]);
                            minRatioY += percentageY[i] * AreaRatioMinValues.getValue(tableYWithLiftUsed, bldg.floors.Count, wallTypes[i]);
                        }
                    }
                    else
                    {
                        // With strength 2 present, the strength-4 value is required for the whole
                        // area. In addition, walls of strength 4 or more must supply at least half
                        // of the required area in both directions.
                        minRatioX = AreaRatioMinValues.getValue(tableXWithLiftUsed, bldg.floors.Count, 4);
                        minRatioY = AreaRatioMinValues.getValue(tableYWithLiftUsed, bldg.floors.Count, 4);
                        // For minRatioX 0.045 and an area of 1,000,000, the strength-4+ walls
                        // along X need at least 0.5 × 45000 = 22500 of area.
                        if ((sumSofterThanKSTE / (minRatioX * area) >= 0.5) &&
                            (sumSofterThanKSTO / (minRatioY * area) >= 0.5))
                        {
                            result.ReportOutputExtension = Properties.Text_DIN_EN_1998_NA_DE_basics.SECond_wallArea_OutputExt_SFK2_zu_SFK4;
                        }
                        else
                        {
                            enoughStrongWalls = false;
                            result.Passed = false;
                            result.ReportOutputIndex = 3;
                            // Determine text values
                            if (sumSofterThanKSTO / (minRatioY * area) >= 0.5)
                            {
                                // Only runs after the combined half-test failed. So when Y meets
                                // its half, X must be the direction that fell short, and the
                                // reverse holds in the next branch.
                                ratioMinX05 = "<";
                                ratioMinY05 = "≥";
                            }
                            else if (sumSofterThanKSTE / (minRatioX * area) >= 0.5)
                            {
                                ratioMinX05 = "≥";
                                ratioMinY05 = "<";
                            }
                            else
                            {
                                ratioMinX05 = "<";
                                ratioMinY05 = "<";
                            }
                            // These symbols compare the full wall area of each direction with its
                            // full requirement, apart from the half-rule symbols above.
                            if (usedWallAreaX / 10000.0 < minRatioX * area / 10000.0)
                                ratioMinX = "<";
                            else
                                ratioMinX = "≥";
                            if (usedWallAreaY / 10000.0 < minRatioY * area / 10000.0)
                                ratioMinY = "<";
                            else
                                ratioMinY = "≥";
                            // Report variant 3. The 22 slots cover the general data, the X and Y
                            // table values, the required areas, the half areas, the row-house note
                            // and the full-area symbols.
                            result.ReportOutputValues = new object[]{
                                string.Format("{0}", bldg.floors.Count),
                                string.Format("{0:f2}", (area/10000.0)),
                                string.Format("{0:f2}", (usedWallAreaX/10000.0)),
                                string.Format("{0:f2}", usedWallAreaY/10000.0),
                                string.Format("{0:f2}", sumSofterThanKSTE/10000.0),
                                string.Format("{0:f2}", sumSofterThanKSTO/10000.0),
                                string.Format("{0:f2}", rf),
                                string.Format("{0:f2}", (usedValueX*10.0M)),
                                string.Format("{0:f2}", Math.Round((decimal)liftUsageFactor* usedValueX * factorX, 2)),
                                string.Format("{0:p1}", minRatioX),
                                string.Format("{0:f2}", minRatioX*area/10000.0),
                                string.Format("{0:f2}", 0.5*minRatioX*area/10000.0),
                                ratioMinX05,
                                string.Format("{0:f2}", (usedValueY*10.0M)),
                                string.Format("{0:f2}", Math.Round((decimal)liftUsageFactor*  usedValueY * factorY, 2)),
                                string.Format("{0:p1}", minRatioY),
                                string.Format("{0:f2}", minRatioY*area/10000.0),
                                string.Format("{0:f2}", 0.5*minRatioY*area/10000.0),
                                ratioMinY05,
                                reportMFHAB,
                                ratioMinX,
                                ratioMinY};
                        }
                    }
                    // Skipped when the strength-2 rule has already failed and filled the report.
                    if (enoughStrongWalls)
                    {
                        string ratioX, ratioY;
                        // A NaN requirement makes this comparison false, so the direction fails
                        // and shows "<".
                        if (usedWallAreaX >= minRatioX * area)
                            ratioX = "≥";
                        else
                        {
                            result.Passed = false;
                            ratioX = "<";
                        }
                        if (usedWallAreaY >= minRatioY * area)
                            ratioY = "≥";
                        else
                        {
                            result.Passed = false;
                            ratioY = "<";
                        }
                        // A NaN requirement has no value to print, so report variant 2 omits the
                        // ratios and required areas.
                        if (double.IsNaN(minRatioX) || double.IsNaN(minRatioY))
                        {
                            result.ReportOutputIndex = 2;
                            result.ReportOutputValues = new object[]{
                                string.Format("{0}", bldg.floors.Count),
                                string.Format("{0:f2}", (area/10000.0)),
                                string.Format("{0:f2}", (usedWallAreaX/10000.0)),
                                string.Format("{0:f2}", (usedWallAreaY/10000.0)),
                                string.Format("{0:f2}", rf),
                                string.Format("{0:f2}", (usedValueX*10.0M)),
                                string.Format("{0:f2}", Math.Round((decimal)liftUsageFactor* usedValueX * factorX, 2)),
                                string.Format("{0:f2}", (usedValueY*10.0M)),
                                string.Format("{0:f2}", Math.Round((decimal)liftUsageFactor*  usedValueY * factorY, 2)),
                                reportMFHAB};
                        }
                        else
                        {
                            // Report variant 0 lists, for each direction, the table value, the
                            // scaled limit, the ratio as a percentage, the required area and the
                            // symbol.
                            result.ReportOutputIndex = 0;
                            result.ReportOutputValues = new object[]{
                                string.Format("{0}", bldg.floors.Count),
                                string.Format("{0:f2}", (area/10000.0)),
                                string.Format("{0:f2}", (usedWallAreaX/10000.0)),
                                string.Format("{0:f2}", (usedWallAreaY/10000.0)),
                                string.Format("{0:f2}", rf),
                                string.Format("{0:f2}", (usedValueX*10.0M)),
                                string.Format("{0:f2}", Math.Round((decimal)liftUsageFactor*  usedValueX * factorX, 2)),
                                string.Format("{0:p1}", minRatioX),
                                string.Format("{0:f2}", (minRatioX*area/10000.0)),
                                ratioX,
                                string.Format("{0:f2}", (usedValueY*10.0M)),
                                string.Format("{0:f2}", Math.Round((decimal)liftUsageFactor*  usedValueY * factorY, 2)),
                                string.Format("{0:p1}", minRatioY),
                                string.Format("{0:f2}", (minRatioY*area/10000.0)),
                                ratioY,
                                reportMFHAB};
                        }

                    }
                }
                else
                {
                    // At least one direction had no table, so rf exceeded its largest limit.
                    // Report variant 1 shows the table limit for directions that fit, and the 0.12
                    // limit for the others.
                    result.Passed = false;
                    result.ReportOutputIndex = 1;
                    result.ReportOutputValues = new object[12];
                    result.ReportOutputValues[0] = string.Format("{0}", bldg.floors.Count);
                    result.ReportOutputValues[1] = string.Format("{0:f2}", (area / 10000.0));
                    result.ReportOutputValues[2] = string.Format("{0:f2}", (usedWallAreaX / 10000.0));
                    result.ReportOutputValues[3] = string.Format("{0:f2}", (usedWallAreaY / 10000.0));
                    result.ReportOutputValues[4] = string.Format("{0:f2}", rf);
                    // usedValueX stays 0 only when no X table fit, so ">" marks the direction
                    // whose rf is above the largest limit.
                    if (usedValueX != 0)
                    {
                        result.ReportOutputValues[5] = "≤";
                        result.ReportOutputValues[6] = string.Format("{0:f2}", (usedValueX*10.0M));
                        result.ReportOutputValues[7] = string.Format("{0:f2}", Math.Round((decimal)liftUsageFactor*  usedValueX * factorX, 2));
                    }
                    else
                    {
                        result.ReportOutputValues[5] = ">";
                        result.ReportOutputValues[6] = string.Format("{0:f2}", 0.12);
                        result.ReportOutputValues[7] = string.Format("{0:f2}", Math.Round((decimal)liftUsageFactor* (decimal)0.12* factorX, 2));
                    }
                    if (usedValueY != 0)
                    {
                        result.ReportOutputValues[8] = "≤";
                        result.ReportOutputValues[9] = string.Format("{0:f2}", (usedValueY*10.0M));
                        result.ReportOutputValues[10] = string.Format("{0:f2}", Math.Round((decimal)liftUsageFactor*  usedValueY * factorY, 2));
                    }
                    else
                    {
                        result.ReportOutputValues[8] = ">";
                        result.ReportOutputValues[9] = string.Format("{0:f2}", 0.12);
                        result.ReportOutputValues[10] = string.Format("{0:f2}", Math.Round((decimal)liftUsageFactor* (decimal)0.12* factorY, 2));
                    }
                    result.ReportOutputValues[11] = reportMFHAB;
                }
                return result;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ConditionResult.condFailed;
            }

        }
        /// <summary>
        /// Always returns a passing result with default report settings.
        /// </summary>
        public static ConditionResult alwaystrue(Building b)
        {
            try
            {
                return new ConditionResult(true);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ConditionResult.condFailed;
            }
        }
        /// <summary>
        /// Always passes. Report variant 0 is for a single floor and variant 1 for several, both
        /// without values.
        /// </summary>
        public static ConditionResult floorWallArea(Building b)
        {
            try
            {
                ConditionResult result = new ConditionResult(true);
                result.ReportOutputValues = new object[1];
                if (b.floors.Count == 1)
                {
                    result.ReportOutputIndex = 0;
                    result.ReportOutputValues = new object[0];
                }
                else
                {
                    result.ReportOutputIndex = 1;
                    result.ReportOutputValues = new object[0];
                }
                return result;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ConditionResult.condFailed;
            }

        }

        /// <summary>
        /// Returns true when the plan bounding box is at most 700 by 1200. It also needs at least
        /// two long supporting walls in each direction. wallArea uses this to allow the 1.25
        /// factor.
        /// </summary>
        public static bool rowHouseCheckNeeded(Building b)
        {
            try
            {
                double maxX = 0, maxY = 0, minX = double.MaxValue, minY = double.MaxValue;
                foreach (PointF p in b.floors[0].slab.edgePolygon)
                {
                    maxX = Math.Max(maxX, p.X);
                    maxY = Math.Max(maxY, p.Y);
                    minX = Math.Min(minX, p.X);
                    minY = Math.Min(minY, p.Y);
                }
                double sideA = 0;
                double sideB = 0;
                // sideA is the shorter side and sideB the longer, so the limits apply whatever the
                // plan's orientation.
                if ((maxX - minX) < (maxY - minY))
                {
                    sideA = (maxX - minX);
                    sideB = (maxY - minY);
                }
                else
                {
                    sideB = (maxX - minX);
                    sideA = (maxY - minY);
                }
                // 600 × 1100 stays within both limits. 750 × 1000 does not, because its shorter
                // side is over 700.
                if ((sideA > 700.0) || (sideB > 1200.0))
                {
                    return false;
                }
                else
                {
                    double distMaxX = maxX - minX;
                    double distMaxY = maxY - minY;
                    int longwallX = 0;
                    int longwallY = 0;
                    foreach (Wall w in b.floors[0].walls)
                    {
                        if (w.IsSupporting)
                        {
                            if (w.Y1 == w.Y2)
                            {
                                // A wall counts as long when it exceeds 40% of the extent along
                                // its own direction. In an 1100 × 600 plan, that means over 440
                                // along X and over 240 along Y.
                                if (w.Length > 0.4 * distMaxX)
                                    longwallX++;
                            }
                            else if (w.X1 == w.X2)
                            {
                                if (w.Length > 0.4 * distMaxY)
                                    longwallY++;
                            }
                        }
                    }
                    // Both directions need two long walls. With fewer in either direction the
                    // result is false.
                    if (longwallX < 2 || longwallY < 2)
                        return false;
                    else
                        return true;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Fails as soon as one supporting wall has a Width below 115, using report variant 1. A
        /// floor with no supporting walls passes.
        /// </summary>
        public static ConditionResult minWallWidth(Building b)
        {
            try
            {
                BuildingDIN_EN_1998_NA_DE_base bldg = (BuildingDIN_EN_1998_NA_DE_base)b;
                ConditionResult result = new ConditionResult(true);
                foreach (Wall w in bldg.floors[0].walls)
                {
                    if (w.IsSupporting && w.Width < 115)
                    {
                        result.Passed = false;
                        result.ReportOutputIndex = 1;
                        break;
                    }
                }
                result.ReportOutputValues = new object[0];
                return result;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ConditionResult.condFailed;
            }
        }
        /// <summary>
        /// Asks the user whether the effective thickness requirement is met. OK opens the norm's
        /// detailed thickness dialog. The answer from either dialog becomes the result.
        /// </summary>
        public static ConditionResult effectiveThickness(Building b)
        {
            SeQuestionDialog seqd = null;
            EffectiveThicknessDialog etd = null;
            try
            {
                BuildingDIN_EN_1998_NA_DE_base bldg = (BuildingDIN_EN_1998_NA_DE_base)b;
                ConditionResult result = new ConditionResult(false);
                result.ReportOutputIndex = 0;
                result.ReportOutputValues = new object[0];

                seqd = new SeQuestionDialog();

                // When the evidence dialog is active, the question dialog is placed over its
                // current cell and takes that cell's height if it is nonzero. Otherwise it is
                // centred on its parent.
                if (Form.ActiveForm is SimpleEvidenceDialog)
                {
                    Rectangle cellBounds = ((SimpleEvidenceDialog)Form.ActiveForm).curCellBounds;
                    seqd.Location = cellBounds.Location;
                    if (cellBounds.Height != 0)
                        seqd.Height = cellBounds.Height;
                }
                else
                {
                    seqd.StartPosition = FormStartPosition.CenterParent;
                }
                // Repeats until a Yes or No arrives. Any other result, such as closing the
                // question dialog, shows the question again.
                bool constructDoneDialog = false;
                do
                {
                    switch (seqd.ShowDialog())
                    {
                        case DialogResult.Yes:
                            result.ReportOutputIndex = 0;
                            result.Passed = true;
                            constructDoneDialog = true;
                            break;
                        case DialogResult.No:
                            result.ReportOutputIndex = 1;
                            constructDoneDialog = true;
                            break;
                        // The thickness dialog is made once through usedNorm and reused if the
                        // user comes back to it. That needs UsedNorm to have been set.
                        case DialogResult.OK:
                            if (etd == null)
                                etd = usedNorm.GetEffectiveThicknessDialog(bldg);
                            // Only Yes or No from the thickness dialog ends the loop. Any other
                            // result goes back to the question dialog.
                            DialogResult qd = etd.ShowDialog();
                            if (DialogResult.Yes == qd)
                            {
                                result.ReportOutputIndex = 0;
                                result.Passed = true;
                                constructDoneDialog = true;
                            }
                            if (DialogResult.No == qd)
                            {
                                result.ReportOutputIndex = 1;
                                constructDoneDialog = true;
                            }
                            break;
                    }
                }
                while (!constructDoneDialog);
                return result;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ConditionResult.condFailed;
            }
            finally
            {
                // Both dialogs are disposed whether the method returns normally or through the
                // catch block.
                if (etd != null)
                    etd.Dispose();
                if (seqd != null)
                    seqd.Dispose();
            }

        }
        /// <summary>
        /// Works the same way as effectiveThickness, except that OK opens the norm's effective
        /// length dialog.
        /// </summary>
        public static ConditionResult effectiveLength(Building b)
        {
            SeQuestionDialog seqd = null;
            EffectiveLengthDialog eld = null;
            try
            {
                BuildingDIN_EN_1998_NA_DE_base bldg = (BuildingDIN_EN_1998_NA_DE_base)b;
                ConditionResult result = new ConditionResult(false);
                result.ReportOutputIndex = 0;
                result.ReportOutputValues = new object[0];

                seqd = new SeQuestionDialog();

                if (Form.ActiveForm is SimpleEvidenceDialog)
                {
                    Rectangle cellBounds = ((SimpleEvidenceDialog)Form.ActiveForm).curCellBounds;
                    seqd.Location = cellBounds.Location;
                    if (cellBounds.Height != 0)
                        seqd.Height = cellBounds.Height;
                }
                else
                {
                    seqd.StartPosition = FormStartPosition.CenterParent;
                }
                bool constructDoneDialog = false;
                do
                {
                    switch (seqd.ShowDialog())
                    {
                        case DialogResult.Yes:
                            result.ReportOutputIndex = 0;
                            result.Passed = true;
                            constructDoneDialog = true;
                            break;
                        case DialogResult.No:
                            result.ReportOutputIndex = 1;
                            constructDoneDialog = true;
                            break;
                        case DialogResult.OK:
                            if (eld == null)
                                eld = usedNorm.GetEffectiveLengthDialog(bldg);
                            DialogResult qd = eld.ShowDialog();
                            if (DialogResult.Yes == qd)
                            {
                                result.ReportOutputIndex = 0;
                                result.Passed = true;
                                constructDoneDialog = true;
                            }
                            if (DialogResult.No == qd)
                            {
                                result.ReportOutputIndex = 1;
                                constructDoneDialog = true;
                            }
                            break;
                    }
                }
                while (!constructDoneDialog);
                return result;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ConditionResult.condFailed;
            }
            finally
            {
                if (eld != null)
                    eld.Dispose();
                if (seqd != null)
                    seqd.Dispose();
            }

        }
        /// <summary>
        /// Fails as soon as one supporting wall has a Length / floor Height ratio of 0.27 or less.
        /// For a Height of 275, a Length of 74 (0.269) fails and 80 (0.291) passes.
        /// </summary>
        public static ConditionResult wallLengthHeight(Building b)
        {
            try
            {
                BuildingDIN_EN_1998_NA_DE_base bldg = (BuildingDIN_EN_1998_NA_DE_base)b;
                ConditionResult result = new ConditionResult(true);
                foreach (Wall w in bldg.floors[0].walls)
                {
                    // Because the test uses ≤, a ratio of exactly 0.27 fails here, even though
                    // parallelWalls accepts that ratio.
                    if (w.IsSupporting && ((w.Length / bldg.floors[0].Height) <= 0.27))
                    {
                        result.Passed = false;
                        result.ReportOutputIndex = 1;
                        break;
                    }
                }
                result.ReportOutputValues = new object[0];
                return result;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ConditionResult.condFailed;
            }
        }
        /// <summary>
        /// Asks a single yes/no question with no detail dialog. Yes passes, and No fails, with
        /// report variant 0 in both cases.
        /// </summary>
        public static ConditionResult pointDistance(Building b)
        {
            SeQuestionDialog seqd = null;
            EffectiveThicknessDialog etd = null;
            try
            {
                BuildingDIN_EN_1998_NA_DE_base bldg = (BuildingDIN_EN_1998_NA_DE_base)b;

                ConditionResult result = new ConditionResult(false);
                result.ReportOutputIndex = 0;
                result.ReportOutputValues = new object[0];

                seqd = new SeQuestionDialog();

                if (Form.ActiveForm is SimpleEvidenceDialog)
                {
                    Rectangle cellBounds = ((SimpleEvidenceDialog)Form.ActiveForm).curCellBounds;
                    seqd.Location = cellBounds.Location;
                    if (cellBounds.Height != 0)
                        seqd.Height = cellBounds.Height;
                }
                else
                {
                    seqd.StartPosition = FormStartPosition.CenterParent;
                }
                bool constructDoneDialog = false;
                do
                {
                    // Only Yes or No ends the loop. Any other result shows the question again.
                    switch (seqd.ShowDialog())
                    {
                        case DialogResult.Yes:
                            result.Passed = true;
                            constructDoneDialog = true;
                            break;
                        case DialogResult.No:
                            constructDoneDialog = true;
                            break;
                    }
                }
                while (!constructDoneDialog);
                // The dialogs are disposed here and in the catch block rather than in a finally
                // block, so both exits release them.
                if (etd != null)
                    etd.Dispose();
                if (seqd != null)
                    seqd.Dispose();
                return result;
            }
            catch (Exception ex)
            {
                if (etd != null)
                    etd.Dispose();
                if (seqd != null)
                    seqd.Dispose();
                XtraMessageBox.Show(ex.Message, Properties.Text_Common.ErrorMsgHeader_Schwerwiegender_Fehler,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ConditionResult.condFailed;
            }
        }

    }
}
